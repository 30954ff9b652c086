// Stand-in of Android.Widget: the widgets keep real state (text raising TextChanged on every set,
// checked state raising CheckedChange on change only, the image shown) for the phone to read and
// drive.
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class TextView : View
    {
        private string text = string.Empty;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => text;
            set
            {
                text = value ?? string.Empty;
                TextChanged?.Invoke(this, new TextChangedEventArgs(text));
            }
        }

        public string Hint { get; set; }
        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; }
        public Color TextColor { get; private set; }
        public Typeface Typeface { get; private set; }

        /// <summary>
        /// The buffer type is ignored in this stub.
        /// </summary>
        public void SetText(string value, BufferType type) => Text = value;

        public void SetTextColor(Color color) => TextColor = color;

        /// <summary>
        /// The unit is ignored and the size is stored as given, unlike Android, which converts it
        /// to pixels and reports TextSize in pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        /// <summary>
        /// The style argument is dropped, while Android applies it to the typeface.
        /// </summary>
        public void SetTypeface(Typeface typeface, TypefaceStyle style) => Typeface = typeface;

        /// <summary>
        /// SetLines and SetAllCaps do nothing in this stub, unlike Android, which changes the line
        /// count and the caps transform.
        /// </summary>
        public void SetLines(int lines)
        {
        }

        public void SetAllCaps(bool allCaps)
        {
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool isChecked;

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                OnCheckedChanged();
            }
        }

        protected virtual void OnCheckedChanged() => CheckedChange?.Invoke(this, new CheckedChangeEventArgs(isChecked));

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>
        /// A tap toggles the button, then runs its click handlers.
        /// </summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context, null)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>
    /// A radio button only checks itself; checking it unchecks the others of its RadioGroup,
    /// which raises the group's CheckedChange.
    /// </summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override void Toggle()
        {
            if (!Checked)
                Checked = true;
        }

        protected override void OnCheckedChanged()
        {
            base.OnCheckedChanged();
            if (Checked && Parent is RadioGroup group)
                group.Select(this);
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal void Select(RadioButton button)
        {
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton other && other != button)
                    other.Checked = false;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Android.Net.Uri ImageUri { get; private set; }
        public Drawable Drawable { get; private set; }

        /// <summary>
        /// Only the URI is stored and Drawable is left as it was, unlike Android, which loads the
        /// image as the view's drawable.
        /// </summary>
        public void SetImageURI(Android.Net.Uri uri) => ImageUri = uri;

        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;
    }

    /// <summary>
    /// The phone submits a query with its "submit" command.
    /// </summary>
    public class SearchView : LinearLayout
    {
        private IOnQueryTextListener listener;

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Query { get; private set; } = string.Empty;

        public void SetOnQueryTextListener(IOnQueryTextListener listener) => this.listener = listener;

        /// <summary>
        /// Does nothing here; Android expands the search view.
        /// </summary>
        public void OnActionViewExpanded()
        {
        }

        /// <summary>
        /// This submits even an empty query, while Android's SearchView submits only when the query
        /// is not empty.
        /// </summary>
        public void SetQuery(string query, bool submit)
        {
            Query = query;
            listener?.OnQueryTextChange(query);
            if (submit)
                listener?.OnQueryTextSubmit(query);
        }

        public interface IOnQueryTextListener
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }
    }

    /// <summary>
    /// Plays nothing: starting it logs the video's URL on the phone.
    /// </summary>
    public class VideoView : View
    {
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Android.Net.Uri VideoUri { get; private set; }

        public void SetVideoURI(Android.Net.Uri uri) => VideoUri = uri;

        public void Start() => ActivityThread.Log("video: " + VideoUri);
    }
}
