/*
 * Exposes a Java photo-view attacher class to .NET and lets managed subclasses override its
 * methods. Calls made from C# go through the shared _members table, which finds each Java method
 * by its "name.descriptor" string and invokes it with arguments packed into a stack-allocated
 * JniArgumentValue array. Object arguments travel as raw handles and are held with GC.KeepAlive
 * until the call returns. Calls from Java into an overridden method arrive at the static n_
 * callbacks, which the runtime obtains through the handler methods named in each Register
 * attribute; each callback wraps the raw handles and re-dispatches to the virtual member. Seven
 * .NET events sit on top of their listener setters, each tracking its implementor object through a
 * weak reference field.
 */
using System;

using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace GitHub.DalsaLia.PhotoViewLib
{
    /// <summary>
    /// Binds to an existing Java class of this name. DoNotGenerateAcw stops the build from
    /// producing a Java wrapper class for this type itself, so the Java class has to be present in
    /// the app already; managed subclasses still get wrappers of their own.
    /// </summary>
    [Register("com/github/dalsalia/photoview/PhotoViewAttacher", DoNotGenerateAcw = true)]
    public class PhotoViewAttacher : Java.Lang.Object, View.IOnLayoutChangeListener, View.IOnTouchListener
    {
        /// <summary>
        /// Shared by every instance and static member. It caches the Java class reference and the
        /// method IDs, resolved from the descriptor strings used below. The managed type passed
        /// here is what ThresholdType reports, so the dispatch decision described at ThresholdClass
        /// depends on it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/github/dalsalia/photoview/PhotoViewAttacher", typeof(PhotoViewAttacher));

        /// <summary>
        /// One cached callback delegate per overridable Java method, filled on first request by the
        /// matching handler method. Because these fields are static, each delegate stays reachable
        /// for the rest of the process, and that matters: native code keeps calling through a
        /// registered delegate, which must not be garbage-collected while Java can still invoke it.
        /// </summary>
        private static Delegate cb_getDisplayRect;
        private static Delegate cb_getImageMatrix;
        private static Delegate cb_isZoomEnabled;
        private static Delegate cb_getMaximumScale;
        private static Delegate cb_setMaximumScale_F;
        private static Delegate cb_getMediumScale;
        private static Delegate cb_setMediumScale_F;
        private static Delegate cb_getMinimumScale;
        private static Delegate cb_setMinimumScale_F;
        private static Delegate cb_getScale;
        private static Delegate cb_setScale_F;
        private static Delegate cb_getScaleType;
        private static Delegate cb_setScaleType_Landroid_widget_ImageView_ScaleType_;
        private static Delegate cb_isZoomable;
        private static Delegate cb_setZoomable_Z;
        private static Delegate cb_getDisplayMatrix_Landroid_graphics_Matrix_;
        private static Delegate cb_getSuppMatrix_Landroid_graphics_Matrix_;
        private static Delegate cb_onLayoutChange_Landroid_view_View_IIIIIIII;
        private static Delegate cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        private static Delegate cb_setAllowParentInterceptOnEdge_Z;
        private static Delegate cb_setBaseRotation_F;
        private static Delegate cb_setDisplayMatrix_Landroid_graphics_Matrix_;
        private static Delegate cb_setOnClickListener_Landroid_view_View_OnClickListener_;
        private static Delegate cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_;
        private static Delegate cb_setOnLongClickListener_Landroid_view_View_OnLongClickListener_;
        private static Delegate cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_;
        private static Delegate cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_;
        private static Delegate cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_;
        private static Delegate cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_;
        private static Delegate cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_;
        private static Delegate cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_;
        private static Delegate cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_;
        private static Delegate cb_setRotationBy_F;
        private static Delegate cb_setRotationTo_F;
        private static Delegate cb_setScale_FZ;
        private static Delegate cb_setScale_FFFZ;
        private static Delegate cb_setScaleLevels_FFF;
        private static Delegate cb_setZoomInterpolator_Landroid_view_animation_Interpolator_;
        private static Delegate cb_setZoomTransitionDuration_I;
        private static Delegate cb_update;

        /// <summary>
        /// Weak references to the listener implementor currently installed by each of the seven
        /// events, one field per event. EventHelper reads and replaces them through ref parameters.
        /// Being weak, they let a later add find the existing implementor without this object
        /// keeping it alive on its own.
        /// </summary>
        private WeakReference weak_implementor_SetOnMatrixChangeListener;
        private WeakReference weak_implementor_SetOnOutsidePhotoTapListener;
        private WeakReference weak_implementor_SetOnPhotoTapListener;
        private WeakReference weak_implementor_SetOnScaleChangeListener;
        private WeakReference weak_implementor_SetOnSingleFlingListener;
        private WeakReference weak_implementor_SetOnViewDragListener;
        private WeakReference weak_implementor_SetOnViewTapListener;

        /// <summary>
        /// Raw JNI class handle of the bound Java class, for code in this assembly that needs a
        /// jclass. It belongs to _members, so callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Tells the Java.Interop runtime which member table this instance uses. Subclasses inherit
        /// the override, so calls from a subclass still resolve their methods against this Java
        /// class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this lets the runtime tell whether the object is exactly
        /// this bound type or a managed subclass. For a subclass, the Invoke calls run the Java
        /// method non-virtually on this class. That way a subclass override that calls base reaches
        /// the Java implementation instead of looping back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type that the runtime compares against the actual type of this instance, as
        /// described at ThresholdClass.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example one returned
        /// from a Java call. The transfer value says whether this wrapper takes over the given
        /// reference or leaves it alone.
        /// </summary>
        protected PhotoViewAttacher(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Records the Java constructor descriptor that this managed constructor corresponds to.
        /// </summary>
        [Register(".ctor", "(Landroid/widget/ImageView;)V", "")]
        public unsafe PhotoViewAttacher(ImageView imageView)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Must match the Java constructor descriptor exactly. The same string goes to
            // StartCreateInstance and FinishCreateInstance so that both resolve the same
            // constructor.
            const string signature = "(Landroid/widget/ImageView;)V";

            // A handle is already set when the Java object exists before this managed peer, as
            // when Java code constructs a managed subclass. Creating another Java object here
            // would leave two Java instances for one wrapper, so the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            // One slot for the single constructor argument. It is allocated on the stack, so
            // nothing needs freeing afterwards.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null imageView becomes a null Java reference. The cast to Java.Lang.Object only
            // reaches the Handle property through the base class.
            args[0] = new JniArgumentValue(imageView == null ? IntPtr.Zero : ((Java.Lang.Object)imageView).Handle);
            // Passes the runtime type from GetType() rather than this class, so creation is
            // resolved for the actual managed type, including a subclass.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // Binds the new Java object to this wrapper, taking the reference over as a local
            // reference. This happens between the start and finish steps, so the wrapper is
            // associated with its Java object before construction completes.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes whatever part of construction StartCreateInstance left undone, using the
            // same signature and arguments.
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            // Keeps the ImageView wrapper alive until both creation steps are done, because only
            // its raw handle sits in args.
            GC.KeepAlive(imageView);
        }

        /// <summary>
        /// Returns the callback that Java invokes for getDisplayRect on a managed subclass that
        /// overrides DisplayRect. The runtime finds this method by the name given in the getter's
        /// Register attribute, so renaming one without the other breaks registration.
        /// </summary>
        private static Delegate GetGetDisplayRectHandler()
        {
            // Created once, then reused. JNINativeWrapper.CreateDelegate wraps n_GetDisplayRect so
            // that a managed exception thrown by the override is handled at the JNI boundary
            // instead of unwinding into Java frames.
            if (cb_getDisplayRect == null)
                cb_getDisplayRect = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDisplayRect));
            return cb_getDisplayRect;
        }

        /// <summary>
        /// Entry point from Java. jnienv and native__this are raw JNI values, and the return value
        /// has to be a JNI reference that Java can still use once the callback returns.
        /// </summary>
        private static IntPtr n_GetDisplayRect(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the incoming reference to this object belongs to the
            // calling Java frame. GetObject returns the existing managed peer, whose overridden
            // DisplayRect then runs.
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the returned RectF, or a null
            // handle when the override returns null.
            return JNIEnv.ToLocalJniHandle(attacher.DisplayRect);
        }

        /// <summary>
        /// virtual so that a managed subclass can override it. Without an override, the getter
        /// calls Java getDisplayRect.
        /// </summary>
        public virtual unsafe RectF DisplayRect
        {
            // The third argument names the handler method above. It is how an override of this
            // getter gets registered as the Java implementation.
            [Register("getDisplayRect", "()Landroid/graphics/RectF;", "GetGetDisplayRectHandler")]
            get
            {
                // The method is looked up by "name.descriptor", and the argument pointer is null
                // because the Java method takes no arguments. A Java exception thrown by the call
                // surfaces here as a managed exception.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDisplayRect.()Landroid/graphics/RectF;", this, null);
                // TransferLocalRef lets the wrapper take over and release the local reference
                // returned by the call, so repeated reads do not pile up local references. A null
                // Java result yields null.
                return Java.Lang.Object.GetObject<RectF>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy pattern as the display-rect handler, here bound to n_GetImageMatrix for
        /// overrides of the getImageMatrix getter.
        /// </summary>
        private static Delegate GetGetImageMatrixHandler()
        {
            if (cb_getImageMatrix == null)
                cb_getImageMatrix = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetImageMatrix));
            return cb_getImageMatrix;
        }

        private static IntPtr n_GetImageMatrix(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Matrix returned by the override goes back to Java as a fresh local reference; a
            // null Matrix reaches Java as null.
            return JNIEnv.ToLocalJniHandle(attacher.ImageMatrix);
        }

        /// <summary>
        /// Read-only in this class, so the matrix comes from Java getImageMatrix or from a subclass
        /// override of this getter.
        /// </summary>
        public virtual unsafe Matrix ImageMatrix
        {
            [Register("getImageMatrix", "()Landroid/graphics/Matrix;", "GetGetImageMatrixHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getImageMatrix.()Landroid/graphics/Matrix;", this, null);
                // Only the local reference is taken over here. Whether the Matrix is shared with
                // the Java object or freshly made is up to the Java method.
                return Java.Lang.Object.GetObject<Matrix>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Marked obsolete like the property it reads. That way, reading IsZoomEnabled inside
        /// n_IsZoomEnabled does not raise an obsolete-member warning.
        /// </summary>
        [Obsolete]
        private static Delegate GetIsZoomEnabledHandler()
        {
            if (cb_isZoomEnabled == null)
                cb_isZoomEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsZoomEnabled));
            return cb_isZoomEnabled;
        }

        [Obsolete]
        private static bool n_IsZoomEnabled(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override's bool is returned directly as the Java boolean result.
            return attacher.IsZoomEnabled;
        }

        /// <summary>
        /// Deprecated. The Zoomable property calls a different Java method (isZoomable), so the two
        /// are not aliases at this level.
        /// </summary>
        [Obsolete("deprecated")]
        public virtual unsafe bool IsZoomEnabled
        {
            [Register("isZoomEnabled", "()Z", "GetIsZoomEnabledHandler")]
            get
            {
                // A boolean-returning call with no arguments, hence InvokeVirtualBooleanMethod and
                // a null argument pointer.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isZoomEnabled.()Z", this, null);
            }
        }

        /// <summary>
        /// Handler for subclasses that override the MaximumScale getter.
        /// </summary>
        private static Delegate GetGetMaximumScaleHandler()
        {
            if (cb_getMaximumScale == null)
                cb_getMaximumScale = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetMaximumScale));
            return cb_getMaximumScale;
        }

        private static float n_GetMaximumScale(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return attacher.MaximumScale;
        }

        /// <summary>
        /// The setter gets its own handler and cached delegate, because getter and setter are two
        /// separate Java methods that are registered independently.
        /// </summary>
        private static Delegate GetSetMaximumScale_FHandler()
        {
            if (cb_setMaximumScale_F == null)
                cb_setMaximumScale_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetMaximumScale_F));
            return cb_setMaximumScale_F;
        }

        /// <summary>
        /// The float arrives by value, so there is no reference to release. Assigning the property
        /// runs the subclass's setter override.
        /// </summary>
        private static void n_SetMaximumScale_F(IntPtr jnienv, IntPtr native__this, float maximumScale)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.MaximumScale = maximumScale;
        }

        /// <summary>
        /// A get/set pair over two Java methods. A subclass that overrides only one accessor has
        /// only that one routed to managed code, and the other still calls Java.
        /// </summary>
        public virtual unsafe float MaximumScale
        {
            [Register("getMaximumScale", "()F", "GetGetMaximumScaleHandler")]
            get
            {
                // Returns the Java float result as is; this wrapper does not check it against
                // MediumScale or MinimumScale.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getMaximumScale.()F", this, null);
            }
            [Register("setMaximumScale", "(F)V", "GetSetMaximumScale_FHandler")]
            set
            {
                // The float is copied into the argument slot, so the value sent is the one held at
                // the moment of the call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMaximumScale.(F)V", this, args);
            }
        }

        /// <summary>
        /// Handler for overrides of the MediumScale getter, built the same way as the maximum-scale
        /// one.
        /// </summary>
        private static Delegate GetGetMediumScaleHandler()
        {
            if (cb_getMediumScale == null)
                cb_getMediumScale = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetMediumScale));
            return cb_getMediumScale;
        }

        private static float n_GetMediumScale(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return attacher.MediumScale;
        }

        /// <summary>
        /// Handler for overrides of the MediumScale setter.
        /// </summary>
        private static Delegate GetSetMediumScale_FHandler()
        {
            if (cb_setMediumScale_F == null)
                cb_setMediumScale_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetMediumScale_F));
            return cb_setMediumScale_F;
        }

        /// <summary>
        /// mediumScale is already a C# float, so no conversion is needed before the setter override
        /// runs.
        /// </summary>
        private static void n_SetMediumScale_F(IntPtr jnienv, IntPtr native__this, float mediumScale)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.MediumScale = mediumScale;
        }

        /// <summary>
        /// This setter changes only the medium level; no ordering check against MinimumScale or
        /// MaximumScale happens on the managed side. SetScaleLevels sends all three levels in one
        /// call instead.
        /// </summary>
        public virtual unsafe float MediumScale
        {
            [Register("getMediumScale", "()F", "GetGetMediumScaleHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getMediumScale.()F", this, null);
            }
            [Register("setMediumScale", "(F)V", "GetSetMediumScale_FHandler")]
            set
            {
                // Example: setting 1.75f stores 1.75f in args[0], and setMediumScale receives
                // exactly that value.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMediumScale.(F)V", this, args);
            }
        }

        /// <summary>
        /// Handler for overrides of the MinimumScale getter.
        /// </summary>
        private static Delegate GetGetMinimumScaleHandler()
        {
            if (cb_getMinimumScale == null)
                cb_getMinimumScale = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetMinimumScale));
            return cb_getMinimumScale;
        }

        private static float n_GetMinimumScale(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return attacher.MinimumScale;
        }

        /// <summary>
        /// Handler for overrides of the MinimumScale setter.
        /// </summary>
        private static Delegate GetSetMinimumScale_FHandler()
        {
            if (cb_setMinimumScale_F == null)
                cb_setMinimumScale_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetMinimumScale_F));
            return cb_setMinimumScale_F;
        }

        private static void n_SetMinimumScale_F(IntPtr jnienv, IntPtr native__this, float minimumScale)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.MinimumScale = minimumScale;
        }

        /// <summary>
        /// Values pass to setMinimumScale unchanged; for example, 0.5f is sent as 0.5f, with no
        /// clamping or comparison in this wrapper.
        /// </summary>
        public virtual unsafe float MinimumScale
        {
            [Register("getMinimumScale", "()F", "GetGetMinimumScaleHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getMinimumScale.()F", this, null);
            }
            [Register("setMinimumScale", "(F)V", "GetSetMinimumScale_FHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMinimumScale.(F)V", this, args);
            }
        }

        /// <summary>
        /// Handler for overrides of the Scale getter.
        /// </summary>
        private static Delegate GetGetScaleHandler()
        {
            if (cb_getScale == null)
                cb_getScale = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetScale));
            return cb_getScale;
        }

        private static float n_GetScale(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return attacher.Scale;
        }

        /// <summary>
        /// Handler for the one-argument setScale only. The two-argument and four-argument forms
        /// have their own handlers further down.
        /// </summary>
        private static Delegate GetSetScale_FHandler()
        {
            if (cb_setScale_F == null)
                cb_setScale_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetScale_F));
            return cb_setScale_F;
        }

        private static void n_SetScale_F(IntPtr jnienv, IntPtr native__this, float scale)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.Scale = scale;
        }

        /// <summary>
        /// Maps to getScale and to setScale with descriptor (F)V. The SetScale methods below
        /// register the (FZ)V and (FFFZ)V forms separately, so overriding this setter does not
        /// intercept calls made through them.
        /// </summary>
        public virtual unsafe float Scale
        {
            [Register("getScale", "()F", "GetGetScaleHandler")]
            get
            {
                // Reads the current value from Java on every access; nothing is cached on the
                // managed side.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getScale.()F", this, null);
            }
            [Register("setScale", "(F)V", "GetSetScale_FHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setScale.(F)V", this, args);
            }
        }

        /// <summary>
        /// Handler for overrides of the ScaleType getter; it returns an object, so it uses the same
        /// delegate type as DisplayRect.
        /// </summary>
        private static Delegate GetGetScaleTypeHandler()
        {
            if (cb_getScaleType == null)
                cb_getScaleType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetScaleType));
            return cb_getScaleType;
        }

        private static IntPtr n_GetScaleType(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override's ScaleType object goes back to Java as a local reference, or as null
            // when the override returns null.
            return JNIEnv.ToLocalJniHandle(attacher.ScaleType);
        }

        private static Delegate GetSetScaleType_Landroid_widget_ImageView_ScaleType_Handler()
        {
            if (cb_setScaleType_Landroid_widget_ImageView_ScaleType_ == null)
                cb_setScaleType_Landroid_widget_ImageView_ScaleType_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetScaleType_Landroid_widget_ImageView_ScaleType_));
            return cb_setScaleType_Landroid_widget_ImageView_ScaleType_;
        }

        /// <summary>
        /// native_scaleType refers to a Java enum constant. GetObject with DoNotTransfer finds or
        /// creates its wrapper without taking ownership of the reference.
        /// </summary>
        private static void n_SetScaleType_Landroid_widget_ImageView_ScaleType_(IntPtr jnienv, IntPtr native__this, IntPtr native_scaleType)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var scaleType = Java.Lang.Object.GetObject<ImageView.ScaleType>(native_scaleType, JniHandleOwnership.DoNotTransfer);
            attacher.ScaleType = scaleType;
        }

        /// <summary>
        /// ImageView.ScaleType is a Java object wrapper rather than a C# enum, so null is a
        /// possible value in both directions.
        /// </summary>
        public virtual unsafe ImageView.ScaleType ScaleType
        {
            [Register("getScaleType", "()Landroid/widget/ImageView$ScaleType;", "GetGetScaleTypeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getScaleType.()Landroid/widget/ImageView$ScaleType;", this, null);
                // The returned enum constant is wrapped, and the local reference from the call is
                // handed to that wrapper.
                return Java.Lang.Object.GetObject<ImageView.ScaleType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setScaleType", "(Landroid/widget/ImageView$ScaleType;)V", "GetSetScaleType_Landroid_widget_ImageView_ScaleType_Handler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null value is sent to Java as a null reference.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setScaleType.(Landroid/widget/ImageView$ScaleType;)V", this, args);
                // Keeps the ScaleType wrapper alive until the Java call ends, because only its raw
                // handle was stored in args.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Handler for overrides of the Zoomable getter, which Java knows as isZoomable.
        /// </summary>
        private static Delegate GetIsZoomableHandler()
        {
            if (cb_isZoomable == null)
                cb_isZoomable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsZoomable));
            return cb_isZoomable;
        }

        private static bool n_IsZoomable(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return attacher.Zoomable;
        }

        /// <summary>
        /// Handler for overrides of the Zoomable setter.
        /// </summary>
        private static Delegate GetSetZoomable_ZHandler()
        {
            if (cb_setZoomable_Z == null)
                cb_setZoomable_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetZoomable_Z));
            return cb_setZoomable_Z;
        }

        private static void n_SetZoomable_Z(IntPtr jnienv, IntPtr native__this, bool zoomable)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.Zoomable = zoomable;
        }

        /// <summary>
        /// The property name drops the is prefix, but the getter is registered as isZoomable. That
        /// Register mapping, not the C# name, is what connects the property to Java.
        /// </summary>
        public virtual unsafe bool Zoomable
        {
            [Register("isZoomable", "()Z", "GetIsZoomableHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isZoomable.()Z", this, null);
            }
            [Register("setZoomable", "(Z)V", "GetSetZoomable_ZHandler")]
            set
            {
                // The bool is packed as a Java boolean argument.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setZoomable.(Z)V", this, args);
            }
        }

        /// <summary>
        /// The callback returns nothing and takes one object, hence the _JniMarshal_PPL_V delegate
        /// type.
        /// </summary>
        private static Delegate GetGetDisplayMatrix_Landroid_graphics_Matrix_Handler()
        {
            if (cb_getDisplayMatrix_Landroid_graphics_Matrix_ == null)
                cb_getDisplayMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetDisplayMatrix_Landroid_graphics_Matrix_));
            return cb_getDisplayMatrix_Landroid_graphics_Matrix_;
        }

        /// <summary>
        /// The Matrix comes from Java and is not owned by this wrapper. Since the method returns
        /// nothing, the only effect an override can pass back to Java is through this same Matrix
        /// object.
        /// </summary>
        private static void n_GetDisplayMatrix_Landroid_graphics_Matrix_(IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var matrix = Java.Lang.Object.GetObject<Matrix>(native_matrix, JniHandleOwnership.DoNotTransfer);
            attacher.GetDisplayMatrix(matrix);
        }

        /// <summary>
        /// Takes a caller-supplied Matrix instead of returning one; the wrapper passes the matrix's
        /// handle and itself returns nothing.
        /// </summary>
        [Register("getDisplayMatrix", "(Landroid/graphics/Matrix;)V", "GetGetDisplayMatrix_Landroid_graphics_Matrix_Handler")]
        public virtual unsafe void GetDisplayMatrix(Matrix matrix)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null matrix is sent as a null Java reference; the Java method decides how to
            // handle it.
            args[0] = new JniArgumentValue(matrix == null ? IntPtr.Zero : ((Java.Lang.Object)matrix).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getDisplayMatrix.(Landroid/graphics/Matrix;)V", this, args);
            // Keeps the Matrix wrapper alive for the duration of the call, because Java works with
            // the object behind the raw handle.
            GC.KeepAlive(matrix);
        }

        /// <summary>
        /// Same delegate type and lazy creation as the display-matrix handler, bound to
        /// n_GetSuppMatrix.
        /// </summary>
        private static Delegate GetGetSuppMatrix_Landroid_graphics_Matrix_Handler()
        {
            if (cb_getSuppMatrix_Landroid_graphics_Matrix_ == null)
                cb_getSuppMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetSuppMatrix_Landroid_graphics_Matrix_));
            return cb_getSuppMatrix_Landroid_graphics_Matrix_;
        }

        private static void n_GetSuppMatrix_Landroid_graphics_Matrix_(IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var matrix = Java.Lang.Object.GetObject<Matrix>(native_matrix, JniHandleOwnership.DoNotTransfer);
            attacher.GetSuppMatrix(matrix);
        }

        /// <summary>
        /// Same calling shape as GetDisplayMatrix, but sent to the Java method getSuppMatrix.
        /// </summary>
        [Register("getSuppMatrix", "(Landroid/graphics/Matrix;)V", "GetGetSuppMatrix_Landroid_graphics_Matrix_Handler")]
        public virtual unsafe void GetSuppMatrix(Matrix matrix)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(matrix == null ? IntPtr.Zero : ((Java.Lang.Object)matrix).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getSuppMatrix.(Landroid/graphics/Matrix;)V", this, args);
            GC.KeepAlive(matrix);
        }

        /// <summary>
        /// The callback takes one object and eight ints, which the _JniMarshal_PPLIIIIIIII_V
        /// delegate type has to match exactly, or registration fails.
        /// </summary>
        private static Delegate GetOnLayoutChange_Landroid_view_View_IIIIIIIIHandler()
        {
            if (cb_onLayoutChange_Landroid_view_View_IIIIIIII == null)
                cb_onLayoutChange_Landroid_view_View_IIIIIIII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIIIIII_V(n_OnLayoutChange_Landroid_view_View_IIIIIIII));
            return cb_onLayoutChange_Landroid_view_View_IIIIIIII;
        }

        /// <summary>
        /// Receives the view handle and eight ints. The ints are plain values and pass through
        /// unchanged.
        /// </summary>
        private static void n_OnLayoutChange_Landroid_view_View_IIIIIIII(IntPtr jnienv, IntPtr native__this, IntPtr native_v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
            attacher.OnLayoutChange(view, left, top, right, bottom, oldLeft, oldTop, oldRight, oldBottom);
        }

        /// <summary>
        /// Implements View.IOnLayoutChangeListener. Calling it from C# sends all nine arguments to
        /// Java onLayoutChange; a subclass override is reached from Java through the callback
        /// above.
        /// </summary>
        [Register("onLayoutChange", "(Landroid/view/View;IIIIIIII)V", "GetOnLayoutChange_Landroid_view_View_IIIIIIIIHandler")]
        public virtual unsafe void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            // Nine slots in descriptor order: the View first, then left, top, right, bottom, then
            // the four old values.
            JniArgumentValue* args = stackalloc JniArgumentValue[9];
            args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : ((Java.Lang.Object)v).Handle);
            // Example: a view resized from right 100 to right 200, with everything else 0, gives
            // args[3] = 200 and args[7] = 100. Swapping the new and old positions would invert the
            // change that the Java method sees.
            args[1] = new JniArgumentValue(left);
            args[2] = new JniArgumentValue(top);
            args[3] = new JniArgumentValue(right);
            args[4] = new JniArgumentValue(bottom);
            args[5] = new JniArgumentValue(oldLeft);
            args[6] = new JniArgumentValue(oldTop);
            args[7] = new JniArgumentValue(oldRight);
            args[8] = new JniArgumentValue(oldBottom);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onLayoutChange.(Landroid/view/View;IIIIIIII)V", this, args);
            // Only the View needs KeepAlive; the ints were copied by value.
            GC.KeepAlive(v);
        }

        /// <summary>
        /// The callback takes two objects and returns a boolean, matching the onTouch descriptor.
        /// </summary>
        private static Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
                cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_Z(n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_));
            return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// Both the view and the MotionEvent arrive as references borrowed from the Java caller.
        /// The bool returned by the override becomes the Java onTouch result.
        /// </summary>
        private static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_v, IntPtr native_ev)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<View>(native_v, JniHandleOwnership.DoNotTransfer);
            var motionEvent = Java.Lang.Object.GetObject<MotionEvent>(native_ev, JniHandleOwnership.DoNotTransfer);
            return attacher.OnTouch(view, motionEvent);
        }

        /// <summary>
        /// Part of View.IOnTouchListener. The return value is whatever Java onTouch reports, which
        /// Android treats as whether the touch was consumed.
        /// </summary>
        [Register("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnTouch(View v, MotionEvent ev)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : ((Java.Lang.Object)v).Handle);
            // A null event is passed as a null reference, just as a null view is in the slot
            // above.
            args[1] = new JniArgumentValue(ev == null ? IntPtr.Zero : ((Java.Lang.Object)ev).Handle);
            bool handled = _members.InstanceMethods.InvokeVirtualBooleanMethod("onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z", this, args);
            // Both wrappers are held until after the call, because only their handles were placed
            // in args. The result is stored first so it can be returned afterwards.
            GC.KeepAlive(v);
            GC.KeepAlive(ev);
            return handled;
        }

        /// <summary>
        /// Handler for overrides of SetAllowParentInterceptOnEdge.
        /// </summary>
        private static Delegate GetSetAllowParentInterceptOnEdge_ZHandler()
        {
            if (cb_setAllowParentInterceptOnEdge_Z == null)
                cb_setAllowParentInterceptOnEdge_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetAllowParentInterceptOnEdge_Z));
            return cb_setAllowParentInterceptOnEdge_Z;
        }

        private static void n_SetAllowParentInterceptOnEdge_Z(IntPtr jnienv, IntPtr native__this, bool allow)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetAllowParentInterceptOnEdge(allow);
        }

        /// <summary>
        /// Sends one boolean to Java. No copy of the setting is kept on the managed side.
        /// </summary>
        [Register("setAllowParentInterceptOnEdge", "(Z)V", "GetSetAllowParentInterceptOnEdge_ZHandler")]
        public virtual unsafe void SetAllowParentInterceptOnEdge(bool allow)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(allow);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setAllowParentInterceptOnEdge.(Z)V", this, args);
        }

        /// <summary>
        /// Handler for overrides of SetBaseRotation.
        /// </summary>
        private static Delegate GetSetBaseRotation_FHandler()
        {
            if (cb_setBaseRotation_F == null)
                cb_setBaseRotation_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetBaseRotation_F));
            return cb_setBaseRotation_F;
        }

        private static void n_SetBaseRotation_F(IntPtr jnienv, IntPtr native__this, float degrees)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetBaseRotation(degrees);
        }

        /// <summary>
        /// The degrees value is forwarded as given; this wrapper does no normalising into a 0–360
        /// range, so 450f is sent as 450f.
        /// </summary>
        [Register("setBaseRotation", "(F)V", "GetSetBaseRotation_FHandler")]
        public virtual unsafe void SetBaseRotation(float degrees)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(degrees);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setBaseRotation.(F)V", this, args);
        }

        /// <summary>
        /// Uses a boolean-returning delegate type, unlike the void matrix methods above, because
        /// setDisplayMatrix returns a result.
        /// </summary>
        private static Delegate GetSetDisplayMatrix_Landroid_graphics_Matrix_Handler()
        {
            if (cb_setDisplayMatrix_Landroid_graphics_Matrix_ == null)
                cb_setDisplayMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_SetDisplayMatrix_Landroid_graphics_Matrix_));
            return cb_setDisplayMatrix_Landroid_graphics_Matrix_;
        }

        /// <summary>
        /// The override's bool goes back to Java as the return value of setDisplayMatrix.
        /// </summary>
        private static bool n_SetDisplayMatrix_Landroid_graphics_Matrix_(IntPtr jnienv, IntPtr native__this, IntPtr native_finalMatrix)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var finalMatrix = Java.Lang.Object.GetObject<Matrix>(native_finalMatrix, JniHandleOwnership.DoNotTransfer);
            return attacher.SetDisplayMatrix(finalMatrix);
        }

        /// <summary>
        /// Returns the boolean from Java setDisplayMatrix. A null matrix is sent as a null
        /// reference, and the Java method decides what that means.
        /// </summary>
        [Register("setDisplayMatrix", "(Landroid/graphics/Matrix;)Z", "GetSetDisplayMatrix_Landroid_graphics_Matrix_Handler")]
        public virtual unsafe bool SetDisplayMatrix(Matrix finalMatrix)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(finalMatrix == null ? IntPtr.Zero : ((Java.Lang.Object)finalMatrix).Handle);
            // The result is stored before KeepAlive, so the matrix wrapper stays alive through the
            // whole call and the value can still be returned.
            bool applied = _members.InstanceMethods.InvokeVirtualBooleanMethod("setDisplayMatrix.(Landroid/graphics/Matrix;)Z", this, args);
            GC.KeepAlive(finalMatrix);
            return applied;
        }

        /// <summary>
        /// Handler for overrides of SetOnClickListener.
        /// </summary>
        private static Delegate GetSetOnClickListener_Landroid_view_View_OnClickListener_Handler()
        {
            if (cb_setOnClickListener_Landroid_view_View_OnClickListener_ == null)
                cb_setOnClickListener_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnClickListener_Landroid_view_View_OnClickListener_));
            return cb_setOnClickListener_Landroid_view_View_OnClickListener_;
        }

        /// <summary>
        /// native_listener may be a Java object that has no managed peer; in that case GetObject
        /// makes an interface wrapper for it.
        /// </summary>
        private static void n_SetOnClickListener_Landroid_view_View_OnClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<View.IOnClickListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnClickListener(listener);
        }

        /// <summary>
        /// No event wrapper exists for this listener in this class, so callers pass the listener
        /// object directly. It must derive from Java.Lang.Object, because the cast below throws
        /// InvalidCastException otherwise.
        /// </summary>
        [Register("setOnClickListener", "(Landroid/view/View$OnClickListener;)V", "GetSetOnClickListener_Landroid_view_View_OnClickListener_Handler")]
        public virtual unsafe void SetOnClickListener(View.IOnClickListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The explicit cast to Java.Lang.Object is how an interface-typed listener yields its
            // JNI handle. A class that implements the interface without deriving from
            // Java.Lang.Object fails at this point.
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnClickListener.(Landroid/view/View$OnClickListener;)V", this, args);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Handler for overrides of SetOnDoubleTapListener.
        /// </summary>
        private static Delegate GetSetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_Handler()
        {
            if (cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_ == null)
                cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_));
            return cb_setOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_;
        }

        /// <summary>
        /// The incoming listener is wrapped as Android's GestureDetector.IOnDoubleTapListener
        /// before the override runs.
        /// </summary>
        private static void n_SetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_newOnDoubleTapListener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<GestureDetector.IOnDoubleTapListener>(native_newOnDoubleTapListener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnDoubleTapListener(listener);
        }

        /// <summary>
        /// Takes Android's GestureDetector.IOnDoubleTapListener directly. The same Java.Lang.Object
        /// requirement as in SetOnClickListener applies to the argument.
        /// </summary>
        [Register("setOnDoubleTapListener", "(Landroid/view/GestureDetector$OnDoubleTapListener;)V", "GetSetOnDoubleTapListener_Landroid_view_GestureDetector_OnDoubleTapListener_Handler")]
        public virtual unsafe void SetOnDoubleTapListener(GestureDetector.IOnDoubleTapListener newOnDoubleTapListener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(newOnDoubleTapListener == null ? IntPtr.Zero : ((Java.Lang.Object)newOnDoubleTapListener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnDoubleTapListener.(Landroid/view/GestureDetector$OnDoubleTapListener;)V", this, args);
            GC.KeepAlive(newOnDoubleTapListener);
        }

        /// <summary>
        /// Handler for overrides of SetOnLongClickListener.
        /// </summary>
        private static Delegate GetSetOnLongClickListener_Landroid_view_View_OnLongClickListener_Handler()
        {
            if (cb_setOnLongClickListener_Landroid_view_View_OnLongClickListener_ == null)
                cb_setOnLongClickListener_Landroid_view_View_OnLongClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnLongClickListener_Landroid_view_View_OnLongClickListener_));
            return cb_setOnLongClickListener_Landroid_view_View_OnLongClickListener_;
        }

        private static void n_SetOnLongClickListener_Landroid_view_View_OnLongClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<View.IOnLongClickListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnLongClickListener(listener);
        }

        /// <summary>
        /// Like SetOnClickListener: no event wrapper, and a null argument clears nothing on the
        /// managed side; it is only sent to Java as null.
        /// </summary>
        [Register("setOnLongClickListener", "(Landroid/view/View$OnLongClickListener;)V", "GetSetOnLongClickListener_Landroid_view_View_OnLongClickListener_Handler")]
        public virtual unsafe void SetOnLongClickListener(View.IOnLongClickListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnLongClickListener.(Landroid/view/View$OnLongClickListener;)V", this, args);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Handler for overrides of SetOnMatrixChangeListener. Note that the MatrixChange event
        /// calls the virtual method, so an override also sees registrations made by that event.
        /// </summary>
        private static Delegate GetSetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_Handler()
        {
            if (cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_ == null)
                cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_));
            return cb_setOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_;
        }

        /// <summary>
        /// The listener is wrapped as IOnMatrixChangedListener; if it is one of this class's own
        /// implementors, GetObject returns that existing peer.
        /// </summary>
        private static void n_SetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnMatrixChangedListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnMatrixChangeListener(listener);
        }

        /// <summary>
        /// This is also the Java slot that the MatrixChange event uses. Calling this directly
        /// replaces the event's implementor on the Java side. Removing the last MatrixChange
        /// handler later calls this with null, which clears whatever listener is set at that time.
        /// </summary>
        [Register("setOnMatrixChangeListener", "(Lcom/github/dalsalia/photoview/OnMatrixChangedListener;)V", "GetSetOnMatrixChangeListener_Lcom_github_dalsalia_photoview_OnMatrixChangedListener_Handler")]
        public virtual unsafe void SetOnMatrixChangeListener(IOnMatrixChangedListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnMatrixChangeListener.(Lcom/github/dalsalia/photoview/OnMatrixChangedListener;)V", this, args);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Handler for overrides of SetOnOutsidePhotoTapListener.
        /// </summary>
        private static Delegate GetSetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_Handler()
        {
            if (cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_ == null)
                cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_));
            return cb_setOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_;
        }

        private static void n_SetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_mOutsidePhotoTapListener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnOutsidePhotoTapListener>(native_mOutsidePhotoTapListener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnOutsidePhotoTapListener(listener);
        }

        /// <summary>
        /// Shares its Java slot with the OutsidePhotoTap event: a direct call and the event
        /// overwrite each other's listener.
        /// </summary>
        [Register("setOnOutsidePhotoTapListener", "(Lcom/github/dalsalia/photoview/OnOutsidePhotoTapListener;)V", "GetSetOnOutsidePhotoTapListener_Lcom_github_dalsalia_photoview_OnOutsidePhotoTapListener_Handler")]
        public virtual unsafe void SetOnOutsidePhotoTapListener(IOnOutsidePhotoTapListener mOutsidePhotoTapListener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(mOutsidePhotoTapListener == null ? IntPtr.Zero : ((Java.Lang.Object)mOutsidePhotoTapListener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnOutsidePhotoTapListener.(Lcom/github/dalsalia/photoview/OnOutsidePhotoTapListener;)V", this, args);
            GC.KeepAlive(mOutsidePhotoTapListener);
        }

        /// <summary>
        /// Handler for overrides of SetOnPhotoTapListener.
        /// </summary>
        private static Delegate GetSetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_Handler()
        {
            if (cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_ == null)
                cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_));
            return cb_setOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_;
        }

        private static void n_SetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnPhotoTapListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnPhotoTapListener(listener);
        }

        /// <summary>
        /// The PhotoTap event registers its implementor through this method and clears it with
        /// null, so the same rules as for SetOnMatrixChangeListener apply.
        /// </summary>
        [Register("setOnPhotoTapListener", "(Lcom/github/dalsalia/photoview/OnPhotoTapListener;)V", "GetSetOnPhotoTapListener_Lcom_github_dalsalia_photoview_OnPhotoTapListener_Handler")]
        public virtual unsafe void SetOnPhotoTapListener(IOnPhotoTapListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnPhotoTapListener.(Lcom/github/dalsalia/photoview/OnPhotoTapListener;)V", this, args);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Handler for overrides of SetOnScaleChangeListener.
        /// </summary>
        private static Delegate GetSetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_Handler()
        {
            if (cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_ == null)
                cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_));
            return cb_setOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_;
        }

        private static void n_SetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_onScaleChangeListener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnScaleChangedListener>(native_onScaleChangeListener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnScaleChangeListener(listener);
        }

        /// <summary>
        /// Shares its Java slot with the ScaleChange event; the last call, from either side,
        /// decides which listener Java holds.
        /// </summary>
        [Register("setOnScaleChangeListener", "(Lcom/github/dalsalia/photoview/OnScaleChangedListener;)V", "GetSetOnScaleChangeListener_Lcom_github_dalsalia_photoview_OnScaleChangedListener_Handler")]
        public virtual unsafe void SetOnScaleChangeListener(IOnScaleChangedListener onScaleChangeListener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(onScaleChangeListener == null ? IntPtr.Zero : ((Java.Lang.Object)onScaleChangeListener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnScaleChangeListener.(Lcom/github/dalsalia/photoview/OnScaleChangedListener;)V", this, args);
            GC.KeepAlive(onScaleChangeListener);
        }

        /// <summary>
        /// Handler for overrides of SetOnSingleFlingListener.
        /// </summary>
        private static Delegate GetSetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_Handler()
        {
            if (cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_ == null)
                cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_));
            return cb_setOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_;
        }

        private static void n_SetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_onSingleFlingListener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnSingleFlingListener>(native_onSingleFlingListener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnSingleFlingListener(listener);
        }

        /// <summary>
        /// Shares its Java slot with the SingleFling event, which calls this both to install its
        /// implementor and, with null, to remove it.
        /// </summary>
        [Register("setOnSingleFlingListener", "(Lcom/github/dalsalia/photoview/OnSingleFlingListener;)V", "GetSetOnSingleFlingListener_Lcom_github_dalsalia_photoview_OnSingleFlingListener_Handler")]
        public virtual unsafe void SetOnSingleFlingListener(IOnSingleFlingListener onSingleFlingListener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(onSingleFlingListener == null ? IntPtr.Zero : ((Java.Lang.Object)onSingleFlingListener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnSingleFlingListener.(Lcom/github/dalsalia/photoview/OnSingleFlingListener;)V", this, args);
            GC.KeepAlive(onSingleFlingListener);
        }

        /// <summary>
        /// Handler for overrides of SetOnViewDragListener.
        /// </summary>
        private static Delegate GetSetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_Handler()
        {
            if (cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_ == null)
                cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_));
            return cb_setOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_;
        }

        private static void n_SetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnViewDragListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnViewDragListener(listener);
        }

        /// <summary>
        /// Shares its Java slot with the ViewDrag event, as the other photo-view listener setters
        /// do with theirs.
        /// </summary>
        [Register("setOnViewDragListener", "(Lcom/github/dalsalia/photoview/OnViewDragListener;)V", "GetSetOnViewDragListener_Lcom_github_dalsalia_photoview_OnViewDragListener_Handler")]
        public virtual unsafe void SetOnViewDragListener(IOnViewDragListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnViewDragListener.(Lcom/github/dalsalia/photoview/OnViewDragListener;)V", this, args);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Handler for overrides of SetOnViewTapListener.
        /// </summary>
        private static Delegate GetSetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_Handler()
        {
            if (cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_ == null)
                cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_));
            return cb_setOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_;
        }

        private static void n_SetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IOnViewTapListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            attacher.SetOnViewTapListener(listener);
        }

        /// <summary>
        /// Shares its Java slot with the ViewTap event; passing null here also removes the event's
        /// implementor from Java, while its weak field still refers to it.
        /// </summary>
        [Register("setOnViewTapListener", "(Lcom/github/dalsalia/photoview/OnViewTapListener;)V", "GetSetOnViewTapListener_Lcom_github_dalsalia_photoview_OnViewTapListener_Handler")]
        public virtual unsafe void SetOnViewTapListener(IOnViewTapListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnViewTapListener.(Lcom/github/dalsalia/photoview/OnViewTapListener;)V", this, args);
            GC.KeepAlive(listener);
        }

        /// <summary>
        /// Handler for overrides of SetRotationBy.
        /// </summary>
        private static Delegate GetSetRotationBy_FHandler()
        {
            if (cb_setRotationBy_F == null)
                cb_setRotationBy_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetRotationBy_F));
            return cb_setRotationBy_F;
        }

        private static void n_SetRotationBy_F(IntPtr jnienv, IntPtr native__this, float degrees)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetRotationBy(degrees);
        }

        /// <summary>
        /// Sends degrees to Java setRotationBy as given. This is a separate Java method from
        /// setRotationTo, with its own handler, so overriding one does not affect the other.
        /// </summary>
        [Register("setRotationBy", "(F)V", "GetSetRotationBy_FHandler")]
        public virtual unsafe void SetRotationBy(float degrees)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(degrees);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setRotationBy.(F)V", this, args);
        }

        /// <summary>
        /// Handler for overrides of SetRotationTo.
        /// </summary>
        private static Delegate GetSetRotationTo_FHandler()
        {
            if (cb_setRotationTo_F == null)
                cb_setRotationTo_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetRotationTo_F));
            return cb_setRotationTo_F;
        }

        private static void n_SetRotationTo_F(IntPtr jnienv, IntPtr native__this, float degrees)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetRotationTo(degrees);
        }

        /// <summary>
        /// Forwards degrees unchanged to Java setRotationTo, with no range adjustment in this
        /// wrapper.
        /// </summary>
        [Register("setRotationTo", "(F)V", "GetSetRotationTo_FHandler")]
        public virtual unsafe void SetRotationTo(float degrees)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(degrees);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setRotationTo.(F)V", this, args);
        }

        /// <summary>
        /// Handler for the two-argument setScale. Its cached delegate is kept apart from the one
        /// for the Scale property setter because the descriptors differ.
        /// </summary>
        private static Delegate GetSetScale_FZHandler()
        {
            if (cb_setScale_FZ == null)
                cb_setScale_FZ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPFZ_V(n_SetScale_FZ));
            return cb_setScale_FZ;
        }

        private static void n_SetScale_FZ(IntPtr jnienv, IntPtr native__this, float scale, bool animate)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetScale(scale, animate);
        }

        /// <summary>
        /// The scale goes in slot 0 and the animate flag in slot 1. For example, SetScale(2f, true)
        /// sends 2f and true to setScale with descriptor (FZ)V.
        /// </summary>
        [Register("setScale", "(FZ)V", "GetSetScale_FZHandler")]
        public virtual unsafe void SetScale(float scale, bool animate)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(scale);
            args[1] = new JniArgumentValue(animate);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setScale.(FZ)V", this, args);
        }

        /// <summary>
        /// Handler for the four-argument setScale, whose float, float, float, boolean layout the
        /// _JniMarshal_PPFFFZ_V delegate type has to match.
        /// </summary>
        private static Delegate GetSetScale_FFFZHandler()
        {
            if (cb_setScale_FFFZ == null)
                cb_setScale_FFFZ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPFFFZ_V(n_SetScale_FFFZ));
            return cb_setScale_FFFZ;
        }

        private static void n_SetScale_FFFZ(IntPtr jnienv, IntPtr native__this, float scale, float focalX, float focalY, bool animate)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetScale(scale, focalX, focalY, animate);
        }

        /// <summary>
        /// Four slots in signature order: scale, focalX, focalY, animate. For example, SetScale(3f,
        /// 540f, 960f, false) fills args[0] to args[3] with exactly those values.
        /// </summary>
        [Register("setScale", "(FFFZ)V", "GetSetScale_FFFZHandler")]
        public virtual unsafe void SetScale(float scale, float focalX, float focalY, bool animate)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(scale);
            args[1] = new JniArgumentValue(focalX);
            args[2] = new JniArgumentValue(focalY);
            args[3] = new JniArgumentValue(animate);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setScale.(FFFZ)V", this, args);
        }

        /// <summary>
        /// Handler for overrides of SetScaleLevels.
        /// </summary>
        private static Delegate GetSetScaleLevels_FFFHandler()
        {
            if (cb_setScaleLevels_FFF == null)
                cb_setScaleLevels_FFF = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPFFF_V(n_SetScaleLevels_FFF));
            return cb_setScaleLevels_FFF;
        }

        private static void n_SetScaleLevels_FFF(IntPtr jnienv, IntPtr native__this, float minimumScale, float mediumScale, float maximumScale)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetScaleLevels(minimumScale, mediumScale, maximumScale);
        }

        /// <summary>
        /// Sets all three levels in one Java call. Argument order matters: SetScaleLevels(1f,
        /// 1.75f, 3f) sends 1f as the minimum, 1.75f as the medium and 3f as the maximum, and no
        /// check here rejects misordered values.
        /// </summary>
        [Register("setScaleLevels", "(FFF)V", "GetSetScaleLevels_FFFHandler")]
        public virtual unsafe void SetScaleLevels(float minimumScale, float mediumScale, float maximumScale)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(minimumScale);
            args[1] = new JniArgumentValue(mediumScale);
            args[2] = new JniArgumentValue(maximumScale);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setScaleLevels.(FFF)V", this, args);
        }

        /// <summary>
        /// Handler for overrides of SetZoomInterpolator.
        /// </summary>
        private static Delegate GetSetZoomInterpolator_Landroid_view_animation_Interpolator_Handler()
        {
            if (cb_setZoomInterpolator_Landroid_view_animation_Interpolator_ == null)
                cb_setZoomInterpolator_Landroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetZoomInterpolator_Landroid_view_animation_Interpolator_));
            return cb_setZoomInterpolator_Landroid_view_animation_Interpolator_;
        }

        /// <summary>
        /// The interpolator arrives as a borrowed reference and is wrapped as Android's
        /// IInterpolator.
        /// </summary>
        private static void n_SetZoomInterpolator_Landroid_view_animation_Interpolator_(IntPtr jnienv, IntPtr native__this, IntPtr native_interpolator)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var interpolator = Java.Lang.Object.GetObject<Android.Views.Animations.IInterpolator>(native_interpolator, JniHandleOwnership.DoNotTransfer);
            attacher.SetZoomInterpolator(interpolator);
        }

        /// <summary>
        /// Takes Android's IInterpolator. The argument must derive from Java.Lang.Object for the
        /// cast below, and null is sent as a null reference.
        /// </summary>
        [Register("setZoomInterpolator", "(Landroid/view/animation/Interpolator;)V", "GetSetZoomInterpolator_Landroid_view_animation_Interpolator_Handler")]
        public virtual unsafe void SetZoomInterpolator(Android.Views.Animations.IInterpolator interpolator)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(interpolator == null ? IntPtr.Zero : ((Java.Lang.Object)interpolator).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setZoomInterpolator.(Landroid/view/animation/Interpolator;)V", this, args);
            GC.KeepAlive(interpolator);
        }

        /// <summary>
        /// Handler for overrides of SetZoomTransitionDuration.
        /// </summary>
        private static Delegate GetSetZoomTransitionDuration_IHandler()
        {
            if (cb_setZoomTransitionDuration_I == null)
                cb_setZoomTransitionDuration_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetZoomTransitionDuration_I));
            return cb_setZoomTransitionDuration_I;
        }

        private static void n_SetZoomTransitionDuration_I(IntPtr jnienv, IntPtr native__this, int milliseconds)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.SetZoomTransitionDuration(milliseconds);
        }

        /// <summary>
        /// The duration is a plain int, so 300 is sent to Java as 300 with no conversion, and no
        /// check is made here for zero or negative values.
        /// </summary>
        [Register("setZoomTransitionDuration", "(I)V", "GetSetZoomTransitionDuration_IHandler")]
        public virtual unsafe void SetZoomTransitionDuration(int milliseconds)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(milliseconds);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setZoomTransitionDuration.(I)V", this, args);
        }

        /// <summary>
        /// Handler for overrides of Update, the only callback here with neither arguments nor a
        /// result.
        /// </summary>
        private static Delegate GetUpdateHandler()
        {
            if (cb_update == null)
                cb_update = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Update));
            return cb_update;
        }

        private static void n_Update(IntPtr jnienv, IntPtr native__this)
        {
            var attacher = Java.Lang.Object.GetObject<PhotoViewAttacher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            attacher.Update();
        }

        /// <summary>
        /// Takes and returns nothing, so the argument pointer is null. Any effect happens entirely
        /// in Java or in a managed override.
        /// </summary>
        [Register("update", "()V", "GetUpdateHandler")]
        public virtual unsafe void Update()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("update.()V", this, null);
        }

        /// <summary>
        /// Wraps setOnMatrixChangeListener as a .NET event. The first handler added creates one
        /// implementor and registers it with Java; later handlers join that same implementor's
        /// Handler delegate; removing the last one unregisters it.
        /// </summary>
        public event EventHandler<MatrixChangedEventArgs> MatrixChange
        {
            add
            {
                // AddEventHandler reuses the implementor held by the weak field while it is still
                // alive. Otherwise it calls the factory, passes the new implementor to
                // SetOnMatrixChangeListener and stores it in the field, and then runs the lambda
                // that adds value. Two handlers added in a row therefore cause one factory call
                // and one Java registration.
                Java.Interop.EventHelper.AddEventHandler<IOnMatrixChangedListener, IOnMatrixChangedListenerImplementor>(
                    ref weak_implementor_SetOnMatrixChangeListener,
                    __CreateIOnMatrixChangedListenerImplementor,
                    SetOnMatrixChangeListener,
                    __h => __h.Handler += value
                );
            }
            remove
            {
                // RemoveEventHandler first removes value from the implementor. Only when __IsEmpty
                // reports no handlers left does it call SetOnMatrixChangeListener(null) and drop
                // the weak field, so removing one of two handlers leaves the Java listener in
                // place.
                Java.Interop.EventHelper.RemoveEventHandler<IOnMatrixChangedListener, IOnMatrixChangedListenerImplementor>(
                    ref weak_implementor_SetOnMatrixChangeListener,
                    implementor => IOnMatrixChangedListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnMatrixChangeListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory passed to AddEventHandler; each new implementor is given this attacher.
        /// </summary>
        private IOnMatrixChangedListenerImplementor __CreateIOnMatrixChangedListenerImplementor()
        {
            return new IOnMatrixChangedListenerImplementor(this);
        }

        /// <summary>
        /// Same add and remove scheme as MatrixChange, bound to setOnOutsidePhotoTapListener and
        /// its own weak field, so each event manages its listener independently.
        /// </summary>
        public event EventHandler<OutsidePhotoTapEventArgs> OutsidePhotoTap
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnOutsidePhotoTapListener, IOnOutsidePhotoTapListenerImplementor>(
                    ref weak_implementor_SetOnOutsidePhotoTapListener,
                    __CreateIOnOutsidePhotoTapListenerImplementor,
                    SetOnOutsidePhotoTapListener,
                    __h => __h.Handler += value);
            }
            remove
            {
                // Once the last handler is gone, the Java slot is set to null even if something
                // else was registered there directly in the meantime.
                Java.Interop.EventHelper.RemoveEventHandler<IOnOutsidePhotoTapListener, IOnOutsidePhotoTapListenerImplementor>(
                    ref weak_implementor_SetOnOutsidePhotoTapListener,
                    implementor => IOnOutsidePhotoTapListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnOutsidePhotoTapListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory for the OutsidePhotoTap implementor; it runs only when no live implementor is
        /// held.
        /// </summary>
        private IOnOutsidePhotoTapListenerImplementor __CreateIOnOutsidePhotoTapListenerImplementor()
        {
            return new IOnOutsidePhotoTapListenerImplementor(this);
        }

        /// <summary>
        /// Example flow: PhotoTap += a, then PhotoTap += b, then PhotoTap -= a keeps the Java
        /// listener; a final PhotoTap -= b calls SetOnPhotoTapListener(null).
        /// </summary>
        public event EventHandler<PhotoTapEventArgs> PhotoTap
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnPhotoTapListener, IOnPhotoTapListenerImplementor>(
                    ref weak_implementor_SetOnPhotoTapListener,
                    __CreateIOnPhotoTapListenerImplementor,
                    SetOnPhotoTapListener,
                    __h => __h.Handler += value
                );
            }
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnPhotoTapListener, IOnPhotoTapListenerImplementor>(
                    ref weak_implementor_SetOnPhotoTapListener,
                    implementor => IOnPhotoTapListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnPhotoTapListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory for the PhotoTap implementor, called at most once per registration cycle.
        /// </summary>
        private IOnPhotoTapListenerImplementor __CreateIOnPhotoTapListenerImplementor()
        {
            return new IOnPhotoTapListenerImplementor(this);
        }

        /// <summary>
        /// Keep this event and direct SetOnScaleChangeListener calls apart. A direct call replaces
        /// the Java listener while the weak field still points at the old implementor, and a later
        /// += adds to that implementor without registering it again.
        /// </summary>
        public event EventHandler<ScaleChangedEventArgs> ScaleChange
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnScaleChangedListener, IOnScaleChangedListenerImplementor>(
                    ref weak_implementor_SetOnScaleChangeListener,
                    __CreateIOnScaleChangedListenerImplementor,
                    SetOnScaleChangeListener,
                    __h => __h.Handler += value
                );
            }
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnScaleChangedListener, IOnScaleChangedListenerImplementor>(
                    ref weak_implementor_SetOnScaleChangeListener,
                    implementor => IOnScaleChangedListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnScaleChangeListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory for the ScaleChange implementor.
        /// </summary>
        private IOnScaleChangedListenerImplementor __CreateIOnScaleChangedListenerImplementor()
        {
            return new IOnScaleChangedListenerImplementor(this);
        }

        /// <summary>
        /// Same scheme as the other events, driving setOnSingleFlingListener through
        /// weak_implementor_SetOnSingleFlingListener.
        /// </summary>
        public event EventHandler<SingleFlingEventArgs> SingleFling
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnSingleFlingListener, IOnSingleFlingListenerImplementor>(
                    ref weak_implementor_SetOnSingleFlingListener,
                    __CreateIOnSingleFlingListenerImplementor,
                    SetOnSingleFlingListener,
                    __h => __h.Handler += value
                );
            }
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnSingleFlingListener, IOnSingleFlingListenerImplementor>(
                    ref weak_implementor_SetOnSingleFlingListener,
                    implementor => IOnSingleFlingListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnSingleFlingListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory for the SingleFling implementor.
        /// </summary>
        private IOnSingleFlingListenerImplementor __CreateIOnSingleFlingListenerImplementor()
        {
            return new IOnSingleFlingListenerImplementor(this);
        }

        /// <summary>
        /// Same scheme again, driving setOnViewDragListener. Removing a handler that was never
        /// added leaves the listener registered as long as others remain.
        /// </summary>
        public event EventHandler<ViewDragEventArgs> ViewDrag
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnViewDragListener, IOnViewDragListenerImplementor>(
                    ref weak_implementor_SetOnViewDragListener,
                    __CreateIOnViewDragListenerImplementor,
                    SetOnViewDragListener,
                    __h => __h.Handler += value
                );
            }
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnViewDragListener, IOnViewDragListenerImplementor>(
                    ref weak_implementor_SetOnViewDragListener,
                    implementor => IOnViewDragListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnViewDragListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory for the ViewDrag implementor.
        /// </summary>
        private IOnViewDragListenerImplementor __CreateIOnViewDragListenerImplementor()
        {
            return new IOnViewDragListenerImplementor(this);
        }

        /// <summary>
        /// The last of the seven events; it drives setOnViewTapListener through
        /// weak_implementor_SetOnViewTapListener with the same add and remove rules.
        /// </summary>
        public event EventHandler<ViewTapEventArgs> ViewTap
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnViewTapListener, IOnViewTapListenerImplementor>(
                    ref weak_implementor_SetOnViewTapListener,
                    __CreateIOnViewTapListenerImplementor,
                    SetOnViewTapListener,
                    __h => __h.Handler += value
                );
            }
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnViewTapListener, IOnViewTapListenerImplementor>(
                    ref weak_implementor_SetOnViewTapListener,
                    implementor => IOnViewTapListenerImplementor.__IsEmpty(implementor),
                    __v => SetOnViewTapListener(null),
                    __h => __h.Handler -= value
                );
            }
        }

        /// <summary>
        /// Factory for the ViewTap implementor; like the others, it passes this attacher to the new
        /// object.
        /// </summary>
        private IOnViewTapListenerImplementor __CreateIOnViewTapListenerImplementor()
        {
            return new IOnViewTapListenerImplementor(this);
        }
    }
}
