/*
 * Lets the view-tap callback, a View with x and y, cross between Java and C# either way. From C#,
 * the invoker's OnViewTap puts the view handle and both floats into a three-slot JNI argument
 * array and calls the Java method by its signature. From Java, the cached handler delegate leads
 * into the static n_ method. That method maps the listener and view handles to managed objects and
 * forwards the call with the floats as they came. The implementor raises its Handler with
 * ViewTapEventArgs and the sender given at construction.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnViewTapListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnViewTapListener", DoNotGenerateAcw=true)]
	internal partial class IOnViewTapListenerInvoker : global::Java.Lang.Object, IOnViewTapListener {
		/// <summary>
		/// Static so the Java interface type is looked up once for all invokers; the three
		/// overrides below return parts of it.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnViewTapListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnViewTapListener", typeof (IOnViewTapListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnViewTapListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnViewTapListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnViewTapListener.ManagedPeerType; }
		}

		public static IOnViewTapListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnViewTapListener> (handle, transfer);
		}

		public IOnViewTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onViewTap_Landroid_view_View_FF;
#pragma warning disable 0169
		static Delegate GetOnViewTap_Landroid_view_View_FFHandler ()
		{
			// The first call builds the delegate; each later call returns that same one.
			if (cb_onViewTap_Landroid_view_View_FF == null)
				cb_onViewTap_Landroid_view_View_FF = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLFF_V (n_OnViewTap_Landroid_view_View_FF));
			return cb_onViewTap_Landroid_view_View_FF;
		}

		static void n_OnViewTap_Landroid_view_View_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_view, float x, float y)
		{
			// Neither lookup takes ownership of the reference (DoNotTransfer); the ! on view
			// suppresses only the nullable warning.
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnViewTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnViewTap (view!, x, y);
		}
#pragma warning restore 0169

		public unsafe void OnViewTap (global::Android.Views.View? view, float x, float y)
		{
			const string __id = "onViewTap.(Landroid/view/View;FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null view becomes a zero handle; slots follow the signature order View, x, y.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue (x);
			__args [2] = new JniArgumentValue (y);
			_members_com_github_dalsalia_photoview_OnViewTapListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps view reachable through the Java call so its reference isn't freed while the
			// handle is in use.
			global::System.GC.KeepAlive (view);
		}
	}

	public partial class ViewTapEventArgs : global::System.EventArgs {

		public ViewTapEventArgs (global::Android.Views.View? view, float x, float y)
		{
			this.view = view;
			this.x = x;
			this.y = y;
		}

		global::Android.Views.View? view;

		public global::Android.Views.View? View {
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

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnViewTapListenerImplementor")]
	internal sealed partial class IOnViewTapListenerImplementor : global::Java.Lang.Object, IOnViewTapListener {

		object sender;

		public IOnViewTapListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<ViewTapEventArgs>? Handler;
#pragma warning restore 0649

		public void OnViewTap (global::Android.Views.View? view, float x, float y)
		{
			// Local snapshot so the delegate tested is the one invoked.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ViewTapEventArgs (view, x, y));
		}

		internal static bool __IsEmpty (IOnViewTapListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
