/*
 * Signs the user in with email and password, or lets them skip sign-in. The login button validates
 * both fields and calls UserService.Login on a pool thread. A result without an Email counts as a
 * failure and shows an error modal. Otherwise SaveLoginInfoAndRedirect stores the user and opens
 * MainActivity. Continue, Try now and the register image each store AvoidLogin as true before
 * opening MainActivity or RegisterActivity. The text fields keep an empty-field tooltip per field
 * in tooltipsViews.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.TextField;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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
    public class LoginActivity : BaseActivity
    {
        // UI
        private Button btn_login, btn_continue;
        private TextInputEditText txtUsername, txtPassword;
        private TextInputLayout layoutUsername, layoutPassword;
        private ImageView img_register;
        private TextView forgot_password;

        //Data
        private UserModel loginResult = new UserModel();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.login_layout);

            btn_login = FindViewById<Button>(Resource.Id.btn_login);
            btn_continue = FindViewById<Button>(Resource.Id.btn_login_continue);
            img_register = FindViewById<ImageView>(Resource.Id.imgRegister);
            txtUsername = FindViewById<TextInputEditText>(Resource.Id.username);
            txtPassword = FindViewById<TextInputEditText>(Resource.Id.password);
            layoutUsername = FindViewById<TextInputLayout>(Resource.Id.username_layout);
            layoutPassword = FindViewById<TextInputLayout>(Resource.Id.password_layout);
            forgot_password = FindViewById<TextView>(Resource.Id.forgot_password);

            TextView txtTermsOfUse = FindViewById<TextView>(Resource.Id.terminos_uso_login);
            TextView txtTryNowLogin = FindViewById<TextView>(Resource.Id.try_login);

            btn_continue.SetTypeface(RobotoBold, TypefaceStyle.Bold);
            txtTermsOfUse.SetTypeface(RobotoRegular, TypefaceStyle.Normal);
            txtTryNowLogin.SetTypeface(RobotoBold, TypefaceStyle.Bold);

            // The navigation drawer stays shut on this screen and cannot be swiped open.
            drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);

            btn_login.Click += async (sender, e) =>
            {
                if (!ValidateInputsFileds())
                    return;

                // Click handlers already run on the UI thread, so this runs at once, before the
                // request is queued.
                RunOnUiThread(() =>
                {
                    ShowLoading();
                });

                // The login runs on a pool thread; the UI thread stays free while it is awaited.
                using var resetEvent = new ManualResetEvent(false);
                ThreadPool.QueueUserWorkItem(arg =>
                {
                    // The email and password come from the layouts' edit texts. The whole result
                    // replaces loginResult, and a null result is possible, which the check after
                    // the wait handles.
                    loginResult = new UserService().Login(new LoginModel
                    {
                        Email = layoutUsername.EditText.Text,
                        Password = layoutPassword.EditText.Text
                    });

                    resetEvent.Set();

                });
                await Task.Run(() => resetEvent.WaitOne());

                HideLoading();

                // A null result, or one with an empty Email, counts as a failed login. The modal's
                // positive action is empty, and the method returns without saving anything.
                if (string.IsNullOrEmpty(loginResult?.Email))
                {
                    ModalHelper modalHelper = new ModalHelper
                    {
                        Context = this,
                        Message = GetString(Resource.String.message_error_login),
                        Title = GetString(Resource.String.message_user_not_found),
                        PositiveAction = () =>
                        {
                            return;
                        },
                        WithPositive = true,
                        ModalType = ModalType.OkOnly
                    };

                    modalHelper.ShowModal();
                    return;
                }

                SaveLoginInfoAndRedirect(LoginType.Common);

            };
            // Continue skips sign-in. It stores AvoidLogin as true, opens MainActivity and
            // finishes this screen, so Back does not return here.
            btn_continue.Click += (sender, e) =>
            {
                sharedPreferences.SaveKey(SharedPreferencesKey.AvoidLogin.ToString(), true);

                Intent intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_in_left);
                Finish();
            };
            // Try now and the register image also store AvoidLogin as true, but they keep this
            // screen open beneath RegisterActivity.
            txtTryNowLogin.Click += (sender, e) =>
            {
                sharedPreferences.SaveKey(SharedPreferencesKey.AvoidLogin.ToString(), true);

                Intent intent = new Intent(this, typeof(RegisterActivity));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_in_left);
            };
            img_register.Click += (sender, e) =>
            {
                sharedPreferences.SaveKey(SharedPreferencesKey.AvoidLogin.ToString(), true);

                Intent intent = new Intent(this, typeof(RegisterActivity));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_in_left);
            };
            // Each edit re-checks its field, so a tooltip shown for an empty field disappears once
            // text is typed.
            txtUsername.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.LoginUserName, txtUsername);
            };

            txtPassword.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.LoginPassword, txtPassword);
            };

            forgot_password.Click += (sender, e) =>
            {
                Intent intent = new Intent(this, typeof(ForgotPasswordActivity));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_in_left);
            };
        }

        #region private methods
        /// <summary>
        /// UserData, AvoidLogin false and LoginType are stored together before currentUser is set
        /// and MainActivity opens; login is finished so Back does not return to it.
        /// </summary>
        private void SaveLoginInfoAndRedirect(LoginType loginType)
        {
            sharedPreferences.SaveKey(SharedPreferencesKey.UserData.ToString(), JsonConvert.SerializeObject(loginResult));
            sharedPreferences.SaveKey(SharedPreferencesKey.AvoidLogin.ToString(), false);
            sharedPreferences.SaveKey(SharedPreferencesKey.LoginType.ToString(), loginType.ToString());
            currentUser = loginResult;

            Intent intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_in_left);
            Finish();
        }
        /// <summary>
        /// Refreshes both tooltips, then passes only when both fields are non-empty. The email
        /// format is not checked here.
        /// </summary>
        private bool ValidateInputsFileds()
        {
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.LoginUserName, txtUsername);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.LoginPassword, txtPassword);

            return string.IsNullOrEmpty(txtUsername.Text) || string.IsNullOrEmpty(txtPassword.Text) ? false : true;
        }
        /// <summary>
        /// An empty field shows a tooltip above it, whose message is the enum value's description,
        /// and that tooltip replaces the first tracked one with the same Id. A filled field
        /// dismisses and untracks its tooltip. Gaining focus changes nothing.
        /// </summary>
        private void InputFieldChangeStatus(bool hasFocus, int typeFieldValidate, TextInputEditText field)
        {
            if (hasFocus)
                return;

            var tooltip = tooltipsViews.FirstOrDefault(v => v.Id == typeFieldValidate);

            if (string.IsNullOrEmpty(field.Text))
            {
                var tooltipView = toolTipsManager.Show(
                    ToolTipHelper.GetTooltipByField(
                        context: this,
                        view: field,
                        rootView: FindViewById<RelativeLayout>(Resource.Id.rootRelativeLayout),
                        message: ((ValidateFieldEnum)typeFieldValidate).GetEnumDescription(),
                        aboveAnchor: true));

                tooltipView.Id = typeFieldValidate;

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
        #endregion

        #region override methods
        /// <summary>
        /// Any activity result, whatever its request or result code, shows the loading indicator.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            ShowLoading();
        }

        protected override void OnResume()
        {
            base.OnResume();

        }
        #endregion
    }
}
