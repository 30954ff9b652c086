/*
 * Connects Java and C# for the callback that reports a tap on the photo with the ImageView and the
 * tap's x and y. Calls from C# to a Java listener go through the invoker's OnPhotoTap, which fills
 * a three-slot JNI argument array. Calls from Java to a C# listener enter through the cached
 * handler delegate and the static n_ method. That method looks up the managed listener and view
 * and passes the floats straight through. The implementor raises its Handler with
 * PhotoTapEventArgs built from the same three values.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnPhotoTapListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnPhotoTapListener", DoNotGenerateAcw=true)]
	internal partial class IOnPhotoTapListenerInvoker : global::Java.Lang.Object, IOnPhotoTapListener {
		/// <summary>
		/// Resolved once per type and returned by JniPeerMembers, ThresholdClass and ThresholdType
		/// for every instance.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnPhotoTapListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnPhotoTapListener", typeof (IOnPhotoTapListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnPhotoTapListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnPhotoTapListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnPhotoTapListener.ManagedPeerType; }
		}

		public static IOnPhotoTapListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnPhotoTapListener> (handle, transfer);
		}

		public IOnPhotoTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onPhotoTap_Landroid_widget_ImageView_FF;
#pragma warning disable 0169
		static Delegate GetOnPhotoTap_Landroid_widget_ImageView_FFHandler ()
		{
			// Created on the first request only; later requests reuse it.
			if (cb_onPhotoTap_Landroid_widget_ImageView_FF == null)
				cb_onPhotoTap_Landroid_widget_ImageView_FF = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLFF_V (n_OnPhotoTap_Landroid_widget_ImageView_FF));
			return cb_onPhotoTap_Landroid_widget_ImageView_FF;
		}

		static void n_OnPhotoTap_Landroid_widget_ImageView_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_view, float x, float y)
		{
			// The floats arrive as plain values; only the two handles need lookup, done without
			// taking ownership (DoNotTransfer).
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnPhotoTap (view!, x, y);
		}
#pragma warning restore 0169

		public unsafe void OnPhotoTap (global::Android.Widget.ImageView? view, float x, float y)
		{
			const string __id = "onPhotoTap.(Landroid/widget/ImageView;FF)V";
			// Slot order must match the signature (ImageView, float, float); swapping slots would
			// send x where Java expects the view or y where it expects x.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null view is passed as a zero handle.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue (x);
			__args [2] = new JniArgumentValue (y);
			_members_com_github_dalsalia_photoview_OnPhotoTapListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Holds view alive until the Java call has returned; x and y are copied into the array
			// and need no such guard.
			global::System.GC.KeepAlive (view);
		}
	}

	public partial class PhotoTapEventArgs : global::System.EventArgs {

		public PhotoTapEventArgs (global::Android.Widget.ImageView? view, float x, float y)
		{
			this.view = view;
			this.x = x;
			this.y = y;
		}

		global::Android.Widget.ImageView? view;

		public global::Android.Widget.ImageView? View {
			get { return view; }
		}

		float x;

		public float X {
			get { return x; }
		}

		float y;

		public float Y {
			get { return y; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnPhotoTapListenerImplementor")]
	internal sealed partial class IOnPhotoTapListenerImplementor : global::Java.Lang.Object, IOnPhotoTapListener {

		object sender;

		public IOnPhotoTapListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<PhotoTapEventArgs>? Handler;
#pragma warning restore 0649

		public void OnPhotoTap (global::Android.Widget.ImageView? view, float x, float y)
		{
			// Local copy so the null check and the call see the same delegate, even if a handler
			// is removed in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PhotoTapEventArgs (view, x, y));
		}

		internal static bool __IsEmpty (IOnPhotoTapListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
