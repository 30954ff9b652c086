/*
 * Bridges the drag callback, carrying dx and dy, between Java and C# in both directions. The
 * invoker's OnDrag sends the two floats to a Java listener through a two-slot JNI argument array
 * and the method's signature. Java reaches a C# listener through the cached handler delegate and
 * the static n_ method, which resolves the listener and forwards the values unchanged. The
 * implementor hands each drag to its Handler as ViewDragEventArgs with its stored sender.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib {

	// Generated parts of IOnViewDragListener: its invoker (a Java-side listener seen from C#,
	// and the connector through which Java calls a listener written in C#), the event
	// args, and the implementor behind the binding's events.
	[global::Android.Runtime.Register ("com/github/dalsalia/photoview/OnViewDragListener", DoNotGenerateAcw=true)]
	internal partial class IOnViewDragListenerInvoker : global::Java.Lang.Object, IOnViewDragListener {
		/// <summary>
		/// One per type; returned by JniPeerMembers and used for ThresholdClass and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_dalsalia_photoview_OnViewDragListener = new XAPeerMembers ("com/github/dalsalia/photoview/OnViewDragListener", typeof (IOnViewDragListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_dalsalia_photoview_OnViewDragListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members_com_github_dalsalia_photoview_OnViewDragListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_dalsalia_photoview_OnViewDragListener.ManagedPeerType; }
		}

		public static IOnViewDragListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnViewDragListener> (handle, transfer);
		}

		public IOnViewDragListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate? cb_onDrag_FF;
#pragma warning disable 0169
		static Delegate GetOnDrag_FFHandler ()
		{
			// The delegate is made once and reused.
			if (cb_onDrag_FF == null)
				cb_onDrag_FF = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPFF_V (n_OnDrag_FF));
			return cb_onDrag_FF;
		}

		static void n_OnDrag_FF (IntPtr jnienv, IntPtr native__this, float dx, float dy)
		{
			// Resolves the managed listener from the handle without taking ownership.
			var __this = global::Java.Lang.Object.GetObject<GitHub.DalsaLia.PhotoViewLib.IOnViewDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDrag (dx, dy);
		}
#pragma warning restore 0169

		public unsafe void OnDrag (float dx, float dy)
		{
			const string __id = "onDrag.(FF)V";
			// dx then dy, as the (FF) signature orders them; no KeepAlive is needed since only
			// floats are passed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dx);
			__args [1] = new JniArgumentValue (dy);
			_members_com_github_dalsalia_photoview_OnViewDragListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}

	public partial class ViewDragEventArgs : global::System.EventArgs {

		public ViewDragEventArgs (float dx, float dy)
		{
			this.dx = dx;
			this.dy = dy;
		}

		float dx;

		public float Dx {
			get { return dx; }
		}

		float dy;

		public float Dy {
			get { return dy; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/dalsalia/photoview/OnViewDragListenerImplementor")]
	internal sealed partial class IOnViewDragListenerImplementor : global::Java.Lang.Object, IOnViewDragListener {

		object sender;

		public IOnViewDragListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// May be null; __IsEmpty reports true in that state.
		/// </summary>
		public EventHandler<ViewDragEventArgs>? Handler;
#pragma warning restore 0649

		public void OnDrag (float dx, float dy)
		{
			// Taken once into a local, then tested and called; nothing runs when no handler is
			// attached.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ViewDragEventArgs (dx, dy));
		}

		internal static bool __IsEmpty (IOnViewDragListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
