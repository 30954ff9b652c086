/*
 * Builds a screen where the user turns push notifications on or off and picks the menu sections
 * whose news they want, then saves that choice. On create it reads the saved subscription JSON
 * from shared preferences and makes one checkbox per menu entry with no URL. It ticks the boxes
 * whose titles were saved, and from then on each tick change updates selectedCategories. A
 * "receive all" box and the section boxes drive each other; its handler is detached whenever the
 * code sets it, so that setting does not cascade back. Saving sends the chosen titles on a pool
 * thread and stores them locally as JSON only on success.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Refractored.Controls;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.Notifications;
using RalraBex.Services.Api;
using Android.OS;
using Google.Android.Material.TextField;
using OneSignalSDK.DotNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Graphics.Drawables;
using Google.Android.Material.Navigation;
using OneSignalSDK.DotNet.Core;
using RalraBex.Droid.Adapters;
using Console = System.Console;
using RalraBex.Models.Models.News;
using RalraBex.Models.Models.Menu;
using RalraBex.Models.Models.User;
using RalraBex.Services;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace RalraBex.Droid
{
    [Activity(Label = "PreferencesActivity", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PreferencesActivity : BaseActivity
    {
        private CheckBox chk_activarNotificaciones;
        private CheckBox chk_receive_all;
        /// <summary>
        /// Every section checkbox created in OnCreate; its count is what the "receive all" state is
        /// compared against.
        /// </summary>
        private List<CheckBox> checkboxes = new List<CheckBox>();
        private Button btn_save;
        /// <summary>
        /// Set from the saved JSON in OnCreate, so later code checks it for null before reading
        /// Topics; each save replaces it with a fresh model.
        /// </summary>
        private SegmentModel segments = new SegmentModel();
        /// <summary>
        /// Titles of the chosen sections. When a saved model exists this becomes the same list
        /// object as segments.Topics, so edits here also change that model's list; on save it
        /// becomes the new model's Topics.
        /// </summary>
        private List<string> selectedCategories = new List<string>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PreferencesView);

            chk_activarNotificaciones = (CheckBox)FindViewById(Resource.Id.chk_activarNotificaciones);
            chk_receive_all = (CheckBox)FindViewById(Resource.Id.chk_receive_all);
            LinearLayout itemsContainer = FindViewById<LinearLayout>(Resource.Id.itemsContainer);
            TextView title = FindViewById<TextView>(Resource.Id.txt_title);

            chk_receive_all.SetTypeface(RobotoBold, TypefaceStyle.Bold);
            chk_activarNotificaciones.SetTypeface(RobotoBold, TypefaceStyle.Bold);
            title.SetTypeface(RobotoRegular, TypefaceStyle.Normal);
            SetupActionbar(true, GetString(Resource.String.prefs_title), true);

            AnalyticsHelper.TrackScreen(this, "Preferencias");

            // The JSON saved under SubscriptedCategories is turned back into a SegmentModel
            // holding the previously chosen topics.
            var currentSegments = sharedPreferences.GetKey<string>(SharedPreferencesKey.SubscriptedCategories.ToString());
            segments = JsonConvert.DeserializeObject<SegmentModel>(currentSegments);

            // isSubscribed from the push library's device state sets the main box in both branches
            // below.
            DeviceState state = OneSignal.Default.DeviceState;

            // When the local push flag is off, the box also gets its label set; either way its
            // tick follows the device's current subscription.
            if (!sharedPreferences.GetKey<bool>(SharedPreferencesKey.IsPushNotificationEnabled.ToString()))
            {
                chk_activarNotificaciones.Text = "Recibir notificaciones";
                chk_activarNotificaciones.Checked = state.isSubscribed;
            }
            else
            {
                chk_activarNotificaciones.Checked = state.isSubscribed;
            }

            // Without a saved model, selectedCategories stays the empty list created with the
            // field.
            if (segments != null)
            {
                selectedCategories = segments.Topics;
            }

            // Only menu entries with a null or empty Url become checkboxes, so checkboxes.Count
            // counts just those sections.
            foreach (AppMenuModel section in RalraBexApplication.appMenu)
            {
                if (string.IsNullOrEmpty(section.Url))
                {
                    View checkBoxView = LayoutInflater.Inflate(Resource.Layout.CheckBoxCatView, null);
                    CheckBox chk = checkBoxView.FindViewById<CheckBox>(Resource.Id.chk_category);
                    TextView lbl = checkBoxView.FindViewById<TextView>(Resource.Id.txt_category);
                    // The tag holds the section title, found again by NodeId in the same menu, and
                    // the handler reads it back to add or remove that title; if entries share a
                    // NodeId, the first one's title is used.
                    chk.SetTag(Resource.Id.chk_category, RalraBexApplication.appMenu.FirstOrDefault(x => x.NodeId == section.NodeId).Title);
                    lbl.Text = section.Title;
                    lbl.SetTypeface(RobotoRegular, TypefaceStyle.Normal);

                    // This tick is set before the CheckedChange handler is attached, so restoring
                    // saved state does not change selectedCategories.
                    if (segments != null && segments.Topics.Contains(section.Title))
                    {
                        chk.Checked = true;
                    }

                    // Runs on every tick change, including those made by the receive-all handler,
                    // keeping selectedCategories in step with the ticked titles.
                    chk.CheckedChange += delegate
                    {
                        if (chk.Checked == true)
                        {
                            // A title is added unless it is already chosen.
                            if (!selectedCategories.Any(x => x == chk.GetTag(Resource.Id.chk_category)?.ToString()))
                            {
                                selectedCategories.Add(chk.GetTag(Resource.Id.chk_category)?.ToString());
                            }
                        }
                        else
                        {
                            // Remove drops only the first exact match; if none is found the list
                            // is unchanged.
                            if (selectedCategories.Any(x => x.Contains(chk.GetTag(Resource.Id.chk_category)?.ToString())))
                            {
                                selectedCategories.Remove(chk.GetTag(Resource.Id.chk_category)?.ToString());
                            }
                        }

                        // When every section is ticked the all box is ticked, otherwise it is
                        // cleared, with its handler detached around the set so it does not re-tick
                        // or clear every section. Example: 5 sections with 4 chosen; ticking the
                        // fifth gives counts 5 and 5, so the all box becomes ticked.
                        if (selectedCategories.Count == checkboxes.Count)
                        {
                            chk_receive_all.CheckedChange -= chk_receive_all_checked;
                            chk_receive_all.Checked = true;
                            chk_receive_all.CheckedChange += chk_receive_all_checked;
                        }
                        else
                        {
                            chk_receive_all.CheckedChange -= chk_receive_all_checked;
                            chk_receive_all.Checked = false;
                            chk_receive_all.CheckedChange += chk_receive_all_checked;
                        }
                    };

                    // Each section box is registered whether ticked or not, so checkboxes lists
                    // every section in menu order.
                    checkboxes.Add(chk);

                    itemsContainer.AddView(checkBoxView);
                }
            }

            // The save button is built in code and added after the section boxes in the same
            // container.
            btn_save = new Button(this);
            // 700 px wide, with a 100 px top margin, centred horizontally.
            var lp = new LinearLayout.LayoutParams(700, LinearLayout.LayoutParams.WrapContent);
            lp.SetMargins(0, 100, 0, 0);
            lp.Gravity = GravityFlags.CenterHorizontal;
            btn_save.LayoutParameters = lp;
            btn_save.Background = GetDrawable(Resource.Drawable.delete_button_orange_bg);
            btn_save.Gravity = GravityFlags.Center;
            btn_save.SetLines(1);
            btn_save.SetTextColor(Color.White);
            btn_save.SetText("GUARDAR", TextView.BufferType.Normal);
            btn_save.SetTextSize(ComplexUnitType.Sp, 18);
            btn_save.Click += async delegate
            {
                bool saveResult = false;
                // The new model combines the current push user id, the app id and the chosen
                // titles; it replaces only this field, so a failed save leaves the stored copy in
                // shared preferences as it was.
                segments = new SegmentModel()
                {
                    UserId = ((RalraBexApplication)Application).OneSignalUserId,
                    AppId = Common.AppSettings.OneSignalAppId,
                    Topics = selectedCategories
                };

                // The save call runs on a pool thread; the UI thread stays free while it is
                // awaited.
                using ManualResetEvent resetEvent = new ManualResetEvent(false);
                ThreadPool.QueueUserWorkItem(arg =>
                {
                    // The result is written on the pool thread and read only after the wait below
                    // ends.
                    saveResult = new SendService().SetSegments(segments);
                    resetEvent.Set();
                });
                await Task.Run(() => resetEvent.WaitOne());

                // Only a successful save writes the new JSON to shared preferences; on success the
                // user sees an OK-only dialog, on failure an OkTryAgain one.
                if (saveResult)
                {
                    sharedPreferences.SaveKey(SharedPreferencesKey.SubscriptedCategories.ToString(), JsonConvert.SerializeObject(segments));

                    new ModalHelper()
                    {
                        Context = this,
                        Message = GetString(Resource.String.prefs_save_done_msg),
                        Title = GetString(Resource.String.prefs_confirm_msg_title),
                        NegativeAction = null,
                        PositiveAction = null,
                        WithNegative = false,
                        WithPositive = true,
                        ModalType = ModalType.OkOnly
                    }.ShowModal();
                }
                else
                {
                    new ModalHelper()
                    {
                        Context = this,
                        Message = GetString(Resource.String.prefs_save_error_msg),
                        Title = GetString(Resource.String.prefs_confirm_msg_title),
                        NegativeAction = null,
                        PositiveAction = null,
                        WithNegative = false,
                        WithPositive = true,
                        ModalType = ModalType.OkTryAgain
                    }.ShowModal();
                }
            };

            itemsContainer.AddView(btn_save);

            // Attached only now, after the section boxes are built and their saved ticks restored.
            chk_receive_all.CheckedChange += chk_receive_all_checked;

            // Ticking re-enables push and asks the user for permission; clearing disables push and
            // resets the label. Neither changes the chosen topics.
            chk_activarNotificaciones.CheckedChange += async (sender, e) =>
            {
                if (chk_activarNotificaciones.Checked)
                {
                    Com.OneSignal.Android.OneSignal.DisablePush(false);
                    await OneSignal.Default.PromptForPushNotificationsWithUserResponse();
                }
                else
                {
                    Com.OneSignal.Android.OneSignal.DisablePush(true);
                    chk_activarNotificaciones.Text = "Recibir notificaciones";
                }
            };

            // Sets the all box to match the restored choice: ticked only when the number of saved
            // titles equals the number of section boxes. Example: 3 saved titles and 3 boxes gives
            // a ticked box; saved titles for sections no longer in the menu still count.
            if (selectedCategories.Count == checkboxes.Count)
            {
                chk_receive_all.CheckedChange -= chk_receive_all_checked;
                chk_receive_all.Checked = true;
                chk_receive_all.CheckedChange += chk_receive_all_checked;
            }
            else
            {
                chk_receive_all.CheckedChange -= chk_receive_all_checked;
                chk_receive_all.Checked = false;
                chk_receive_all.CheckedChange += chk_receive_all_checked;
            }
        }

        /// <summary>
        /// Pushes the all box's state to each section box; each change fires that box's handler,
        /// which updates selectedCategories and re-syncs the all box with this handler detached.
        /// </summary>
        private void chk_receive_all_checked(object sender, EventArgs e)
        {
            if (chk_receive_all.Checked)
            {
                checkboxes.ForEach(chk => { chk.Checked = true; });
            }
            else
            {
                checkboxes.ForEach(chk => { chk.Checked = false; });
            }
        }

        /// <summary>
        /// The Home (up) item closes the screen with the slide animation; any other item is also
        /// reported as handled.
        /// </summary>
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

        /// <summary>
        /// Back finishes the activity and plays the slide-out animation in place of the default
        /// transition.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
            OverridePendingTransition(Resource.Animation.slide_right_end, Resource.Animation.slide_left_normal);
        }
    }
}
