/*
 * Moves the scale-change callback, a scale factor and a focus point, between Java and C# in both
 * directions. The invoker's OnScaleChange, used when C# holds a Java listener, writes the three
 * floats into a JNI argument array and calls the Java method through its signature. When Java
 * calls a C# listener, the cached handler delegate leads to the static n_ method. That method
 * resolves the managed listener and forwards the floats unchanged. The implementor raises its
 * Handler with ScaleChangedEventArgs and its stored sender.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnScaleChangedListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnScaleChangedListener", DoNotGenerateAcw=true)]
	internal partial class IOnScaleChangedListenerInvoker : global::Java.Lang.Object, IOnScaleChangedListener {
		/// <summary>
		/// Shared by all instances; the overrides below expose it so method IDs are resolved
		/// against the Java interface.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnScaleChangedListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnScaleChangedListener", typeof (IOnScaleChangedListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnScaleChangedListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnScaleChangedListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnScaleChangedListener.ManagedPeerType; }
		}

		public static IOnScaleChangedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnScaleChangedListener> (handle, transfer);
		}

		public IOnScaleChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onScaleChange_FFF;
#pragma warning disable 0169
		static Delegate GetOnScaleChange_FFFHandler ()
		{
			// Only the first call creates the delegate; later calls return the cached one.
			if (cb_onScaleChange_FFF == null)
				cb_onScaleChange_FFF = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPFFF_V (n_OnScaleChange_FFF));
			return cb_onScaleChange_FFF;
		}

		static void n_OnScaleChange_FFF (IntPtr jnienv, IntPtr native__this, float scaleFactor, float focusX, float focusY)
		{
			// Only the listener itself is a reference here, looked up without taking ownership of
			// it.
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnScaleChange (scaleFactor, focusX, focusY);
		}
#pragma warning restore 0169

		public unsafe void OnScaleChange (float scaleFactor, float focusX, float focusY)
		{
			const string __id = "onScaleChange.(FFF)V";
			// Three slots in signature order: scaleFactor, focusX, focusY.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (scaleFactor);
			__args [1] = new JniArgumentValue (focusX);
			__args [2] = new JniArgumentValue (focusY);
			// No GC.KeepAlive follows because every argument is a float copied into the array.
			_members_com_github_dalsalia_photoview_OnScaleChangedListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}

	public partial class ScaleChangedEventArgs : global::System.EventArgs {

		public ScaleChangedEventArgs (float scaleFactor, float focusX, float focusY)
		{
			this.scaleFactor = scaleFactor;
			this.focusX = focusX;
			this.focusY = focusY;
		}

		float scaleFactor;

		public float ScaleFactor {
			get { return scaleFactor; }
		}

		float focusX;

		public float FocusX {
			get { return focusX; }
		}

		float focusY;

		public float FocusY {
			get { return focusY; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnScaleChangedListenerImplementor")]
	internal sealed partial class IOnScaleChangedListenerImplementor : global::Java.Lang.Object, IOnScaleChangedListener {

		object sender;

		public IOnScaleChangedListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<ScaleChangedEventArgs>? Handler;
#pragma warning restore 0649

		public void OnScaleChange (float scaleFactor, float focusX, float focusY)
		{
			// Single read of Handler, so a handler removed meanwhile can't cause a null call; with
			// none attached nothing happens.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ScaleChangedEventArgs (scaleFactor, focusX, focusY));
		}

		internal static bool __IsEmpty (IOnScaleChangedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
