/*
 * Decides the app's first screen. A pool thread asks the portal for the required app version and
 * loads the menu and section colours into the application, and OnCreate awaits that without
 * blocking the main thread. A required version above the installed one, or a failed load, shows a
 * modal and stops there with the splash left open; otherwise the next screen opens and the splash
 * finishes. That screen comes from a pending notification's extras, else from a stored login or
 * the skip-login preference.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Services.Api;

namespace RalraBex.Droid
{
    /// <summary>
    /// First screen: checks the version the portal requires, loads menu and theme, then opens a
    /// pushed notification's screen, the home or the login.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : BaseActivity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HideActionBar();

            string requiredVersion = null;
            bool loaded = false;
            using var resetEvent = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(arg =>
            {
                requiredVersion = new AppService().GetAppVersionRequired();
                loaded = ((RalraBexApplication)Application).LoadMenuAndTheme();
                resetEvent.Set();
            });
            // Both results are written by the worker before Set, so they are complete when the
            // await resumes.
            await Task.Run(() => resetEvent.WaitOne());

            // A version required above the installed one stops the app here until it is updated.
            var installedVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
            // Version compares part by part as numbers: required "1.10" against installed "1.9"
            // gives 10 > 9, so the update modal shows, where a string comparison would not.
            if (requiredVersion != null && new Version(requiredVersion) > new Version(installedVersion))
            {
                new ModalHelper
                {
                    Context = this,
                    Message = GetString(Resource.String.update_msg),
                    Title = GetString(Resource.String.update_title),
                    WithPositive = false,
                    WithNegative = false,
                    ModalType = ModalType.OkOnly
                }.ShowModal();
                // Returning without Finish keeps the splash under the modal, and no next screen is
                // started.
                return;
            }

            if (!loaded)
            {
                // Only the negative action is given here, and it ends the process with exit code
                // 0.
                new ModalHelper
                {
                    Context = this,
                    Message = GetString(Resource.String.connection_error),
                    Title = GetString(Resource.String.connection_error_title),
                    NegativeAction = () =>
                    {
                        System.Environment.Exit(0);
                    },
                    WithNegative = true,
                    WithPositive = true,
                    ModalType = ModalType.OkTryAgain
                }.ShowModal();
                return;
            }

            StartActivity(GetNextScreen());
            // Finishing removes the splash from the back stack, so back from the next screen
            // doesn't return to it.
            Finish();
        }

        private Intent GetNextScreen()
        {
            // A notification of type "note" opens that news item by its id, 0 when absent; any
            // other type opens the section named in the extras, with its id looked up by that
            // name.
            if (IsPushNotificationPending())
            {
                if (Intent.GetStringExtra(Extras.NotificationType.ToString()) == "note")
                {
                    var note = new Intent(this, typeof(NewsDetailActivity));
                    note.PutExtra(Extras.NewsId.ToString(), Intent.GetIntExtra(Extras.NewsId.ToString(), 0));
                    return note;
                }

                var sectionName = Intent.GetStringExtra(Extras.NewsCategoryName.ToString());
                var section = new Intent(this, typeof(NewsActivity));
                section.PutExtra(Extras.NewsCategoryId.ToString(), GetCategoryIdByName(sectionName));
                section.PutExtra(Extras.NewsCategoryName.ToString(), sectionName);
                return section;
            }

            // A stored login, or the choice to go on without one, opens the home.
            if (LoadUserData() || sharedPreferences.GetKey<bool>(SharedPreferencesKey.AvoidLogin.ToString()))
                return new Intent(this, typeof(MainActivity));

            // Reached only when no login was loaded and the skip-login preference is false.
            return new Intent(this, typeof(LoginActivity));
        }
    }
}
