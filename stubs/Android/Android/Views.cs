// Stand-in of Android.Views: an in-memory view tree with ids, visibility, tags, click and focus
// events, and the inflater that builds it from the app's layout files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int itemId)
        {
            ItemId = itemId;
        }

        public int ItemId { get; }
    }

    [Android.Runtime.Register("android/view/View")]
    public partial class View : Java.Lang.Object
    {
        private readonly Dictionary<int, Java.Lang.Object> tags = new Dictionary<int, Java.Lang.Object>();

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public string TransitionName { get; set; }
        public bool HasFocus { get; private set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Here this is the height alone and ignores the view's top, unlike Android, where Bottom
        /// is the bottom edge's position in the parent.
        /// </summary>
        public int Bottom => Height;

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public Java.Lang.Object GetTag(int key) => tags.TryGetValue(key, out var tag) ? tag : null;

        public void SetTag(int key, Java.Lang.Object tag) => tags[key] = tag;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public bool RequestFocus()
        {
            // This always returns true and focuses any view, even one that cannot take focus. Only
            // the view itself gets HasFocus, so its ancestors are set to false. In Android,
            // requestFocus returns false for a view that cannot take focus, and HasFocus is also
            // true on the ancestors of the focused view.
            foreach (var view in Context is Android.App.Activity a ? a.DecorView.Descendants() : Enumerable.Empty<View>())
                view.SetFocus(view == this);
            return true;
        }

        private void SetFocus(bool focus)
        {
            if (HasFocus == focus)
                return;
            HasFocus = focus;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(focus));
        }

        public void BringToFront()
        {
            var parent = Parent;
            parent?.RemoveView(this);
            parent?.AddView(this);
        }

        public void SetBackgroundResource(int resid) => Background = new Drawable(ResourceTable.Name(resid));

        public virtual View FindViewById(int id) => Id == id ? this : null;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>
        /// This view and every view below it, in tree order.
        /// </summary>
        public virtual IEnumerable<View> Descendants()
        {
            yield return this;
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    [Android.Runtime.Register("android/view/ViewGroup")]
    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public virtual void AddView(View child)
        {
            child.Parent?.RemoveView(child);
            children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children.ToList())
                RemoveView(child);
        }

        public override View FindViewById(int id) => Descendants().FirstOrDefault(v => v.Id == id);

        public override IEnumerable<View> Descendants() => new[] { (View)this }.Concat(children.ToList().SelectMany(c => c.Descendants()));

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            /// <summary>
            /// The margins are dropped in this stub; Android stores them on the layout params.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom)
            {
            }
        }
    }

    /// <summary>
    /// Builds views from Resources/layout/NAME.xml: a short tag is an android.widget or
    /// android.view class, a Java name is found by the [Register] of the stand-in classes, and the
    /// app's own views by their C# full name.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        private readonly Context context;

        public LayoutInflater(Context context)
        {
            this.context = context;
        }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(ResourceTable.Layout(resource));
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Create(XElement element)
        {
            // Only the id, text, hint, checked and visibility attributes are read, and no
            // LayoutParameters are made from layout_width or layout_height, unlike Android's
            // inflater, which builds each child's layout params from them.
            var view = (View)Activator.CreateInstance(FindType(element.Name.LocalName), context, new AttributeSet());
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = ResourceTable.Id(id);
            if (view is Android.Widget.TextView text)
            {
                text.Text = ResourceTable.Text((string)element.Attribute(android + "text")) ?? text.Text;
                text.Hint = ResourceTable.Text((string)element.Attribute(android + "hint"));
            }
            if ((string)element.Attribute(android + "checked") == "true" && view is Android.Widget.CompoundButton button)
                button.Checked = true;
            view.Visibility = (string)element.Attribute(android + "visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }

        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        private static Type FindType(string tag)
        {
            lock (types)
            {
                if (!types.TryGetValue(tag, out var type))
                {
                    var all = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).Where(t => typeof(View).IsAssignableFrom(t)).ToList();
                    var java = tag.Contains('.') ? tag.Replace('.', '/') : null;
                    type = all.FirstOrDefault(t => t.FullName == tag)
                        ?? all.FirstOrDefault(t => java != null && t.GetCustomAttributes(typeof(Android.Runtime.RegisterAttribute), false).Cast<Android.Runtime.RegisterAttribute>().Any(r => r.Name == java))
                        ?? all.First(t => t.FullName == "Android.Widget." + tag || t.FullName == "Android.Views." + tag);
                    types[tag] = type;
                }
                return type;
            }
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    internal class AttributeSet : Java.Lang.Object, IAttributeSet
    {
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Both densities start at a fixed value here, while on a device they come from the
        /// display.
        /// </summary>
        public float Density { get; set; } = 2.75f;
        public float ScaledDensity { get; set; } = 2.75f;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            return unit switch { ComplexUnitType.Dip => value * metrics.Density, ComplexUnitType.Sp => value * metrics.ScaledDensity, _ => value };
        }
    }
}
