/*
 * Sends a password-reset request for the email typed in the form. The submit button shows the
 * loading indicator, then after a short delay validates the field and calls
 * UserService.ForgotPassword. A success modal appears only when that call returns true, and the
 * indicator is hidden on every path. On each text change and on submit, InputFieldChangeStatus
 * checks the email against a pattern and shows or dismisses a tooltip tracked under the
 * EmailInvalid id.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RalraBex.Common;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.User;
using RalraBex.Services.Api;

namespace RalraBex.Droid
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ForgotPasswordActivity : BaseActivity
    {
        // UI
        private Button btn_submit;
        private TextInputLayout txtemail_layout;
        private TextInputEditText txt_forgot_password_email;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.forgot_password_layout);
            SetupActionbar(true, GetString(Resource.String.register_back_to_login));

            btn_submit = FindViewById<Button>(Resource.Id.btn_forgot_password_submit);
            txtemail_layout = FindViewById<TextInputLayout>(Resource.Id.txt_forgot_password_email_layout);
            txt_forgot_password_email = FindViewById<TextInputEditText>(Resource.Id.txt_forgot_password_email);

            // Submit goes ahead whenever the field holds text; the pattern check drives only the
            // tooltip.
            btn_submit.Click += (sender,e) =>
            {
                ShowLoading();
                // The 500 ms delay lets the loading indicator appear before the validation and the
                // network call, which runs on a pool thread while the UI thread stays free.
                new Handler().PostDelayed(async () =>
                {
                    // Validation runs inside the delayed callback, after the indicator is already
                    // shown, so the early return must hide the indicator again.
                    if (!ValidateInputsFileds())
                    {
                        HideLoading();
                        return;
                    }

                    var forgotRequest = new ForgotPasswordModel();
                    forgotRequest.Email = txt_forgot_password_email.Text;

                    var result = await Task.Run(() => new UserService().ForgotPassword(forgotRequest));

                    // A false result hides the indicator and shows no message.
                    if (result)
                    {
                        var modalHelper = new ModalHelper
                        {
                            Context = this,
                            Message = GetString(Resource.String.message_forgot_password_success),
                            Title = GetString(Resource.String.message_forgot_password_success_title),
                            WithNegative = false,
                            WithPositive = true,
                            ModalType = ModalType.OkOnly
                        };

                        modalHelper.ShowModal();
                    }

                    HideLoading();

                }, 500);

            };

            txt_forgot_password_email.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.EmailInvalid, txt_forgot_password_email);
            };
        }

        /// <summary>
        /// Refreshes the email tooltip, then passes whenever the field is non-empty. The IsValid
        /// result affects the tooltip, not this return value.
        /// </summary>
        private bool ValidateInputsFileds()
        {
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.EmailInvalid, txt_forgot_password_email);

            return string.IsNullOrEmpty(txt_forgot_password_email.Text) ? false : true;
        }

        /// <summary>
        /// For the EmailInvalid id the field is judged by IsValid rather than by emptiness, so a
        /// non-empty but malformed address also gets a tooltip. Any other id falls back to the
        /// empty-text check. Gaining focus changes nothing.
        /// </summary>
        private void InputFieldChangeStatus(bool hasFocus, int typeFieldValidate, TextInputEditText field)
        {
            if (hasFocus)
                return;

            View tooltipView = null;
            var tooltip = tooltipsViews.FirstOrDefault(v => v.Id == typeFieldValidate);

            if (typeFieldValidate == (int)ValidateFieldEnum.EmailInvalid)
            {
                if (!IsValid(field.Text))
                {
                    tooltipView = toolTipsManager.Show(
                    ToolTipHelper.GetTooltipByField(
                        context: this,
                        view: field,
                        rootView: FindViewById<RelativeLayout>(Resource.Id.forgotpasswordActivityRootRelativeLayout),
                        message: ((ValidateFieldEnum)typeFieldValidate).GetEnumDescription(),
                        aboveAnchor: true));

                    tooltipView.Id = typeFieldValidate;
                }
            }
            else if (string.IsNullOrEmpty(field.Text))
            {
                tooltipView = toolTipsManager.Show(
                    ToolTipHelper.GetTooltipByField(
                        context: this,
                        view: field,
                        rootView: FindViewById<RelativeLayout>(Resource.Id.forgotpasswordActivityRootRelativeLayout),
                        message: ((ValidateFieldEnum)typeFieldValidate).GetEnumDescription(),
                        aboveAnchor: true));

                tooltipView.Id = typeFieldValidate;
            }

            // A shown tooltip replaces any one tracked for the field; no new tooltip means the
            // field passed, so any tooltip tracked for it is removed.
            if (tooltipView != null)
            {
                tooltipsViews.Remove(tooltip);
                tooltipsViews.Add(tooltipView);
            }
            else
            {
                if (tooltip != null)
                {
                    tooltip.PerformClick();
                    toolTipsManager.Dismiss(tooltip, true);
                    tooltipsViews.Remove(tooltip);
                }
            }

        }

        /// <summary>
        /// Matches the text against AppSettings.RegexEmailValidation, ignoring case. An empty
        /// string yields false. Any exception from Regex.IsMatch, such as one thrown for null input
        /// or an invalid pattern, also yields false.
        /// </summary>
        private bool IsValid(string emailaddress)
        {
            try
            {
                bool isValid = Regex.IsMatch(emailaddress, AppSettings.RegexEmailValidation, RegexOptions.IgnoreCase);
                bool valueEmpty = string.IsNullOrEmpty(emailaddress);

                return isValid && !valueEmpty;
            }
            catch
            {
                return false;
            }
        }

        #region override methods
        /// <summary>
        /// The Home (up) button behaves like Back: it leaves with the slide-out animation and
        /// reports the item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    base.OnBackPressed();
                    base.Finish();
                    OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_out_right);
                    break;
            }

            return true;
        }
        /// <summary>
        /// Leaves the screen and replaces the default exit transition with the slide-out pair.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            Finish();
            OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_out_right);
        }
        #endregion
    }
}
