/*
 * Lets a tap outside the photo, reported with the ImageView, flow between Java and C# in either
 * direction. A C# caller holding a Java listener uses the invoker's OnOutsidePhotoTap, which
 * passes the view's JNI handle in a one-element argument array to the Java method named by its
 * signature. A Java caller reaching a C# listener goes through the lazily built handler delegate
 * into the static n_ method. That method maps both handles to managed objects and forwards the
 * call. The implementor passes each callback to its Handler as OutsidePhotoTapEventArgs, with the
 * stored sender.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnOutsidePhotoTapListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnOutsidePhotoTapListener", DoNotGenerateAcw=true)]
	internal partial class IOnOutsidePhotoTapListenerInvoker : global::Java.Lang.Object, IOnOutsidePhotoTapListener {
		/// <summary>
		/// Static, so all invoker instances share the resolved Java type and method IDs that the
		/// three overrides below return.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnOutsidePhotoTapListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnOutsidePhotoTapListener", typeof (IOnOutsidePhotoTapListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnOutsidePhotoTapListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnOutsidePhotoTapListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnOutsidePhotoTapListener.ManagedPeerType; }
		}

		/// <summary>
		/// transfer decides whether the returned wrapper takes over the JNI reference or leaves it
		/// with the caller.
		/// </summary>
		public static IOnOutsidePhotoTapListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnOutsidePhotoTapListener> (handle, transfer);
		}

		public IOnOutsidePhotoTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onOutsidePhotoTap_Landroid_widget_ImageView_;
#pragma warning disable 0169
		static Delegate GetOnOutsidePhotoTap_Landroid_widget_ImageView_Handler ()
		{
			// Lazy cache: the delegate is created once and handed back on every later request.
			if (cb_onOutsidePhotoTap_Landroid_widget_ImageView_ == null)
				cb_onOutsidePhotoTap_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnOutsidePhotoTap_Landroid_widget_ImageView_));
			return cb_onOutsidePhotoTap_Landroid_widget_ImageView_;
		}

		static void n_OnOutsidePhotoTap_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageView)
		{
			// Both lookups use DoNotTransfer because the references belong to the Java caller; the
			// ! on imageView suppresses a nullable warning only.
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, JniHandleOwnership.DoNotTransfer);
			__this.OnOutsidePhotoTap (imageView!);
		}
#pragma warning restore 0169

		public unsafe void OnOutsidePhotoTap (global::Android.Widget.ImageView? imageView)
		{
			const string __id = "onOutsidePhotoTap.(Landroid/widget/ImageView;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue ((imageView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
			_members_com_github_dalsalia_photoview_OnOutsidePhotoTapListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Without this, imageView could be collected once its handle was read, releasing the
			// reference Java is about to use.
			global::System.GC.KeepAlive (imageView);
		}
	}

	public partial class OutsidePhotoTapEventArgs : global::System.EventArgs {

		public OutsidePhotoTapEventArgs (global::Android.Widget.ImageView? imageView)
		{
			this.imageView = imageView;
		}

		global::Android.Widget.ImageView? imageView;

		public global::Android.Widget.ImageView? ImageView {
			get { return imageView; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnOutsidePhotoTapListenerImplementor")]
	internal sealed partial class IOnOutsidePhotoTapListenerImplementor : global::Java.Lang.Object, IOnOutsidePhotoTapListener {

		object sender;

		public IOnOutsidePhotoTapListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<OutsidePhotoTapEventArgs>? Handler;
#pragma warning restore 0649

		public void OnOutsidePhotoTap (global::Android.Widget.ImageView? imageView)
		{
			// Snapshot of Handler, checked and invoked from the same local; no subscribers means
			// nothing runs.
			var __h = Handler;
			if (__h != null)
				__h (sender, new OutsidePhotoTapEventArgs (imageView));
		}

		internal static bool __IsEmpty (IOnOutsidePhotoTapListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
