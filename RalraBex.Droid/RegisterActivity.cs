/*
 * Runs a sign-up screen with an email field and a password typed twice. Each text change calls
 * InputFieldChangeStatus, which shows a tooltip on the field when its rule fails and dismisses
 * that rule's earlier tooltip when it passes. tooltipsViews tracks the tooltips on screen, with
 * the rule number serving as the view Id. On tapping register, ValidateInputsFileds reruns every
 * rule so that all problems show at once. Only if the fields pass is the request sent on a pool
 * thread, after which a dialog shows the server's message on error or a fixed confirmation on
 * success.
 */
using System.Text.RegularExpressions;
using RalraBex.Common;
using RalraBex.Common.Helpers;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Models.User;
using RalraBex.Models.Enums;
using RalraBex.Services.Api;
using Android.Util;
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;

namespace RalraBex.Droid
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RegisterActivity : BaseActivity
    {
        private TextInputEditText txtUserEmail;
        private TextInputEditText txtUserPassword;
        private TextInputEditText txtUserConfirmPassword;
        private Button btnRegister;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.RegisterView);

            SetupActionbar(true, GetString(Resource.String.register_title), true);
            AnalyticsHelper.TrackScreen(this, "Registro");

            txtUserEmail = FindViewById<TextInputEditText>(Resource.Id.txt_user_email);
            txtUserPassword = FindViewById<TextInputEditText>(Resource.Id.txt_user_password);
            txtUserConfirmPassword = FindViewById<TextInputEditText>(Resource.Id.txt_confirm_user_password);
            btnRegister = FindViewById<Button>(Resource.Id.btn_register);

            TextView txt_pass = FindViewById<TextView>(Resource.Id.txt_pass);
            TextView lbl_correo = FindViewById<TextView>(Resource.Id.lbl_correo);

            // Both password boxes mask what is typed.
            txtUserPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
            txtUserConfirmPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
            txt_pass.SetTypeface(RobotoBold, TypefaceStyle.Bold);
            lbl_correo.SetTypeface(RobotoBold, TypefaceStyle.Bold);

            // Typing in either password box rechecks only the match rule, passing the box being
            // edited first so the tooltip anchors to it.
            txtUserPassword.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.UserComparePasswordConfirmPassword, txtUserPassword, txtUserConfirmPassword);
            };
            txtUserConfirmPassword.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.UserComparePasswordConfirmPassword, txtUserConfirmPassword, txtUserPassword);
            };
            // The email is rechecked on each keystroke, so its tooltip clears as soon as the text
            // becomes valid.
            txtUserEmail.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.EmailInvalid, txtUserEmail);
            };

            btnRegister.Click += async delegate (object sender, EventArgs e)
            {
                // Stops here if any field fails; the tooltips shown by the validation tell the
                // user why.
                if (!ValidateInputsFileds())
                {
                    return;
                }

                UserRegisterModel userRegister = new UserRegisterModel()
                {
                    Email = txtUserEmail.Text,
                    Password = txtUserPassword.Text,
                    ConfirmPassword = txtUserConfirmPassword.Text
                };

                // This default is replaced by the service's result once the pool work sets the
                // event.
                RegisterResult registerResult = new RegisterResult();
                // The registration request runs on a pool thread, and the UI thread stays free
                // while the result is awaited.
                using ManualResetEvent resetEvent = new ManualResetEvent(false);

                ThreadPool.QueueUserWorkItem(arg =>
                {
                    registerResult = new UserService().RegisterUser(userRegister);
                    resetEvent.Set();
                });
                await Task.Run(() => resetEvent.WaitOne());

                ModalHelper modalHelper;
                // Error picks the dialog text: the server's Message on error, the fixed
                // confirmation otherwise; both dialogs are OK-only.
                if (registerResult.Error)
                {
                    modalHelper = new ModalHelper()
                    {
                        Context = this,
                        Message = registerResult.Message,
                        Title = GetString(Resource.String.register_confirmation_title),
                        WithNegative = false,
                        WithPositive = true,
                        ModalType = ModalType.OkOnly
                    };
                }
                else
                {
                    modalHelper = new ModalHelper()
                    {
                        Context = this,
                        Message = GetString(Resource.String.register_confirmation_msg),
                        Title = GetString(Resource.String.register_confirmation_title),
                        WithNegative = false,
                        WithPositive = true,
                        ModalType = ModalType.OkOnly
                    };
                }

                modalHelper.ShowModal();
            };
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (requestCode == 1001 && resultCode == Result.Ok)
            {
                if (data != null)
                {
                    Android.Net.Uri uri = data.Data;
                }
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                base.OnBackPressed();
                Finish();
                OverridePendingTransition(Resource.Animation.slide_right_end, Resource.Animation.slide_left_normal);
                return true;
            }

            return true;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
            OverridePendingTransition(Resource.Animation.slide_right_end, Resource.Animation.slide_left_normal);
        }

        /// <summary>
        /// Every check runs first for its tooltip side effect, and the return value is then
        /// computed separately from the field texts. The match rule runs twice, once anchored to
        /// each password box.
        /// </summary>
        private bool ValidateInputsFileds()
        {
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.EmailInvalid, txtUserEmail);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.UserPassword, txtUserPassword);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.UserConfirmPassword, txtUserConfirmPassword);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.InvalidPassword, txtUserPassword);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.UserComparePasswordConfirmPassword, txtUserPassword, txtUserConfirmPassword);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.UserComparePasswordConfirmPassword, txtUserConfirmPassword, txtUserPassword);

            // Passes only with a non-empty password that meets IsValidPassword, a valid email, and
            // a non-empty confirmation equal to the password. Example: "Abc12!" in both boxes with
            // a valid email returns true; "abc12!" fails for lack of an uppercase letter.
            return !string.IsNullOrEmpty(txtUserPassword.Text)
                   && IsValid(txtUserEmail.Text)
                   && IsValidPassword(txtUserPassword.Text)
                   && !string.IsNullOrEmpty(txtUserConfirmPassword.Text)
                   && txtUserPassword.Text == txtUserConfirmPassword.Text;
        }

        /// <summary>
        /// A true hasFocus returns at once, and every caller here passes false. typeFieldValidate
        /// is a ValidateFieldEnum value that also serves as the tooltip's view Id, so a view with
        /// that Id in tooltipsViews is the tooltip this rule showed before.
        /// </summary>
        private void InputFieldChangeStatus(bool hasFocus, int typeFieldValidate, TextInputEditText field, TextInputEditText field2 = null)
        {
            if (hasFocus)
                return;

            View tooltip = null;

            // Looked up before the check so that a passing check can dismiss the old tooltip at
            // the end.
            View viewTooltip = tooltipsViews.FirstOrDefault(v => v.Id == typeFieldValidate);

            switch (typeFieldValidate)
            {
                case (int)ValidateFieldEnum.UserComparePasswordConfirmPassword:
                    // Both password boxes share this one rule Id, so typing in either box finds
                    // and clears the same tooltip once the texts match.
                    if (field?.Text != field2?.Text)
                    {
                        string errorDescription = Extensions.GetEnumDescription((ValidateFieldEnum)typeFieldValidate);
                        tooltip = toolTipsManager.Show(ToolTipHelper.GetTooltipByField(this, field, FindViewById<RelativeLayout>(Resource.Id.container), errorDescription, true));
                        tooltip.Id = typeFieldValidate;
                    }
                    break;
                case (int)ValidateFieldEnum.EmailInvalid:
                    if (!IsValid(field.Text))
                    {
                        tooltip = toolTipsManager.Show(ToolTipHelper.GetTooltipByField(this, field, FindViewById<RelativeLayout>(Resource.Id.container), Extensions.GetEnumDescription((ValidateFieldEnum)typeFieldValidate), true));
                        tooltip.Id = typeFieldValidate;
                    }
                    break;
                // An empty password returns before the dismiss step, so an existing tooltip for
                // this rule stays up; emptiness is reported by the UserPassword rule.
                case (int)ValidateFieldEnum.InvalidPassword:
                    if (string.IsNullOrEmpty(field.Text))
                    {
                        return;
                    }
                    if (!IsValidPassword(field.Text))
                    {
                        string errorDescription = Extensions.GetEnumDescription((ValidateFieldEnum)typeFieldValidate);
                        tooltip = toolTipsManager.Show(ToolTipHelper.GetTooltipByField(this, field, FindViewById<RelativeLayout>(Resource.Id.container), errorDescription, false));
                        tooltip.Id = typeFieldValidate;
                    }
                    break;
                // Any other rule, such as UserPassword or UserConfirmPassword, only checks that
                // the field is not empty.
                default:
                    if (string.IsNullOrEmpty(field.Text))
                    {
                        tooltip = toolTipsManager.Show(ToolTipHelper.GetTooltipByField(this, field, FindViewById<RelativeLayout>(Resource.Id.container), Extensions.GetEnumDescription((ValidateFieldEnum)typeFieldValidate), true));
                        tooltip.Id = typeFieldValidate;
                    }
                    break;
            }

            // A failing check records its new tooltip; otherwise a passing check removes this
            // rule's earlier tooltip by clicking it, dismissing it and dropping it from the list.
            // If neither exists, nothing happens.
            if (tooltip != null)
            {
                tooltipsViews.Add(tooltip);
            }
            else if (viewTooltip != null)
            {
                viewTooltip.PerformClick();
                toolTipsManager.Dismiss(viewTooltip, true);
                tooltipsViews.Remove(viewTooltip);
            }
        }

        /// <summary>
        /// Returns false for empty input and for any exception thrown by the match, such as one
        /// from a null string.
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

        /// <summary>
        /// Accepts 6 to 12 non-whitespace characters that include at least one lowercase letter,
        /// one uppercase letter, one digit, and one character that is neither a word character nor
        /// whitespace. Example: "Abc12!" passes, "Abc123" fails for lack of a symbol, and "Ab1! cd"
        /// fails because of the space. Callers rule out empty text first.
        /// </summary>
        private bool IsValidPassword(string password)
        {
            Regex regex = new Regex("^(?=\\S*[a-z])(?=\\S*[A-Z])(?=\\S*\\d)(?=\\S*[^\\w\\s])\\S{6,12}$");
            return regex.Match(password).Success;
        }
    }
}
