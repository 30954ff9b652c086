/*
 * Carries the photo view's matrix-change callback, which hands over a RectF, across the Java and
 * C# boundary both ways. When C# holds a Java listener, the invoker's OnMatrixChanged puts the
 * rect's handle in a one-slot JNI argument array and calls the Java method by name and signature.
 * When Java calls a listener written in C#, the handler getter supplies a cached delegate to the
 * static n_ method. That method finds the managed objects for the listener and the rect and
 * forwards the call. The implementor turns each callback into one EventHandler call carrying
 * MatrixChangedEventArgs and the sender it was built with.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnMatrixChangedListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnMatrixChangedListener", DoNotGenerateAcw=true)]
	internal partial class IOnMatrixChangedListenerInvoker : global::Java.Lang.Object, IOnMatrixChangedListener {
		/// <summary>
		/// One static table shared by all invoker instances; JniPeerMembers, ThresholdClass and
		/// ThresholdType all read from it, so method lookups resolve against the Java interface
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnMatrixChangedListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnMatrixChangedListener", typeof (IOnMatrixChangedListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnMatrixChangedListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnMatrixChangedListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnMatrixChangedListener.ManagedPeerType; }
		}

		public static IOnMatrixChangedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnMatrixChangedListener> (handle, transfer);
		}

		public IOnMatrixChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onMatrixChanged_Landroid_graphics_RectF_;
#pragma warning disable 0169
		static Delegate GetOnMatrixChanged_Landroid_graphics_RectF_Handler ()
		{
			// Built on first request and then reused, so every Java call into C# goes through the
			// same delegate.
			if (cb_onMatrixChanged_Landroid_graphics_RectF_ == null)
				cb_onMatrixChanged_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnMatrixChanged_Landroid_graphics_RectF_));
			return cb_onMatrixChanged_Landroid_graphics_RectF_;
		}

		static void n_OnMatrixChanged_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect)
		{
			// DoNotTransfer leaves the JNI references with the caller; the ! marks only suppress
			// nullable warnings and add no null check.
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var rect = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_rect, JniHandleOwnership.DoNotTransfer);
			__this.OnMatrixChanged (rect!);
		}
#pragma warning restore 0169

		public unsafe void OnMatrixChanged (global::Android.Graphics.RectF? rect)
		{
			const string __id = "onMatrixChanged.(Landroid/graphics/RectF;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null rect goes to Java as a zero handle.
			__args [0] = new JniArgumentValue ((rect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rect).Handle);
			_members_com_github_dalsalia_photoview_OnMatrixChangedListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps rect reachable until Java returns, so its reference isn't released while the
			// raw handle taken from it is still in use.
			global::System.GC.KeepAlive (rect);
		}
	}

	public partial class MatrixChangedEventArgs : global::System.EventArgs {

		public MatrixChangedEventArgs (global::Android.Graphics.RectF? rect)
		{
			this.rect = rect;
		}

		global::Android.Graphics.RectF? rect;

		public global::Android.Graphics.RectF? Rect {
			get { return rect; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnMatrixChangedListenerImplementor")]
	internal sealed partial class IOnMatrixChangedListenerImplementor : global::Java.Lang.Object, IOnMatrixChangedListener {

		object sender;

		public IOnMatrixChangedListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<MatrixChangedEventArgs>? Handler;
#pragma warning restore 0649

		public void OnMatrixChanged (global::Android.Graphics.RectF? rect)
		{
			// Read into a local so an unsubscribe between the check and the call can't leave a
			// null delegate; with no handler the callback is simply dropped.
			var __h = Handler;
			if (__h != null)
				__h (sender, new MatrixChangedEventArgs (rect));
		}

		internal static bool __IsEmpty (IOnMatrixChangedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
