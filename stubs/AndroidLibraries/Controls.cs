// Stand-ins of two view libraries: CircleImageView (a round ImageView) and SpinnerDatePicker (a
// date dialog; the phone's "date" command sets it, kept within its minimum and maximum).
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Refractored.Controls
{
    /// <summary>
    /// Behaves as a plain ImageView, with no round clipping or border, unlike the library's view.
    /// </summary>
    [Android.Runtime.Register("de/hdodenhof/circleimageview/CircleImageView")]
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}

namespace Tsongkha.SpinnerDatePicker
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context)
        {
        }
    }

    public class DatePickerDialog : Dialog
    {
        internal Context Context;
        internal IOnDateSetListener Listener;

        public DateTime Date { get; internal set; }
        public DateTime MinDate { get; internal set; } = DateTime.MinValue;
        public DateTime MaxDate { get; internal set; } = DateTime.MaxValue;

        /// <summary>
        /// The user picks a date; the spinners cannot go past the minimum or the maximum.
        /// </summary>
        public void SetDate(DateTime date)
        {
            Date = date < MinDate ? MinDate : date > MaxDate ? MaxDate : date;
            Dismiss();
            Listener?.OnDateSet(new DatePicker(Context), Date.Year, Date.Month - 1, Date.Day);
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }
    }

    /// <summary>
    /// Months are zero-based, as in Java.
    /// </summary>
    public class SpinnerDatePickerDialogBuilder
    {
        private readonly DatePickerDialog dialog = new DatePickerDialog();

        public SpinnerDatePickerDialogBuilder Context(Context context)
        {
            dialog.Context = context;
            dialog.Owner = context as Activity;
            return this;
        }

        /// <summary>
        /// Both this and ShowDaySpinner ignore their argument, which in the library hides or shows
        /// the dialog's title and day spinner.
        /// </summary>
        public SpinnerDatePickerDialogBuilder ShowTitle(bool showTitle) => this;

        public SpinnerDatePickerDialogBuilder ShowDaySpinner(bool showDaySpinner) => this;

        public SpinnerDatePickerDialogBuilder DefaultDate(int year, int monthOfYear, int dayOfMonth)
        {
            dialog.Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            return this;
        }

        public SpinnerDatePickerDialogBuilder MaxDate(int year, int monthOfYear, int dayOfMonth)
        {
            dialog.MaxDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            return this;
        }

        public SpinnerDatePickerDialogBuilder MinDate(int year, int monthOfYear, int dayOfMonth)
        {
            dialog.MinDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            return this;
        }

        public SpinnerDatePickerDialogBuilder Callback(DatePickerDialog.IOnDateSetListener listener)
        {
            dialog.Listener = listener;
            return this;
        }

        public DatePickerDialog Build() => dialog;
    }
}
