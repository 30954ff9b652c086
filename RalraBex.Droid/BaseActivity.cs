/*
 * Serves as the shared base for the app's activities. It loads one common layout holding the
 * toolbar, the drawer and a loading overlay, places each subclass's own layout inside that layout,
 * and builds the side navigation menu from the application's menu list. OnCreate must run first:
 * it finds those views, creates the preferences helper and subscribes to push-notification opens,
 * and SetContentView, SetupActionbar and the loading methods all depend on that. The selected
 * category, its name and the current user live in static fields, so every activity in the process
 * reads and resets the same values. Menu taps, toolbar icons and opened notifications all end in
 * intents that start other activities or the external browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Com.Tomergoldst.Tooltips;
using Google.Android.Material.Navigation;
using Newtonsoft.Json;
using OneSignalSDK.DotNet;
using OneSignalSDK.DotNet.Core;
using RalraBex.Common;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Controls;
using RalraBex.Droid.Fragments;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.Menu;
using RalraBex.Models.Models.Notifications;
using RalraBex.Models.Models.User;

namespace RalraBex.Droid
{
    /// <summary>
    /// A subclass must call base.OnCreate before its own SetContentView, because the override below
    /// attaches the subclass layout to views that exist only after base_layout is loaded.
    /// </summary>
    public class BaseActivity : AppCompatActivity, ToolTipsManager.ITipListener
    {
        /// <summary>
        /// drawerLayout
        /// </summary>
        public CustomDrawerLayout drawerLayout;

        /// <summary>
        /// Main Menu Drawer (navigationView)
        /// </summary>
        public NavigationView navigationView;

        /// <summary>
        /// Created empty in OnCreate, alongside toolTipsManager, which is built with this activity
        /// as its context.
        /// </summary>
        public List<View> tooltipsViews;
        public ToolTipsManager toolTipsManager;

        /// <summary>
        /// Content view
        /// </summary>
        protected View contentView;

        /// <summary>
        /// Layout where we will attach all our views
        /// </summary>
        protected RelativeLayout bodyLayout;

        /// <summary>
        /// Loading view
        /// </summary>
        protected View loadingView;

        /// <summary>
        /// The menu we creates in this activity (Inside an Enum)
        /// </summary>
        protected Models.Enums.Menu menu;

        /// <summary>
        /// To set on the activity bar  (apparantly the toolbar is the new activity bar)
        /// </summary>
        protected AndroidX.AppCompat.Widget.Toolbar toolbar;

        private bool isMenuSetted = false;
        /// <summary>
        /// Static, so it keeps the last tapped menu section across activity instances;
        /// CleanSelectedCategory resets it together with the other selection fields.
        /// </summary>
        private static string currentCategory = string.Empty;

        /// <summary>
        /// Each read of these font properties calls CreateFromAsset again and returns a new
        /// Typeface from the named asset file, so SetupSideMenu loads the font once for every item
        /// it styles.
        /// </summary>
        public Typeface SourceSerifProBold
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "SourceSerifPro-Bold.ttf");
            }
        }

        public Typeface SourceSerifProRegular
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "SourceSerifPro-Regular.ttf");
            }
        }

        public Typeface SourceSerifProSemibold
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "SourceSerifPro-Semibold.ttf");
            }
        }

        public Typeface RobotoBold
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");
            }
        }

        public Typeface RobotoBlack
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            }
        }

        public Typeface RobotoRegular
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            }
        }

        public Typeface RobotoThin
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            }
        }

        public Typeface RobotoLight
        {
            get
            {
                return Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            }
        }

        /// <summary>
        /// Created in OnCreate; LoadUserData and DeleteUserData use it, so they must not be called
        /// before OnCreate has run.
        /// </summary>
        protected Helpers.SharedPreferencesHelper sharedPreferences;
        /// <summary>
        /// These three fields are static, so a value set in one activity is seen by the next
        /// activity started; a selectedMenuCategoryId of 0 means no category is selected.
        /// </summary>
        protected static UserModel currentUser;
        protected static string selectedMenuName;
        protected static int selectedMenuCategoryId;
        private bool navigationItemSelected = false;
        /// <summary>
        /// Kept static so that the next OnCreate can unsubscribe the exact delegate instance added
        /// earlier, because -= only removes a matching instance.
        /// </summary>
        private static OneSignalSDKInternal.NotificationActionDelegate notificationOpened;

        /// <summary>
        /// Handles a tapped push notification by starting SplashActivity with extras built from the
        /// payload's additionalData. Only the types "note" and "section" start anything. A payload
        /// with no entries, no notificationType, an unknown type, or an empty id or categoryName is
        /// ignored. Any exception, such as a non-numeric id failing in Convert.ToInt32, is caught,
        /// and only its stack trace is written to the console.
        /// </summary>
        private void onNotificationOpened(NotificationOpenedResult result)
        {
            try
            {

                var additionalData = result.notification.additionalData;
                if (additionalData.Count > 0)
                {
                    Intent intent = new Intent(this, typeof(SplashActivity));
                    //parametros que vienen en la notificacion

                    if (additionalData.ContainsKey("notificationType"))
                    {
                        //verificamos cual tipo de notificacion es
                        switch (additionalData["notificationType"].ToString())
                        {
                            case "note":
                                // Example: additionalData with notificationType "note" and id "42"
                                // gives a splash intent carrying NewsId 42 and NotificationType
                                // "note".
                                if (!string.IsNullOrEmpty(additionalData["id"]?.ToString()))
                                {
                                    int id = Convert.ToInt32(additionalData["id"]?.ToString());
                                    intent.PutExtra(Extras.NewsId.ToString(), id);
                                    // NotificationType is the extra that IsPushNotificationPending
                                    // checks, so it must be set for any push-launched start.
                                    intent.PutExtra(Extras.NotificationType.ToString(), "note");
                                    StartActivity(intent);
                                }
                                break;

                            case "section":
                                // A section notification names its category by name rather than by
                                // id, and that name is passed on as NewsCategoryName.
                                string section = additionalData["categoryName"]?.ToString();
                                if (!string.IsNullOrEmpty(section))
                                {
                                    intent.PutExtra(Extras.NewsCategoryName.ToString(), section);
                                    intent.PutExtra(Extras.NotificationType.ToString(), "section");
                                    StartActivity(intent);
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Loads base_layout through the base class's SetContentView rather than the override
        /// below, since the override needs bodyContent from that layout to exist. Any exception
        /// during setup shows a connection-error modal; its negative action ends the process with
        /// Environment.Exit(0), and its positive action is null.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                base.SetContentView(Resource.Layout.base_layout);

                sharedPreferences = new Helpers.SharedPreferencesHelper(this);
                
                toolTipsManager = new ToolTipsManager(this);
                this.tooltipsViews = new List<View>();
                // Later members depend on these lookups: drawerLayout and navigationView for the
                // menu, loadingView for ShowLoading and HideLoading, and toolbar for
                // SetupActionbar.
                drawerLayout = FindViewById<CustomDrawerLayout>(Resource.Id.drawerLayout);
                loadingView = FindViewById<View>(Resource.Id.loading_view);
                toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
                navigationView = FindViewById<NavigationView>(Resource.Id.menu_navigation);
                // The handler is attached before Initialize so that a notification opened during
                // start-up still reaches it. Each OnCreate replaces the previous activity's
                // subscription, so an opened notification starts one splash.
                OneSignal.Default.NotificationOpened -= notificationOpened;
                notificationOpened = new OneSignalSDKInternal.NotificationActionDelegate(onNotificationOpened);
                OneSignal.Default.NotificationOpened += notificationOpened;
                OneSignal.Default.Initialize(AppSettings.OneSignalAppId);
                OneSignal.Default.IdsAvailable(IdsAvailable);
            }
            catch (Exception ex)
            {
                new ModalHelper()
                {
                    Context = this,
                    Message = GetString(Resource.String.connection_error),
                    Title = GetString(Resource.String.connection_error_title),
                    NegativeAction = () =>
                    {
                        System.Environment.Exit(0);
                    },
                    PositiveAction = null,
                    WithNegative = true,
                    WithPositive = true,
                    ModalType = ModalType.OkTryAgain
                }.ShowModal();
            }
        }
        /// <summary>
        /// Stores only the OneSignal user id on the RalraBexApplication instance; the pushToken
        /// argument is not kept.
        /// </summary>
        private void IdsAvailable(string userID, string pushToken)
        {
            ((RalraBexApplication)Application).OneSignalUserId = userID;
        }

        /// <summary>
        /// Hide the action bar
        /// </summary>
        public void HideActionBar()
        {
            // Only hides the toolbar view; anything SetupActionbar configured earlier, such as the
            // support action bar or the drawer toggle, is left as it was.
            this.toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Setup action bar
        /// </summary>
        public void SetupActionbar(bool showBackButton = false, string title = null, bool showToolbar = true)
        {
            // With showToolbar false the method returns before SetSupportActionBar, so this call
            // neither sets the support action bar nor attaches any icon handlers.
            if (!showToolbar)
                return;

            SetSupportActionBar(this.toolbar);

            // The title and icons are looked up inside the toolbar itself, so the toolbar in
            // base_layout must contain all five of these ids.
            TextView toolbarTitle = toolbar.FindViewById<TextView>(Resource.Id.toolbar_title);
            ImageView ivBack = toolbar.FindViewById<ImageView>(Resource.Id.iv_back);
            ImageView ivFind = toolbar.FindViewById<ImageView>(Resource.Id.iv_find);
            ImageView ivUser = toolbar.FindViewById<ImageView>(Resource.Id.iv_user);
            ImageView ivLive = toolbar.FindViewById<ImageView>(Resource.Id.iv_live);

            // Once the device clock reaches this fixed cutoff, the live icon is hidden; before it,
            // the icon keeps the visibility the layout gives it.
            if (DateTime.Now >= new DateTime(2021, 10, 1))
            {
                ivLive.Visibility = ViewStates.Gone;
            }

            // Back-button mode shows a tinted arrow as the home indicator and locks the drawer
            // closed, so the side menu cannot be swiped open. A tap on the arrow arrives in
            // OnOptionsItemSelected as Android.Resource.Id.Home.
            if (showBackButton)
            {
                var arrowBack = GetDrawable(Resource.Drawable.arrow_back);
                arrowBack.SetColorFilter(Color.ParseColor(GetString(Resource.Color.menu_icons_color)), PorterDuff.Mode.SrcAtop);
                SupportActionBar.SetHomeAsUpIndicator(arrowBack);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                drawerLayout.SetDrawerLockMode((int)DrawerLayoutLockMode.LockedClosed);
            }
            else
            {
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                // Otherwise a drawer toggle draws the menu icon in the icon colour and the drawer
                // is unlocked. SyncState matches the icon to the drawer's current open state, and
                // then the side menu is built.
                ActionBarDrawerToggle actionBarDrawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
                actionBarDrawerToggle.DrawerArrowDrawable.Color = Android.Graphics.Color.ParseColor(GetString(Resource.Color.menu_icons_color));
                drawerLayout.AddDrawerListener(actionBarDrawerToggle);
                drawerLayout.SetDrawerLockMode((int)DrawerLayoutLockMode.Unlocked);
                actionBarDrawerToggle.SyncState();
                SetupSideMenu();
            }

            var user = GetDrawable(Resource.Drawable.user);
            user.SetColorFilter(Color.ParseColor(GetString(Resource.Color.home_top_info_hour_color)), PorterDuff.Mode.SrcAtop);
            ivUser.SetImageDrawable(user);

            // The back icon only navigates when a category is selected; when
            // selectedMenuCategoryId is 0, a tap does nothing.
            ivBack.Click += delegate
            {
                if (selectedMenuCategoryId != 0)
                    GoToHomeActivity();
            };

            ivUser.Click += delegate
            {
                // A logged-in user edits the profile; one who went on without logging in logs in.
                this.StartActivity(new Intent(this, string.IsNullOrEmpty(currentUser?.Email) ? typeof(LoginActivity) : typeof(EditProfileActivity)));
            };

            ivFind.Click += delegate 
            {
                GoToSearchActivity();
            };

            // A given title replaces the back icon. With no title, the back icon shows and the
            // title is hidden.
            if (title != null)
            {
                toolbarTitle.Visibility = ViewStates.Visible;
                ivBack.Visibility = ViewStates.Gone;
                toolbarTitle.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);
                toolbarTitle.Text = title;
            }
            else
            {
                ivBack.Visibility = ViewStates.Visible;
                toolbarTitle.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Inflates the subclass layout using base_content only as the parent for its layout
        /// parameters, without attaching it there, and then adds it to bodyContent so that it fills
        /// the width and height. It works only after OnCreate has loaded base_layout. A second call
        /// adds another content view, and contentView then refers to the newer one.
        /// </summary>
        public override void SetContentView(int layoutResID)
        {
            this.bodyLayout = FindViewById<RelativeLayout>(Resource.Id.bodyContent);

            this.contentView = LayoutInflater.Inflate(layoutResID, (ViewGroup)this.FindViewById(Resource.Id.base_content), false);

            ViewGroup.LayoutParams lp = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            this.contentView.LayoutParameters = lp;
            this.bodyLayout.AddView(this.contentView);
        }

        /// <summary>
        /// Resets the shared static selection to its empty state: an id of 0 and empty names.
        /// GoToHomeActivity and GoToSearchActivity call it so that the next activity does not see
        /// the old category.
        /// </summary>
        protected void CleanSelectedCategory()
        {
            selectedMenuCategoryId = 0;
            selectedMenuName = string.Empty;
            currentCategory = string.Empty;
        }

        /// <summary>
        /// Load the Main menu used to navigate
        /// </summary>
        public void SetupSideMenu()
        {
            // Adds entries in a fixed order: Home; then one item for each appMenu entry except the
            // one whose NodeId equals AppSettings.HomeId; then Formatos, Clima, En vivo and
            // Buscar.
            if (!this.isMenuSetted)
            {
                var menuHeader = this.navigationView.FindViewById<RelativeLayout>(Resource.Id.menu_header);
                var menuItemsSeparator = this.navigationView.FindViewById<LinearLayout>(Resource.Id.menu_items_separator);

                var linearLayoutMenuItemParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                // SetMargins takes pixels, so each item that uses these params gets a 6-pixel top
                // gap regardless of screen density. Every item except Home shares this one params
                // object.
                linearLayoutMenuItemParams.SetMargins(0, 6, 0, 0);

                this.LoadHeaderData(menuHeader, menuItemsSeparator);

                var llCategoryElements = this.navigationView.FindViewById<LinearLayout>(Resource.Id.llCategoryElements);

                var txtMenuHome = new TextView(this);
                txtMenuHome.TextSize = 19;
                txtMenuHome.SetTextColor(Color.White);
                txtMenuHome.Text = "Home";
                txtMenuHome.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);
                
                txtMenuHome.Click += delegate
                {
                    GoToHomeActivity();
                };

                llCategoryElements.AddView(txtMenuHome);

                foreach (var category in RalraBexApplication.appMenu)
                {

                    if (category.NodeId != AppSettings.HomeId)
                    {
                        var txtMenItem = new TextView(this);
                        // Example: a category with NodeId 7 gets view id 8.
                        txtMenItem.Id = category.NodeId + 1; // SUMARLE UN PORQUE EL 0 ES EL HOME

                        txtMenItem.TextSize = 19;
                        txtMenItem.SetTextColor(Android.Graphics.Color.White);
                        txtMenItem.LayoutParameters = linearLayoutMenuItemParams;
                        txtMenItem.Text = category.Title;
                        txtMenItem.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);

                        txtMenItem.Click += delegate
                        {
                            // ShowLoading(false) lays the transparent loading overlay over the
                            // current screen while the next activity is started.
                            ShowLoading(false);
                            drawerLayout.CloseDrawers();
                            // The id is looked up again by the item's text instead of being read
                            // from category, so the matching rules of GetCategoryIdByName apply,
                            // and a title with no match gives 0.
                            selectedMenuCategoryId = GetCategoryIdByName(txtMenItem.Text);
                            if (currentCategory == txtMenItem.Text.ToString())
                                navigationItemSelected = false;
                            // Both static names store the text with its first character
                            // upper-cased, so later activities read the same form.
                            selectedMenuName = txtMenItem.Text.ToString().FirstCharToUpper();
                            currentCategory = txtMenItem.Text.ToString().FirstCharToUpper();

                            // The URL lookup upper-cases the titles on both sides, so casing
                            // differences between the item text and appMenu do not matter. The
                            // first matching entry wins, and when no entry matches the url is
                            // null.
                            string url = RalraBexApplication.appMenu.FirstOrDefault(x => x.Title.ToUpper() == selectedMenuName.ToUpper())?.Url;

                            // Sections whose URL contains "http" open in the external browser and
                            // skip NewsActivity.
                            if(!string.IsNullOrEmpty(url) && url.Contains("http"))
                            {
                                var browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                                browserIntent.AddFlags(ActivityFlags.NewTask);
                                this.StartActivity(browserIntent);
                                return;
                            }

                            // Otherwise NewsActivity receives the category id and name as extras,
                            // and the new screen slides in from the bottom.
                            var intentNews = new Intent(this, typeof(NewsActivity));
                            intentNews.PutExtra(Extras.NewsCategoryId.ToString(), selectedMenuCategoryId);
                            intentNews.PutExtra(Extras.NewsCategoryName.ToString(), selectedMenuName);

                            ShowLoading(false);
                            this.StartActivity(intentNews);
                            OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
                        };

                        llCategoryElements.AddView(txtMenItem);
                    }
                }

                // Formatos always opens AppSettings.FormatosUrl in the browser; unlike the
                // category items, it neither shows loading nor closes the drawer.
                TextView txtMenFormatos = new TextView(this);
                txtMenFormatos.LayoutParameters = linearLayoutMenuItemParams;
                txtMenFormatos.TextSize = 19;
                txtMenFormatos.SetTextColor(Android.Graphics.Color.White);
                txtMenFormatos.Text = "Formatos";
                txtMenFormatos.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);

                txtMenFormatos.Click += delegate
                {
                    var browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(AppSettings.FormatosUrl));
                    browserIntent.AddFlags(ActivityFlags.NewTask);
                    this.StartActivity(browserIntent);
                    return;
                };

                llCategoryElements.AddView(txtMenFormatos);
                
                TextView txtMenCafeDeLaMañana = new TextView(this);
                txtMenCafeDeLaMañana.TextSize = 19;
                txtMenCafeDeLaMañana.SetTextColor(Android.Graphics.Color.White);
                txtMenCafeDeLaMañana.Text = "Clima";
                txtMenCafeDeLaMañana.LayoutParameters = linearLayoutMenuItemParams;
                txtMenCafeDeLaMañana.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);

                // Clima starts WeatherActivity and leaves the selected category unchanged.
                txtMenCafeDeLaMañana.Click += delegate
                {
                    ShowLoading(false);
                    drawerLayout.CloseDrawers();
                    var intentClimaYCafe = new Intent(this, typeof(WeatherActivity));
                    this.StartActivity(intentClimaYCafe);
                    OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
                };

                llCategoryElements.AddView(txtMenCafeDeLaMañana);
                
                TextView txtMenPridavioEnVivo = new TextView(this);
                txtMenPridavioEnVivo.LayoutParameters = linearLayoutMenuItemParams;
                txtMenPridavioEnVivo.TextSize = 19;
                txtMenPridavioEnVivo.SetTextColor(Android.Graphics.Color.White);
                txtMenPridavioEnVivo.Text = "En vivo";
                txtMenPridavioEnVivo.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);

                // En vivo goes through GoToLiveActivity, which starts LiveActivity with the
                // NewTask flag and does not close the drawer or clear the selection.
                txtMenPridavioEnVivo.Click += delegate
                {
                    GoToLiveActivity();
                };

                llCategoryElements.AddView(txtMenPridavioEnVivo);

                var txtMenuBuscar = new TextView(this);
                txtMenuBuscar.LayoutParameters = linearLayoutMenuItemParams;
                txtMenuBuscar.TextSize = 19;
                txtMenuBuscar.SetTextColor(Android.Graphics.Color.White);
                txtMenuBuscar.Text = "Buscar";
                txtMenuBuscar.SetTypeface(RobotoLight, Android.Graphics.TypefaceStyle.Normal);

                txtMenuBuscar.Click += delegate
                {
                    GoToSearchActivity();
                };

                llCategoryElements.AddView(txtMenuBuscar);

                // Moves navigationView to the top of its parent's z-order so it is drawn over the
                // body content.
                this.navigationView.BringToFront();
            }
        }

        private void GoToLiveActivity()
        {
            var live = new Intent(this, typeof(LiveActivity));
            live.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(live);
        }

        /// <summary>
        /// Clears the category selection before starting SearchActivity, so search begins with no
        /// section selected; the transparent loading overlay remains shown on this screen.
        /// </summary>
        private void GoToSearchActivity()
        {
            ShowLoading(false);
            CleanSelectedCategory(); 
            drawerLayout.CloseDrawers();
            var search = new Intent(this, typeof(SearchActivity));
            this.StartActivity(search);
            this.OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
        }

        /// <summary>
        /// Resets the selection and starts MainActivity; this method does not finish the current
        /// activity.
        /// </summary>
        private void GoToHomeActivity()
        {
            CleanSelectedCategory();
            drawerLayout.CloseDrawers();
            var home = new Intent(this, typeof(MainActivity));
            this.StartActivity(home);
            this.OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top); 
        }

        /// <summary>
        /// Render loading view
        /// </summary>
        /// <param name="hideLayout"></param>
        public void ShowLoading(bool hideLayout = true)
        {
            // With hideLayout true, the content is hidden and only the loading view shows. With
            // false, the content stays visible and the loading view is laid on top with a
            // transparent background, acting as an overlay.
            if (hideLayout)
            {
                this.contentView.Visibility = ViewStates.Gone;
                loadingView.Visibility = ViewStates.Visible;
            }
            else
            {
                loadingView.Visibility = ViewStates.Visible;
                loadingView.Background = new ColorDrawable(Color.Transparent);
                loadingView.BringToFront();
            }
        }

        /// <summary>
        /// Hide loading view
        /// </summary>
        public void HideLoading()
        {
            // Undoes either ShowLoading mode by hiding the loading view and showing the content
            // again.
            if (this.loadingView != null)
            {
                loadingView.Visibility = ViewStates.Gone;
                contentView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Loads the logged user's settings
        /// </summary>
        public bool LoadUserData()
        {
            // Reads the JSON saved under the UserData key. When nothing is stored, currentUser
            // becomes an empty UserModel and the method returns false; otherwise the JSON is
            // deserialized into currentUser and the method returns true.
            var userDataStr = sharedPreferences.GetKey<string>(SharedPreferencesKey.UserData.ToString());
            if (string.IsNullOrEmpty(userDataStr))
            {
                currentUser = new UserModel();
                return false;
            }

            currentUser = JsonConvert.DeserializeObject<UserModel>(userDataStr);
            return true;
        }

        /// <summary>
        /// After deletion currentUser is null rather than an empty model. The toolbar's user icon
        /// treats both the same way, since a missing email sends the tap to LoginActivity.
        /// </summary>
        public void DeleteUserData()
        {
            sharedPreferences.RemoveKey(SharedPreferencesKey.UserData.ToString());
            currentUser = null;
        }

        /// <summary>
        /// Loads the Header and Menu items data
        /// </summary>
        public void LoadHeaderData(RelativeLayout headerView, LinearLayout menuItemsSeparator)
        {
            // Returns early when the drawer view was not found, leaving headerView and
            // menuItemsSeparator untouched.
            if (this.navigationView == null)
                return;

            var ivUserAvatar = headerView.FindViewById<ImageView>(Resource.Id.user_avatar);
            var tvUserName = headerView.FindViewById<TextView>(Resource.Id.tv_username);
            var tvMisNotas = menuItemsSeparator.FindViewById<TextView>(Resource.Id.tv_mis_notas);
            var tvMisEvaluaciones = menuItemsSeparator.FindViewById<TextView>(Resource.Id.tv_mis_evaluaciones);
            var tvPreferenciasUsuario = menuItemsSeparator.FindViewById<TextView>(Resource.Id.tv_preferencia_de_usuario);

            tvPreferenciasUsuario.Click += delegate
            {
                this.drawerLayout.CloseDrawers();
                var preferences = new Intent(this, typeof(PreferencesActivity));
                this.StartActivity(preferences);
                this.OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
            };

            tvMisNotas.SetTypeface(RobotoThin, Android.Graphics.TypefaceStyle.Normal);
            tvMisEvaluaciones.SetTypeface(RobotoThin, Android.Graphics.TypefaceStyle.Normal);
            tvPreferenciasUsuario.SetTypeface(RobotoThin, Android.Graphics.TypefaceStyle.Normal);
            // Of the header and its three entries, only the preferences entry stays visible; the
            // header and the two other entries are hidden after their fonts are set.
            headerView.Visibility = ViewStates.Gone;
            tvMisEvaluaciones.Visibility = ViewStates.Gone;
            tvMisNotas.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Check if the user started the view from a push notification
        /// </summary>
        /// <returns></returns>
        protected bool IsPushNotificationPending()
        {
            // Reads this activity's own launch intent, so it returns true only in an activity
            // started with a non-empty NotificationType string extra, such as the splash intent
            // built in onNotificationOpened.
            return !string.IsNullOrEmpty(this.Intent.GetStringExtra(Extras.NotificationType.ToString()));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The home arrow calls OnBackPressed, then Finish, and then plays the push-up
                // animation. Every other item also returns true, so it is marked as handled
                // without reaching the base implementation.
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    this.Finish();
                    this.OverridePendingTransition(Resource.Animation.push_up_in, Resource.Animation.push_down_out);
                    return true;
                default:
                    return true;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        #region ITipListener
        /// <summary>
        /// Required by ToolTipsManager.ITipListener; dismissing a tip does nothing here.
        /// </summary>
        public void OnTipDismissed(View p0, int p1, bool p2)
        {
            
        }
        #endregion

        /// <summary>
        /// Takes the first menu entry whose NodeId equals id and counts the slashes in its Url
        /// through Split. For example, "/a/b" splits into three parts, which is 2 slashes, so "a/b"
        /// is returned with the leading slashes trimmed; "/a" has one slash, so the entry's Title
        /// is returned instead.
        /// </summary>
        public static string GetNavegableCategoryById(int id)
        {
            var cat = RalraBexApplication.appMenu.FirstOrDefault(x => x.NodeId == id);
            if (cat.Url.Split("/").Length - 1 > 1)
                return cat.Url.TrimStart('/');
            else
                return cat.Title;
        }

        protected bool IsDarkModeEnabled()
        {
            bool isDark;

            // NightMask keeps only the night bits of the application configuration's UiMode, so
            // only NightYes counts as dark, and NightNo and NightUndefined both give false.
            UiMode mode = ApplicationContext.Resources.Configuration.UiMode & UiMode.NightMask;
            if (mode == UiMode.NightYes)
            {
                isDark = true;
            }
            else
            {
                isDark = false;
            }

            return isDark;
        }

        /// <summary>
        /// Lower-cases both titles, trims their trailing whitespace, applies RemoveDiacritics to
        /// each, and takes the first entry that matches. When nothing matches, FirstOrDefault
        /// returns null and reading NodeId throws; the catch then returns 0, the same value
        /// CleanSelectedCategory uses for no selection.
        /// </summary>
        public int GetCategoryIdByName(string categoryName)
        {
            try
            {
                return RalraBexApplication.appMenu.FirstOrDefault(c => c.Title.ToLower().TrimEnd().RemoveDiacritics() == categoryName.ToLower().TrimEnd().RemoveDiacritics()).NodeId;
            }
            catch
            {
                return 0;
            }
        }
    }
}
