/*
 * Carries the fling callback, two motion events plus x and y velocities, between Java and C#, and
 * returns a bool to its caller in both directions. For a Java listener held in C#, the invoker's
 * OnFling passes both event handles and the velocities in a four-slot JNI array and returns the
 * Java method's boolean. Java reaches a C# listener through the cached handler delegate and the
 * static n_ method. That method looks up the managed listener and both events and returns the
 * listener's answer to Java. The implementor turns each fling into an event whose Handled flag
 * becomes that return value.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnSingleFlingListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnSingleFlingListener", DoNotGenerateAcw=true)]
	internal partial class IOnSingleFlingListenerInvoker : global::Java.Lang.Object, IOnSingleFlingListener {
		/// <summary>
		/// Static peer table behind the three overrides below and OnFling's method lookup.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnSingleFlingListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnSingleFlingListener", typeof (IOnSingleFlingListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnSingleFlingListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnSingleFlingListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnSingleFlingListener.ManagedPeerType; }
		}

		public static IOnSingleFlingListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnSingleFlingListener> (handle, transfer);
		}

		public IOnSingleFlingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
#pragma warning disable 0169
		static Delegate GetOnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler ()
		{
			// Built on first use and cached for every later call from Java.
			if (cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
				cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLFF_Z (n_OnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF));
			return cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		}

		static bool n_OnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_e1, IntPtr native_e2, float velocityX, float velocityY)
		{
			// Ownership of all three references stays with the Java caller (DoNotTransfer); the !
			// marks don't check for null.
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var e1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e1, JniHandleOwnership.DoNotTransfer);
			var e2 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e2, JniHandleOwnership.DoNotTransfer);
			// The listener's result goes back to Java as the fling's return value.
			return __this.OnFling (e1!, e2!, velocityX, velocityY);
		}
#pragma warning restore 0169

		public unsafe bool OnFling (global::Android.Views.MotionEvent? e1, global::Android.Views.MotionEvent? e2, float velocityX, float velocityY)
		{
			const string __id = "onFling.(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Null events become zero handles; slot order matches the signature: e1, e2,
			// velocityX, velocityY.
			__args [0] = new JniArgumentValue ((e1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e1).Handle);
			__args [1] = new JniArgumentValue ((e2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e2).Handle);
			__args [2] = new JniArgumentValue (velocityX);
			__args [3] = new JniArgumentValue (velocityY);
			var __rm = _members_com_github_dalsalia_photoview_OnSingleFlingListener.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			// Both events stay reachable until Java returns; the result is held in __rm so these
			// calls run before the method returns it.
			global::System.GC.KeepAlive (e1);
			global::System.GC.KeepAlive (e2);
			return __rm;
		}
	}

	public partial class SingleFlingEventArgs : global::System.EventArgs {

		public SingleFlingEventArgs (bool handled, global::Android.Views.MotionEvent? e1, global::Android.Views.MotionEvent? e2, float velocityX, float velocityY)
		{
			this.handled = handled;
			this.e1 = e1;
			this.e2 = e2;
			this.velocityX = velocityX;
			this.velocityY = velocityY;
		}

		bool handled;

		/// <summary>
		/// The only settable member: handlers write it to decide what the implementor's OnFling
		/// returns.
		/// </summary>
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}

		global::Android.Views.MotionEvent? e1;

		public global::Android.Views.MotionEvent? E1 {
			get { return e1; }
		}

		global::Android.Views.MotionEvent? e2;

		public global::Android.Views.MotionEvent? E2 {
			get { return e2; }
		}

		float velocityX;

		public float VelocityX {
			get { return velocityX; }
		}

		float velocityY;

		public float VelocityY {
			get { return velocityY; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnSingleFlingListenerImplementor")]
	internal sealed partial class IOnSingleFlingListenerImplementor : global::Java.Lang.Object, IOnSingleFlingListener {

		object sender;

		public IOnSingleFlingListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<SingleFlingEventArgs>? Handler;
#pragma warning restore 0649

		public bool OnFling (global::Android.Views.MotionEvent? e1, global::Android.Views.MotionEvent? e2, float velocityX, float velocityY)
		{
			var __h = Handler;
			// With no handler the fling is reported as not handled.
			if (__h == null)
				return false;
			// Handled starts true, so a handler that leaves it alone reports the fling as handled;
			// with several handlers each sees the value left by the one before and the last write
			// wins, e.g. the first sets false, the second sets true, and OnFling returns true.
			var __e = new SingleFlingEventArgs (true, e1, e2, velocityX, velocityY);
			__h (sender, __e);
			return __e.Handled;
		}

		internal static bool __IsEmpty (IOnSingleFlingListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
