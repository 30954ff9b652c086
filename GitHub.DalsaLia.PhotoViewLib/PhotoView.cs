/*
 * Lets C# code create, configure and subclass a Java zoomable image view. Calls run both ways.
 * Outward, each public member packs its arguments into a JniArgumentValue array and invokes the
 * Java method named by its __id string through the shared _members lookup table. Inward, each
 * static n_ method receives a call from Java, finds the managed peer for the native pointer and
 * calls the matching virtual member, so a C# override runs. Each Get...Handler builds that n_
 * delegate on first request and caches it. The public events sit on the listener setters: each
 * kind shares one listener object, which is cleared once its last handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']"
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/PhotoView", DoNotGenerateAcw=true)]
	public class PhotoView : global::AndroidX.AppCompat.Widget.AppCompatImageView {

		/// <summary>
		/// Lookup table for the Java class, shared by every instance and every member of this type.
		/// The class name string must name the same Java class as the Register attribute, or
		/// lookups of the __id signatures below would fail at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/dalsalia/photoview/PhotoView", typeof (PhotoView));

		/// <summary>
		/// Hides the base class's class_ref, so code asking PhotoView for its Java class gets this
		/// class rather than AppCompatImageView's. It reads the same _members table the rest of the
		/// type uses.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The instance calls below go through this property rather than through _members directly.
		/// A C# subclass that overrides it therefore changes which table those Java calls are
		/// resolved against.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this type's own Java class handle to the Java.Lang.Object base machinery, paired
		/// with ThresholdType below; both come from _members rather than from the runtime type of
		/// the instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the managed type registered with _members, which
		/// stays PhotoView even when the instance is a C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This is used internally when the JNI handle already points at the an existing object instance
		protected PhotoView (IntPtr handle, JniHandleOwnership transfer) : 
				base (handle, transfer)
		{
		}

		// This is used when a user subclasses in C# or when we need to give the JNI side a specific native peer instance
		[Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PhotoView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor that takes only a Context. It picks that
			// overload on the Java side and must match the Register attribute above, because both
			// name the same constructor.
			const string __id = "(Landroid/content/Context;)V";

			// A nonzero handle means this object is already tied to a Java instance when the body
			// starts, as when Java code created the view and the runtime is activating its managed
			// peer. Creating another Java object here would leave two objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			// Stack memory for the single constructor argument. It lives only until this
			// constructor returns, which is why every Java call that reads it happens inside the
			// body.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Only the raw JNI handle of the Context crosses to Java. A null context is sent as a
			// zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Creation uses this object's runtime type rather than PhotoView, so a C# subclass
			// gets an instance of its own Java peer class. The result is a local reference that is
			// valid only for this call.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Binds the local reference to this wrapper and takes ownership of it before the Java
			// constructor runs. If that constructor calls an overridable method back into C#, the
			// callback then finds this object already bound instead of creating a second peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction, running the Java constructor on the new instance where
			// StartCreateInstance only allocated it. It must receive the same __id and argument
			// array as StartCreateInstance so that both steps target one constructor.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the Context wrapper reachable until Java is done with its raw handle. Without
			// this, the wrapper could be collected during the call and its handle released while
			// Java still reads it.
			global::System.GC.KeepAlive (context);
		}

		// This is used when a user subclasses in C# or when we need to give the JNI side a specific native peer instance
		[Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PhotoView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the (Context, AttributeSet) constructor. The Android layout inflater
			// calls this form for views declared in XML.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			// Same early exit as the one-argument constructor. When a layout inflates this view
			// from Java, the Java object already exists and the handle is set before the body
			// runs.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, filled in the order of the signature: the context first, then the
			// attribute set.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Same null-to-zero conversion as the one-argument constructor, so a null context
			// reaches Java as null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// A null attribute set becomes a zero handle. Otherwise the interface is cast to
			// Java.Lang.Object to reach its handle, so an IAttributeSet implementation that is not
			// a Java object throws InvalidCastException here, before any Java call is made.
			__args [1] = new JniArgumentValue ((attr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attr).Handle);
			// The Java class chosen here follows this object's runtime type, exactly as in the
			// one-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Ownership of the local reference moves to this wrapper before the Java constructor
			// can call back into managed code.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Passes the same __id and arguments as the start call; a mismatch would pair an
			// allocation with the wrong constructor.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// The Context wrapper stays alive until here because Java only held its raw handle.
			global::System.GC.KeepAlive (context);
			// The attribute wrapper is kept alive for the same reason; each reference argument
			// needs its own KeepAlive.
			global::System.GC.KeepAlive (attr);
		}

		// This is used when a user subclasses in C# or when we need to give the JNI side a specific native peer instance
		[Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PhotoView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attr, int defStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			// Same early exit as the other constructors when a Java instance is already bound to
			// this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Three slots, filled in signature order: context, attribute set, defStyle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attr).Handle);
			// defStyle travels by value as a Java int, so unlike the two reference arguments it
			// needs neither a handle nor a KeepAlive.
			__args [2] = new JniArgumentValue (defStyle);
			// As in the other constructors, the runtime type decides which Java class is created.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Binding happens before the Java constructor runs, so callbacks made during
			// construction reach this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The same signature and arguments finish the construction that the start call began.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			global::System.GC.KeepAlive (context);
			// Only the two reference arguments are kept alive; the int needs no protection.
			global::System.GC.KeepAlive (attr);
		}

		/// <summary>
		/// Cached callback delegate for getAttacher. It stays null until the runtime first asks for
		/// it, and after that one delegate serves every instance.
		/// </summary>
		static Delegate cb_getAttacher;
		/// <summary>
		/// The Register attribute on the Attacher getter names this method. The runtime calls it by
		/// that name when a Java call to getAttacher must reach a C# override, so renaming it
		/// without updating the attribute breaks that routing.
		/// </summary>
		static Delegate GetGetAttacherHandler ()
		{
			// Wraps n_GetAttacher with JNINativeWrapper, so an exception thrown in managed code is
			// handled at the Java boundary instead of unwinding through native frames.
			if (cb_getAttacher == null)
				cb_getAttacher = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAttacher));
			// Holding the delegate in a static field keeps it from being collected while native
			// code may still call through its function pointer.
			return cb_getAttacher;
		}
#pragma warning disable 0169
		/// <summary>
		/// Entry point from Java. It takes the JNI environment and the Java object, and returns a
		/// JNI handle for Java to use.
		/// </summary>
		static IntPtr n_GetAttacher (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object, or creates one. DoNotTransfer leaves
			// the reference Java passed in owned by the caller.
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual Attacher property, so a C# override answers. The result is turned
			// into a new local reference that Java then owns; a null result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Attacher);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getDisplayRect, created on first request and reused for every
		/// instance.
		/// </summary>
		static Delegate cb_getDisplayRect;
		/// <summary>
		/// Named by the Register attribute on the DisplayRect getter, which is how the runtime
		/// finds it.
		/// </summary>
		static Delegate GetGetDisplayRectHandler ()
		{
			// The delegate type matches n_GetDisplayRect: two pointers in, one object handle out.
			if (cb_getDisplayRect == null)
				cb_getDisplayRect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDisplayRect));
			return cb_getDisplayRect;
		}
#pragma warning disable 0169
		/// <summary>
		/// Called from Java when getDisplayRect is dispatched to a managed override.
		/// </summary>
		static IntPtr n_GetDisplayRect (IntPtr jnienv, IntPtr native__this)
		{
			// The Java object maps to its existing managed peer, or a new wrapper, without taking
			// ownership of the caller's reference.
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The RectF from DisplayRect, possibly an override, goes back as a fresh local
			// reference; null becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.DisplayRect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getMaximumScale, built on first use.
		/// </summary>
		static Delegate cb_getMaximumScale;
		static Delegate GetGetMaximumScaleHandler ()
		{
			// The delegate returns a float directly, so no handle conversion is needed on the way
			// back.
			if (cb_getMaximumScale == null)
				cb_getMaximumScale = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetMaximumScale));
			return cb_getMaximumScale;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for getMaximumScale on a subclassed view.
		/// </summary>
		static float n_GetMaximumScale (IntPtr jnienv, IntPtr native__this)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The float from the virtual MaximumScale getter is returned unchanged, because a Java
			// float and a C# float share one representation.
			return __this.MaximumScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setMaximumScale(F)V.
		/// </summary>
		static Delegate cb_setMaximumScale_F;
		static Delegate GetSetMaximumScale_FHandler ()
		{
			// The delegate takes one float and returns nothing, matching n_SetMaximumScale_F.
			if (cb_setMaximumScale_F == null)
				cb_setMaximumScale_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetMaximumScale_F));
			return cb_setMaximumScale_F;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setMaximumScale; the float arrives by value.
		/// </summary>
		static void n_SetMaximumScale_F (IntPtr jnienv, IntPtr native__this, float maximumScale)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual MaximumScale setter, so a C# override sees the value
			// Java passed.
			__this.MaximumScale = maximumScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getMediumScale, built on first request.
		/// </summary>
		static Delegate cb_getMediumScale;
		static Delegate GetGetMediumScaleHandler ()
		{
			if (cb_getMediumScale == null)
				cb_getMediumScale = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetMediumScale));
			return cb_getMediumScale;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for getMediumScale.
		/// </summary>
		static float n_GetMediumScale (IntPtr jnienv, IntPtr native__this)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns whatever the virtual MediumScale getter yields, unchanged.
			return __this.MediumScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setMediumScale(F)V.
		/// </summary>
		static Delegate cb_setMediumScale_F;
		static Delegate GetSetMediumScale_FHandler ()
		{
			if (cb_setMediumScale_F == null)
				cb_setMediumScale_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetMediumScale_F));
			return cb_setMediumScale_F;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setMediumScale; the float comes by value.
		/// </summary>
		static void n_SetMediumScale_F (IntPtr jnienv, IntPtr native__this, float mediumScale)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter, so an override can intercept the new value.
			__this.MediumScale = mediumScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getMinimumScale, created once.
		/// </summary>
		static Delegate cb_getMinimumScale;
		static Delegate GetGetMinimumScaleHandler ()
		{
			if (cb_getMinimumScale == null)
				cb_getMinimumScale = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetMinimumScale));
			return cb_getMinimumScale;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for getMinimumScale.
		/// </summary>
		static float n_GetMinimumScale (IntPtr jnienv, IntPtr native__this)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands back the virtual MinimumScale getter's float as-is.
			return __this.MinimumScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setMinimumScale(F)V.
		/// </summary>
		static Delegate cb_setMinimumScale_F;
		static Delegate GetSetMinimumScale_FHandler ()
		{
			if (cb_setMinimumScale_F == null)
				cb_setMinimumScale_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetMinimumScale_F));
			return cb_setMinimumScale_F;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setMinimumScale.
		/// </summary>
		static void n_SetMinimumScale_F (IntPtr jnienv, IntPtr native__this, float minimumScale)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The assignment runs the virtual MinimumScale setter, which calls Java again unless a
			// C# override replaces it.
			__this.MinimumScale = minimumScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the one-argument getScale.
		/// </summary>
		static Delegate cb_getScale;
		static Delegate GetGetScaleHandler ()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetScale));
			return cb_getScale;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for getScale.
		/// </summary>
		static float n_GetScale (IntPtr jnienv, IntPtr native__this)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual Scale getter's value directly as a Java float.
			return __this.Scale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setScale(F)V only. The two other setScale overloads have their own
		/// fields, cb_setScale_FZ and cb_setScale_FFFZ, because each JNI signature needs its own
		/// callback.
		/// </summary>
		static Delegate cb_setScale_F;
		static Delegate GetSetScale_FHandler ()
		{
			if (cb_setScale_F == null)
				cb_setScale_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetScale_F));
			return cb_setScale_F;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for the one-float setScale.
		/// </summary>
		static void n_SetScale_F (IntPtr jnienv, IntPtr native__this, float scale)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes through the Scale property setter rather than a SetScale overload, matching
			// the (F)V signature that setter is registered for.
			__this.Scale = scale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for isZoomable.
		/// </summary>
		static Delegate cb_isZoomable;
		static Delegate GetIsZoomableHandler ()
		{
			if (cb_isZoomable == null)
				cb_isZoomable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsZoomable));
			return cb_isZoomable;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for isZoomable. The bool return maps to a Java boolean.
		/// </summary>
		static bool n_IsZoomable (IntPtr jnienv, IntPtr native__this)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual Zoomable getter's result.
			return __this.Zoomable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setZoomable(Z)V.
		/// </summary>
		static Delegate cb_setZoomable_Z;
		static Delegate GetSetZoomable_ZHandler ()
		{
			if (cb_setZoomable_Z == null)
				cb_setZoomable_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetZoomable_Z));
			return cb_setZoomable_Z;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setZoomable; the Java boolean arrives as a C# bool.
		/// </summary>
		static void n_SetZoomable_Z (IntPtr jnienv, IntPtr native__this, bool zoomable)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Zoomable setter runs, possibly overridden.
			__this.Zoomable = zoomable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getDisplayMatrix(Matrix).
		/// </summary>
		static Delegate cb_getDisplayMatrix_Landroid_graphics_Matrix_;
		static Delegate GetGetDisplayMatrix_Landroid_graphics_Matrix_Handler ()
		{
			if (cb_getDisplayMatrix_Landroid_graphics_Matrix_ == null)
				cb_getDisplayMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetDisplayMatrix_Landroid_graphics_Matrix_));
			return cb_getDisplayMatrix_Landroid_graphics_Matrix_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for getDisplayMatrix. The Matrix arrives as a raw handle in
		/// native_matrix.
		/// </summary>
		static void n_GetDisplayMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Matrix handle is wrapped the same way as the view, without taking ownership. A
			// null Java matrix gives null, and the null-forgiving operator does nothing at run
			// time, so GetDisplayMatrix then receives null.
			global::Android.Graphics.Matrix? matrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
			// The wrapper refers to the same Java Matrix the caller passed, so anything an
			// override writes into it is visible to the Java caller after return.
			__this.GetDisplayMatrix (matrix!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getSuppMatrix(Matrix).
		/// </summary>
		static Delegate cb_getSuppMatrix_Landroid_graphics_Matrix_;
		static Delegate GetGetSuppMatrix_Landroid_graphics_Matrix_Handler ()
		{
			if (cb_getSuppMatrix_Landroid_graphics_Matrix_ == null)
				cb_getSuppMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetSuppMatrix_Landroid_graphics_Matrix_));
			return cb_getSuppMatrix_Landroid_graphics_Matrix_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for getSuppMatrix, again taking a Matrix handle.
		/// </summary>
		static void n_GetSuppMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller's Matrix without taking its reference; null stays null.
			global::Android.Graphics.Matrix? matrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual GetSuppMatrix, so an override works on the caller's own Matrix
			// object.
			__this.GetSuppMatrix (matrix!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setAllowParentInterceptOnEdge.
		/// </summary>
		static Delegate cb_setAllowParentInterceptOnEdge_Z;
		static Delegate GetSetAllowParentInterceptOnEdge_ZHandler ()
		{
			if (cb_setAllowParentInterceptOnEdge_Z == null)
				cb_setAllowParentInterceptOnEdge_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetAllowParentInterceptOnEdge_Z));
			return cb_setAllowParentInterceptOnEdge_Z;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point. The boolean is a plain value, so nothing besides the view needs
		/// wrapping.
		/// </summary>
		static void n_SetAllowParentInterceptOnEdge_Z (IntPtr jnienv, IntPtr native__this, bool allow)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the flag to the virtual method.
			__this.SetAllowParentInterceptOnEdge (allow);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setDisplayMatrix. Its delegate type returns a boolean, unlike the
		/// void setters.
		/// </summary>
		static Delegate cb_setDisplayMatrix_Landroid_graphics_Matrix_;
		static Delegate GetSetDisplayMatrix_Landroid_graphics_Matrix_Handler ()
		{
			if (cb_setDisplayMatrix_Landroid_graphics_Matrix_ == null)
				cb_setDisplayMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_SetDisplayMatrix_Landroid_graphics_Matrix_));
			return cb_setDisplayMatrix_Landroid_graphics_Matrix_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setDisplayMatrix. The parameter is named native_finalRectangle but
		/// carries a Matrix handle, as the signature says.
		/// </summary>
		static bool n_SetDisplayMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_finalRectangle)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Matrix is wrapped without taking the caller's reference; a null handle gives
			// null.
			global::Android.Graphics.Matrix? finalRectangle = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_finalRectangle, JniHandleOwnership.DoNotTransfer);
			// The bool from the virtual SetDisplayMatrix goes straight back to Java as a boolean.
			return __this.SetDisplayMatrix (finalRectangle!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnDoubleTapListener, whose parameter is the Android framework's
		/// GestureDetector.OnDoubleTapListener.
		/// </summary>
		static Delegate cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_;
		static Delegate GetSetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_Handler ()
		{
			if (cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_ == null)
				cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_));
			return cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnDoubleTapListener.
		/// </summary>
		static void n_SetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDoubleTapListener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up the managed object for the listener handle. A Java listener with no C# peer
			// gets an interface wrapper; a null handle yields null.
			global::Android.Views.GestureDetector.IOnDoubleTapListener? onDoubleTapListener = global::Java.Lang.Object.GetObject<global::Android.Views.GestureDetector.IOnDoubleTapListener> (native_onDoubleTapListener, JniHandleOwnership.DoNotTransfer);
			// Forwards the listener, possibly null, to the virtual setter.
			__this.SetOnDoubleTapListener (onDoubleTapListener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnMatrixChangeListener.
		/// </summary>
		static Delegate cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_;
		static Delegate GetSetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_Handler ()
		{
			if (cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_ == null)
				cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_));
			return cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnMatrixChangeListener.
		/// </summary>
		static void n_SetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java listener is wrapped as IOnMatrixChangedListener without taking the caller's
			// reference.
			global::GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListener? listener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Calls the same virtual setter the MatrixChange event uses, so an override also sees
			// listeners installed through that event.
			__this.SetOnMatrixChangeListener (listener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnOutsidePhotoTapListener.
		/// </summary>
		static Delegate cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_;
		static Delegate GetSetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_Handler ()
		{
			if (cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_ == null)
				cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_));
			return cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnOutsidePhotoTapListener.
		/// </summary>
		static void n_SetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListener? listener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped listener to the virtual setter the OutsidePhotoTap event also
			// uses.
			__this.SetOnOutsidePhotoTapListener (listener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnPhotoTapListener.
		/// </summary>
		static Delegate cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_;
		static Delegate GetSetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_Handler ()
		{
			if (cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_ == null)
				cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_));
			return cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnPhotoTapListener.
		/// </summary>
		static void n_SetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListener? listener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Passes the listener on to the virtual setter that the PhotoTap event also drives.
			__this.SetOnPhotoTapListener (listener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnScaleChangeListener.
		/// </summary>
		static Delegate cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_;
		static Delegate GetSetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_Handler ()
		{
			if (cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_ == null)
				cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_));
			return cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnScaleChangeListener.
		/// </summary>
		static void n_SetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onScaleChangedListener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListener? onScaleChangedListener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListener> (native_onScaleChangedListener, JniHandleOwnership.DoNotTransfer);
			// Reaches the virtual setter behind the ScaleChange event.
			__this.SetOnScaleChangeListener (onScaleChangedListener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnSingleFlingListener.
		/// </summary>
		static Delegate cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_;
		static Delegate GetSetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_Handler ()
		{
			if (cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_ == null)
				cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_));
			return cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnSingleFlingListener.
		/// </summary>
		static void n_SetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSingleFlingListener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListener? onSingleFlingListener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListener> (native_onSingleFlingListener, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual setter behind the SingleFling event.
			__this.SetOnSingleFlingListener (onSingleFlingListener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnViewDragListener.
		/// </summary>
		static Delegate cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_;
		static Delegate GetSetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_Handler ()
		{
			if (cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_ == null)
				cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_));
			return cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnViewDragListener.
		/// </summary>
		static void n_SetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::GitHub.DalsaLia.PhotoViewLib.IOnViewDragListener? listener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnViewDragListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual setter behind the ViewDrag event.
			__this.SetOnViewDragListener (listener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setOnViewTapListener.
		/// </summary>
		static Delegate cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_;
		static Delegate GetSetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_Handler ()
		{
			if (cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_ == null)
				cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_));
			return cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setOnViewTapListener.
		/// </summary>
		static void n_SetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::GitHub.DalsaLia.PhotoViewLib.IOnViewTapListener? listener = global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.IOnViewTapListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual setter behind the ViewTap event.
			__this.SetOnViewTapListener (listener!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setRotationBy(F)V.
		/// </summary>
		static Delegate cb_setRotationBy_F;
		static Delegate GetSetRotationBy_FHandler ()
		{
			if (cb_setRotationBy_F == null)
				cb_setRotationBy_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetRotationBy_F));
			return cb_setRotationBy_F;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setRotationBy; the float arrives by value.
		/// </summary>
		static void n_SetRotationBy_F (IntPtr jnienv, IntPtr native__this, float rotationDegree)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual SetRotationBy with the unchanged float.
			__this.SetRotationBy (rotationDegree);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setRotationTo(F)V, kept apart from setRotationBy because the two are
		/// distinct Java methods.
		/// </summary>
		static Delegate cb_setRotationTo_F;
		static Delegate GetSetRotationTo_FHandler ()
		{
			if (cb_setRotationTo_F == null)
				cb_setRotationTo_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_V (n_SetRotationTo_F));
			return cb_setRotationTo_F;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setRotationTo.
		/// </summary>
		static void n_SetRotationTo_F (IntPtr jnienv, IntPtr native__this, float rotationDegree)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual SetRotationTo with the float Java passed.
			__this.SetRotationTo (rotationDegree);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setScale(FZ)V, the overload that takes a scale and a boolean.
		/// </summary>
		static Delegate cb_setScale_FZ;
		static Delegate GetSetScale_FZHandler ()
		{
			if (cb_setScale_FZ == null)
				cb_setScale_FZ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPFZ_V (n_SetScale_FZ));
			return cb_setScale_FZ;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for the (FZ) overload; both values arrive by value.
		/// </summary>
		static void n_SetScale_FZ (IntPtr jnienv, IntPtr native__this, float scale, bool animate)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Picks the two-argument SetScale overload, matching the JNI signature.
			__this.SetScale (scale, animate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setScale(FFFZ)V, the four-argument overload.
		/// </summary>
		static Delegate cb_setScale_FFFZ;
		static Delegate GetSetScale_FFFZHandler ()
		{
			if (cb_setScale_FFFZ == null)
				cb_setScale_FFFZ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPFFFZ_V (n_SetScale_FFFZ));
			return cb_setScale_FFFZ;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for the four-argument setScale, receiving scale, focalX, focalY and
		/// animate in that order.
		/// </summary>
		static void n_SetScale_FFFZ (IntPtr jnienv, IntPtr native__this, float scale, float focalX, float focalY, bool animate)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the four values on in the order they came, to the matching SetScale overload.
			__this.SetScale (scale, focalX, focalY, animate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setScaleLevels(FFF)V.
		/// </summary>
		static Delegate cb_setScaleLevels_FFF;
		static Delegate GetSetScaleLevels_FFFHandler ()
		{
			if (cb_setScaleLevels_FFF == null)
				cb_setScaleLevels_FFF = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPFFF_V (n_SetScaleLevels_FFF));
			return cb_setScaleLevels_FFF;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setScaleLevels; the three floats keep the order minimum, medium,
		/// maximum.
		/// </summary>
		static void n_SetScaleLevels_FFF (IntPtr jnienv, IntPtr native__this, float minimumScale, float mediumScale, float maximumScale)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the three floats unchanged to the virtual SetScaleLevels.
			__this.SetScaleLevels (minimumScale, mediumScale, maximumScale);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setSuppMatrix, which returns a boolean.
		/// </summary>
		static Delegate cb_setSuppMatrix_Landroid_graphics_Matrix_;
		static Delegate GetSetSuppMatrix_Landroid_graphics_Matrix_Handler ()
		{
			if (cb_setSuppMatrix_Landroid_graphics_Matrix_ == null)
				cb_setSuppMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_SetSuppMatrix_Landroid_graphics_Matrix_));
			return cb_setSuppMatrix_Landroid_graphics_Matrix_;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point for setSuppMatrix.
		/// </summary>
		static bool n_SetSuppMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Matrix? matrix = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
			// Returns the bool from the virtual SetSuppMatrix to Java.
			return __this.SetSuppMatrix (matrix!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setZoomTransitionDuration(I)V.
		/// </summary>
		static Delegate cb_setZoomTransitionDuration_I;
		static Delegate GetSetZoomTransitionDuration_IHandler ()
		{
			if (cb_setZoomTransitionDuration_I == null)
				cb_setZoomTransitionDuration_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetZoomTransitionDuration_I));
			return cb_setZoomTransitionDuration_I;
		}
#pragma warning disable 0169
		/// <summary>
		/// Java entry point; the Java int arrives as a C# int.
		/// </summary>
		static void n_SetZoomTransitionDuration_I (IntPtr jnienv, IntPtr native__this, int milliseconds)
		{
			GitHub.DalsaLia.PhotoViewLib.PhotoView __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.PhotoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the int to the virtual SetZoomTransitionDuration.
			__this.SetZoomTransitionDuration (milliseconds);
		}
#pragma warning restore 0169

		/// <summary>
		/// C# event over setOnMatrixChangeListener. All subscribed handlers share one listener
		/// object registered with Java, rather than one Java listener per handler.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.MatrixChangedEventArgs> MatrixChange {
			add {
				// On add, reads the implementor from the weak reference. If there is none, it
				// creates one with the factory below, registers it through
				// SetOnMatrixChangeListener and stores it, then adds the handler to its Handler
				// delegate. A second subscriber reuses the same implementor without calling Java
				// again.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListener, GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerImplementor>(ref weak_implementor_SetOnMatrixChangeListener, __CreateIOnMatrixChangedListenerImplementor,
						h => SetOnMatrixChangeListener (h),
						h => h.Handler += value);
			}
			// Removal mirrors add, using the same weak field.
			remove {
				// Takes the handler off the implementor. If __IsEmpty reports no handlers left, it
				// passes null to SetOnMatrixChangeListener so Java drops the listener. Calling
				// that setter directly goes through the same path the event uses.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListener, GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerImplementor>(ref weak_implementor_SetOnMatrixChangeListener,         GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerImplementor.__IsEmpty,
						__v => SetOnMatrixChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory given to AddEventHandler. It runs only when no live implementor exists, and it
		/// passes this view to the implementor.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerImplementor __CreateIOnMatrixChangedListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerImplementor (this);
		}
		/// <summary>
		/// Holds the implementor only weakly, so this field alone does not keep it alive. When the
		/// target is gone, the next add creates and registers a new one.
		/// </summary>
		WeakReference? weak_implementor_SetOnMatrixChangeListener;

		/// <summary>
		/// Event over setOnOutsidePhotoTapListener, built the same way as MatrixChange.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.OutsidePhotoTapEventArgs> OutsidePhotoTap {
			add {
				// The first handler creates and registers the implementor; later handlers just
				// join its Handler delegate.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListener, GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerImplementor>(ref weak_implementor_SetOnOutsidePhotoTapListener, __CreateIOnOutsidePhotoTapListenerImplementor,
						h => SetOnOutsidePhotoTapListener (h),
						h => h.Handler += value);
			}
			remove {
				// Once the last handler is removed, the Java listener is cleared by passing null
				// to the setter.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListener, GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerImplementor>(ref weak_implementor_SetOnOutsidePhotoTapListener,         GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerImplementor.__IsEmpty,
						__v => SetOnOutsidePhotoTapListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory used only when no live implementor is held for this event.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerImplementor __CreateIOnOutsidePhotoTapListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerImplementor (this);
		}
		/// <summary>
		/// Weak slot for the outside-tap implementor, separate from the other events' slots.
		/// </summary>
		WeakReference? weak_implementor_SetOnOutsidePhotoTapListener;

		/// <summary>
		/// Event over setOnPhotoTapListener, using the shared weak-implementor pattern.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.PhotoTapEventArgs> PhotoTap {
			add {
				// Registers one implementor with Java on the first subscription and adds each
				// handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListener, GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerImplementor>(ref weak_implementor_SetOnPhotoTapListener, __CreateIOnPhotoTapListenerImplementor,
						h => SetOnPhotoTapListener (h),
						h => h.Handler += value);
			}
			remove {
				// Clears the Java listener once __IsEmpty reports no handlers remain.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListener, GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerImplementor>(ref weak_implementor_SetOnPhotoTapListener,         GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerImplementor.__IsEmpty,
						__v => SetOnPhotoTapListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the photo-tap implementor and passes it this view.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerImplementor __CreateIOnPhotoTapListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerImplementor (this);
		}
		/// <summary>
		/// Weak slot for the photo-tap implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnPhotoTapListener;

		/// <summary>
		/// Event over setOnScaleChangeListener.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.ScaleChangedEventArgs> ScaleChange {
			add {
				// The first subscriber triggers SetOnScaleChangeListener with a new implementor;
				// later subscribers only add handlers.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListener, GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerImplementor>(ref weak_implementor_SetOnScaleChangeListener, __CreateIOnScaleChangedListenerImplementor,
						h => SetOnScaleChangeListener (h),
						h => h.Handler += value);
			}
			remove {
				// Detaches the Java listener when the final handler leaves.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListener, GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerImplementor>(ref weak_implementor_SetOnScaleChangeListener,         GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerImplementor.__IsEmpty,
						__v => SetOnScaleChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the scale-change implementor for this view.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerImplementor __CreateIOnScaleChangedListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerImplementor (this);
		}
		/// <summary>
		/// Weak slot for the scale-change implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnScaleChangeListener;

		/// <summary>
		/// Event over setOnSingleFlingListener.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.SingleFlingEventArgs> SingleFling {
			add {
				// One implementor serves every SingleFling handler; it is registered with Java
				// only once.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListener, GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerImplementor>(ref weak_implementor_SetOnSingleFlingListener, __CreateIOnSingleFlingListenerImplementor,
						h => SetOnSingleFlingListener (h),
						h => h.Handler += value);
			}
			remove {
				// Removing the last handler sends null to SetOnSingleFlingListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListener, GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerImplementor>(ref weak_implementor_SetOnSingleFlingListener,         GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerImplementor.__IsEmpty,
						__v => SetOnSingleFlingListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the fling implementor for this view.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerImplementor __CreateIOnSingleFlingListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerImplementor (this);
		}
		/// <summary>
		/// Weak slot for the fling implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnSingleFlingListener;

		/// <summary>
		/// Event over setOnViewDragListener.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.ViewDragEventArgs> ViewDrag {
			add {
				// The first subscription creates and registers the drag implementor.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnViewDragListener, GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerImplementor>(ref weak_implementor_SetOnViewDragListener, __CreateIOnViewDragListenerImplementor,
						h => SetOnViewDragListener (h),
						h => h.Handler += value);
			}
			remove {
				// The Java drag listener is cleared once no handlers remain.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnViewDragListener, GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerImplementor>(ref weak_implementor_SetOnViewDragListener,         GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerImplementor.__IsEmpty,
						__v => SetOnViewDragListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the drag implementor for this view.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerImplementor __CreateIOnViewDragListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerImplementor (this);
		}
		/// <summary>
		/// Weak slot for the drag implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnViewDragListener;

		/// <summary>
		/// Event over setOnViewTapListener, the last of the event wrappers; there is no event for
		/// the double-tap listener.
		/// </summary>
		public event EventHandler<GitHub.DalsaLia.PhotoViewLib.ViewTapEventArgs> ViewTap {
			add {
				// Registers one implementor on first use and adds each handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnViewTapListener, GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerImplementor>(ref weak_implementor_SetOnViewTapListener, __CreateIOnViewTapListenerImplementor,
						h => SetOnViewTapListener (h),
						h => h.Handler += value);
			}
			remove {
				// Clears the Java view-tap listener after the final removal.
				global::Java.Interop.EventHelper.RemoveEventHandler<GitHub.DalsaLia.PhotoViewLib.IOnViewTapListener, GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerImplementor>(ref weak_implementor_SetOnViewTapListener,         GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerImplementor.__IsEmpty,
						__v => SetOnViewTapListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the view-tap implementor for this view.
		/// </summary>
		GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerImplementor __CreateIOnViewTapListenerImplementor ()
		{
			return new GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerImplementor (this);
		}
		/// <summary>
		/// Weak slot for the view-tap implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnViewTapListener;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getAttacher' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Lint", "JI9302", Justification = "JNI Handle ownership transferred to caller.")]
		public virtual unsafe global::GitHub.DalsaLia.PhotoViewLib.PhotoViewAttacher Attacher {
			// Links the getter to the Java getAttacher method and to GetGetAttacherHandler, which
			// supplies n_GetAttacher when Java dispatches to an override.
			[global::Android.Runtime.Register ("getAttacher", "()Lcom/github/dalsalia/photoview/PhotoViewAttacher;", "GetGetAttacherHandler")]
			get {
				// The method name and JNI signature joined by a dot. This string is the key the
				// lookup table uses to find and cache the Java method ID.
				const string __id = "getAttacher.()Lcom/github/dalsalia/photoview/PhotoViewAttacher;";

				// Calls getAttacher with no arguments, hence the null argument pointer, and
				// receives a local object reference.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod (
					__id, this, null);
				// Wraps the reference, reusing a registered managed peer when one exists, and
				// takes over the local reference so it gets released. A null Java result comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::GitHub.DalsaLia.PhotoViewLib.PhotoViewAttacher> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getDisplayRect' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Lint", "JI9302", Justification = "JNI Handle ownership transferred to caller.")]
		public virtual unsafe global::Android.Graphics.RectF DisplayRect {
			// Connects this getter to getDisplayRect and its callback handler.
			[global::Android.Runtime.Register ("getDisplayRect", "()Landroid/graphics/RectF;", "GetGetDisplayRectHandler")]
			get {
				// Key for getDisplayRect, which returns an android.graphics.RectF.
				const string __id = "getDisplayRect.()Landroid/graphics/RectF;";

				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod (
					__id, this, null);
				// The returned RectF is wrapped and its local reference taken over; null maps to
				// null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getMaximumScale' and count(parameter)=0]"
		public virtual unsafe float MaximumScale {
			// Binds the getter to getMaximumScale and its callback handler.
			[global::Android.Runtime.Register ("getMaximumScale", "()F", "GetGetMaximumScaleHandler")]
			get {
				// The F after the empty parentheses marks a float return.
				const string __id = "getMaximumScale.()F";

				// A Java float maps directly to a C# float, so the value needs no wrapping or
				// release.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualSingleMethod (
					__id, this, null);
				return __rm;
			}
			// The setter has its own Register entry because setMaximumScale is a separate Java
			// method with its own callback.
			[global::Android.Runtime.Register ("setMaximumScale", "(F)V", "GetSetMaximumScale_FHandler")]
			set {
				const string __id = "setMaximumScale.(F)V";
				// One slot for the new value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float is passed by value, so no KeepAlive is needed.
				__args [0] = new JniArgumentValue (value);
				// No result is read back; the setter assumes Java applied the value.
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getMediumScale' and count(parameter)=0]"
		public virtual unsafe float MediumScale {
			// Binds the getter to getMediumScale.
			[global::Android.Runtime.Register ("getMediumScale", "()F", "GetGetMediumScaleHandler")]
			get {
				const string __id = "getMediumScale.()F";

				// Reads the medium scale as a float straight from Java.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualSingleMethod (
					__id, this, null);
				return __rm;
			}
			// Registers setMediumScale for calls both to Java and from Java.
			[global::Android.Runtime.Register ("setMediumScale", "(F)V", "GetSetMediumScale_FHandler")]
			set {
				const string __id = "setMediumScale.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The new medium scale travels by value.
				__args [0] = new JniArgumentValue (value);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getMinimumScale' and count(parameter)=0]"
		public virtual unsafe float MinimumScale {
			// Binds the getter to getMinimumScale.
			[global::Android.Runtime.Register ("getMinimumScale", "()F", "GetGetMinimumScaleHandler")]
			get {
				const string __id = "getMinimumScale.()F";

				// Reads the minimum scale from Java as a float.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualSingleMethod (
					__id, this, null);
				return __rm;
			}
			// Registers setMinimumScale with its callback handler.
			[global::Android.Runtime.Register ("setMinimumScale", "(F)V", "GetSetMinimumScale_FHandler")]
			set {
				const string __id = "setMinimumScale.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is packed by value into the single slot.
				__args [0] = new JniArgumentValue (value);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getScale' and count(parameter)=0]"
		public virtual unsafe float Scale {
			// Binds the getter to getScale.
			[global::Android.Runtime.Register ("getScale", "()F", "GetGetScaleHandler")]
			get {
				const string __id = "getScale.()F";

				// Reads the current scale from Java.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualSingleMethod (
					__id, this, null);
				return __rm;
			}
			// This setter maps to the one-float setScale; the overloads that also take animate and
			// focal points are the SetScale methods below.
			[global::Android.Runtime.Register ("setScale", "(F)V", "GetSetScale_FHandler")]
			set {
				const string __id = "setScale.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: Scale = 2f fills slot 0 with 2.0 and calls setScale(F)V, not the (FZ)
				// or (FFFZ) overload.
				__args [0] = new JniArgumentValue (value);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='isZoomable' and count(parameter)=0]"
		public virtual unsafe bool Zoomable {
			// Binds the getter to the Java isZoomable method.
			[global::Android.Runtime.Register ("isZoomable", "()Z", "GetIsZoomableHandler")]
			get {
				const string __id = "isZoomable.()Z";

				// The Java boolean result becomes a C# bool.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualBooleanMethod (
					__id, this, null);
				return __rm;
			}
			// Registers setZoomable, whose name differs from the getter's is-prefix.
			[global::Android.Runtime.Register ("setZoomable", "(Z)V", "GetSetZoomable_ZHandler")]
			set {
				const string __id = "setZoomable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as a Java boolean.
				__args [0] = new JniArgumentValue (value);
				JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getDisplayMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
		[global::Android.Runtime.Register ("getDisplayMatrix", "(Landroid/graphics/Matrix;)V", "GetGetDisplayMatrix_Landroid_graphics_Matrix_Handler")]
		public virtual unsafe void GetDisplayMatrix (global::Android.Graphics.Matrix? matrix)
		{
			// A void Java method taking a Matrix, so any output can only come back through the
			// Matrix object passed in.
			const string __id = "getDisplayMatrix.(Landroid/graphics/Matrix;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null matrix is sent as a zero handle.
			__args [0] = new JniArgumentValue ((matrix == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrix).Handle);
			// Java receives the same Matrix object, so changes it makes appear in the caller's
			// wrapper.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the Matrix wrapper alive until Java has finished with its handle.
			global::System.GC.KeepAlive (matrix);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='getSuppMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
		[global::Android.Runtime.Register ("getSuppMatrix", "(Landroid/graphics/Matrix;)V", "GetGetSuppMatrix_Landroid_graphics_Matrix_Handler")]
		public virtual unsafe void GetSuppMatrix (global::Android.Graphics.Matrix? matrix)
		{
			// Key for getSuppMatrix, which also takes a Matrix and returns nothing.
			const string __id = "getSuppMatrix.(Landroid/graphics/Matrix;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((matrix == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrix).Handle);
			// Dispatches to Java, or to nonvirtual Java if the library decides this instance's
			// type calls for it.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The matrix wrapper must stay reachable until the call above returns.
			global::System.GC.KeepAlive (matrix);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setAllowParentInterceptOnEdge' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setAllowParentInterceptOnEdge", "(Z)V", "GetSetAllowParentInterceptOnEdge_ZHandler")]
		public virtual unsafe void SetAllowParentInterceptOnEdge (bool allow)
		{
			// Key for setAllowParentInterceptOnEdge, taking one Java boolean.
			const string __id = "setAllowParentInterceptOnEdge.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is passed by value.
			__args [0] = new JniArgumentValue (allow);
			// No value comes back and no reference argument needs KeepAlive.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setDisplayMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
		[global::Android.Runtime.Register ("setDisplayMatrix", "(Landroid/graphics/Matrix;)Z", "GetSetDisplayMatrix_Landroid_graphics_Matrix_Handler")]
		public virtual unsafe bool SetDisplayMatrix (global::Android.Graphics.Matrix? finalRectangle)
		{
			// Key for setDisplayMatrix, which takes a Matrix and returns a boolean.
			const string __id = "setDisplayMatrix.(Landroid/graphics/Matrix;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The parameter is named finalRectangle but is a Matrix; null is sent as a zero
			// handle.
			__args [0] = new JniArgumentValue ((finalRectangle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finalRectangle).Handle);
			// The boolean from Java is stored before the KeepAlive, so the wrapper survives the
			// whole call.
			var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Only after Java returns may the Matrix wrapper be collected.
			global::System.GC.KeepAlive (finalRectangle);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnDoubleTapListener' and count(parameter)=1]"
		[global::Android.Runtime.Register ("setOnDoubleTapListener", "(Landroid/view/GestureDetector$OnDoubleTapListener;)V", "GetSetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_Handler")]
		public virtual unsafe void SetOnDoubleTapListener (global::Android.Views.GestureDetector.IOnDoubleTapListener? onDoubleTapListener)
		{
			// Key for the framework's nested OnDoubleTapListener type, written with a dollar sign
			// as JNI requires for nested classes.
			const string __id = "setOnDoubleTapListener.(Landroid/view/GestureDetector$OnDoubleTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Unlike the other listeners, this one has no C# event; callers pass it directly, and
			// null becomes a zero handle.
			__args [0] = new JniArgumentValue ((onDoubleTapListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onDoubleTapListener).Handle);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper alive through the Java call.
			global::System.GC.KeepAlive (onDoubleTapListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnMatrixChangeListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnMatrixChangedListener']]"
		[global::Android.Runtime.Register ("setOnMatrixChangeListener", "(Lcom/github/dalsalia/photoview/OnMatrixChangedListener;)V", "GetSetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_Handler")]
		public virtual unsafe void SetOnMatrixChangeListener (global::GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListener? listener)
		{
			// Setter used by the MatrixChange event's add and remove paths as well as by direct
			// callers.
			const string __id = "setOnMatrixChangeListener.(Lcom/github/dalsalia/photoview/OnMatrixChangedListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// One Java listener is passed per call, either the event's implementor or a caller's
			// own listener.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnOutsidePhotoTapListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnOutsidePhotoTapListener']]"
		[global::Android.Runtime.Register ("setOnOutsidePhotoTapListener", "(Lcom/github/dalsalia/photoview/OnOutsidePhotoTapListener;)V", "GetSetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_Handler")]
		public virtual unsafe void SetOnOutsidePhotoTapListener (global::GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListener? listener)
		{
			// Setter behind the OutsidePhotoTap event.
			const string __id = "setOnOutsidePhotoTapListener.(Lcom/github/dalsalia/photoview/OnOutsidePhotoTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// Passes the listener handle, or zero for null, to Java.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnPhotoTapListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnPhotoTapListener']]"
		[global::Android.Runtime.Register ("setOnPhotoTapListener", "(Lcom/github/dalsalia/photoview/OnPhotoTapListener;)V", "GetSetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_Handler")]
		public virtual unsafe void SetOnPhotoTapListener (global::GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListener? listener)
		{
			// Setter behind the PhotoTap event.
			const string __id = "setOnPhotoTapListener.(Lcom/github/dalsalia/photoview/OnPhotoTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// Java receives the listener's raw handle.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnScaleChangeListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnScaleChangedListener']]"
		[global::Android.Runtime.Register ("setOnScaleChangeListener", "(Lcom/github/dalsalia/photoview/OnScaleChangedListener;)V", "GetSetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_Handler")]
		public virtual unsafe void SetOnScaleChangeListener (global::GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListener? onScaleChangedListener)
		{
			// Setter behind the ScaleChange event.
			const string __id = "setOnScaleChangeListener.(Lcom/github/dalsalia/photoview/OnScaleChangedListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((onScaleChangedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onScaleChangedListener).Handle);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The listener wrapper must outlive the Java call, because Java was given only its
			// handle.
			global::System.GC.KeepAlive (onScaleChangedListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnSingleFlingListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnSingleFlingListener']]"
		[global::Android.Runtime.Register ("setOnSingleFlingListener", "(Lcom/github/dalsalia/photoview/OnSingleFlingListener;)V", "GetSetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_Handler")]
		public virtual unsafe void SetOnSingleFlingListener (global::GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListener? onSingleFlingListener)
		{
			// Setter behind the SingleFling event.
			const string __id = "setOnSingleFlingListener.(Lcom/github/dalsalia/photoview/OnSingleFlingListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((onSingleFlingListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onSingleFlingListener).Handle);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the fling listener reachable until Java returns.
			global::System.GC.KeepAlive (onSingleFlingListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnViewDragListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnViewDragListener']]"
		[global::Android.Runtime.Register ("setOnViewDragListener", "(Lcom/github/dalsalia/photoview/OnViewDragListener;)V", "GetSetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_Handler")]
		public virtual unsafe void SetOnViewDragListener (global::GitHub.DalsaLia.PhotoViewLib.IOnViewDragListener? listener)
		{
			// Setter behind the ViewDrag event.
			const string __id = "setOnViewDragListener.(Lcom/github/dalsalia/photoview/OnViewDragListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Protects the drag listener wrapper during the call.
			global::System.GC.KeepAlive (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setOnViewTapListener' and count(parameter)=1 and parameter[1][@type='com.github.dalsalia.photoview.OnViewTapListener']]"
		[global::Android.Runtime.Register ("setOnViewTapListener", "(Lcom/github/dalsalia/photoview/OnViewTapListener;)V", "GetSetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_Handler")]
		public virtual unsafe void SetOnViewTapListener (global::GitHub.DalsaLia.PhotoViewLib.IOnViewTapListener? listener)
		{
			// Setter behind the ViewTap event.
			const string __id = "setOnViewTapListener.(Lcom/github/dalsalia/photoview/OnViewTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Protects the view-tap listener wrapper during the call.
			global::System.GC.KeepAlive (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setRotationBy' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setRotationBy", "(F)V", "GetSetRotationBy_FHandler")]
		public virtual unsafe void SetRotationBy (float rotationDegree)
		{
			// Key for setRotationBy with one float argument.
			const string __id = "setRotationBy.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rotationDegree);
			// Forwards the degree value unchanged; no range is checked on this side.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setRotationTo' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setRotationTo", "(F)V", "GetSetRotationTo_FHandler")]
		public virtual unsafe void SetRotationTo (float rotationDegree)
		{
			// Key for setRotationTo, a different Java method from setRotationBy with the same
			// argument shape.
			const string __id = "setRotationTo.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rotationDegree);
			// Forwards the degree value unchanged.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setScale' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setScale", "(FZ)V", "GetSetScale_FZHandler")]
		public virtual unsafe void SetScale (float scale, bool animate)
		{
			// The (FZ)V signature selects the Java overload taking a scale and a boolean.
			const string __id = "setScale.(FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slot 0 holds the scale and slot 1 the animate flag, matching the signature's order.
			__args [0] = new JniArgumentValue (scale);
			__args [1] = new JniArgumentValue (animate);
			// No range check is done here; the value goes to Java as given.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setScale' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("setScale", "(FFFZ)V", "GetSetScale_FFFZHandler")]
		public virtual unsafe void SetScale (float scale, float focalX, float focalY, bool animate)
		{
			// The (FFFZ)V signature selects the overload that also takes a focal point.
			const string __id = "setScale.(FFFZ)V";
			// Four slots, in the order scale, focalX, focalY, animate.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (scale);
			__args [1] = new JniArgumentValue (focalX);
			__args [2] = new JniArgumentValue (focalY);
			// Example: SetScale(3f, 100f, 50f, true) sends 3.0, 100.0, 50.0 and true in slots 0 to
			// 3. Swapping slots would move the focal point.
			__args [3] = new JniArgumentValue (animate);
			// All four arguments are values, so nothing needs KeepAlive.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setScaleLevels' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register ("setScaleLevels", "(FFF)V", "GetSetScaleLevels_FFFHandler")]
		public virtual unsafe void SetScaleLevels (float minimumScale, float mediumScale, float maximumScale)
		{
			// Key for setScaleLevels with three floats.
			const string __id = "setScaleLevels.(FFF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Slots follow the parameter order minimum, medium, maximum; reordering them would
			// send a value to the wrong level.
			__args [0] = new JniArgumentValue (minimumScale);
			__args [1] = new JniArgumentValue (mediumScale);
			__args [2] = new JniArgumentValue (maximumScale);
			// The three levels reach Java in one call, without any ordering check on this side.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setSuppMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
		[global::Android.Runtime.Register ("setSuppMatrix", "(Landroid/graphics/Matrix;)Z", "GetSetSuppMatrix_Landroid_graphics_Matrix_Handler")]
		public virtual unsafe bool SetSuppMatrix (global::Android.Graphics.Matrix? matrix)
		{
			// Key for setSuppMatrix, which returns a boolean.
			const string __id = "setSuppMatrix.(Landroid/graphics/Matrix;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((matrix == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrix).Handle);
			// Reads Java's boolean answer while the Matrix wrapper is still held.
			var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			global::System.GC.KeepAlive (matrix);
			// Returns Java's result to the caller unchanged.
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/class[@name='PhotoView']/method[@name='setZoomTransitionDuration' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setZoomTransitionDuration", "(I)V", "GetSetZoomTransitionDuration_IHandler")]
		public virtual unsafe void SetZoomTransitionDuration (int milliseconds)
		{
			// Key for setZoomTransitionDuration with one Java int.
			const string __id = "setZoomTransitionDuration.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int milliseconds value is passed by value without a range check.
			__args [0] = new JniArgumentValue (milliseconds);
			// Invokes the Java method; nothing is returned.
			JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
