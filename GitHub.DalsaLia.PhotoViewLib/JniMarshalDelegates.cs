using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPFFFZ_V (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2, bool p3);

internal delegate void _JniMarshal_PPFFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2);

internal delegate void _JniMarshal_PPFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1);

internal delegate void _JniMarshal_PPFZ_V (IntPtr jnienv, IntPtr klass, float p0, bool p1);

internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);

/// <summary>
/// Its layout of one reference and two floats matches OnPhotoTap and OnViewTap.
/// </summary>
internal delegate void _JniMarshal_PPLFF_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1, float p2);

internal delegate void _JniMarshal_PPLIIIIIIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);

/// <summary>
/// Its layout matches OnFling's "(MotionEvent;MotionEvent;FF)Z" signature.
/// </summary>
internal delegate bool _JniMarshal_PPLLFF_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, float p2, float p3);

internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);

internal delegate float _JniMarshal_PP_F (IntPtr jnienv, IntPtr klass);

internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);

internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
