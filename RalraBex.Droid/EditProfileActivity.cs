/*
 * Lets the signed-in user edit first name, last name, birth date and sex. The form is filled from
 * currentUser, and Save sends the edits through UserService. The sex radio group keeps selectedSex
 * in step with the checked button. The birth date field opens a spinner date picker, and its
 * callback OnDateSet writes the chosen date back as MM/dd/yyyy. Each text field re-runs
 * InputFieldChangeStatus, which shows or dismisses an empty-field tooltip tracked in tooltipsViews
 * under a ValidateFieldEnum id. Save checks all three fields, parses the date in the same
 * MM/dd/yyyy form, and replaces currentUser and the stored UserData only when the update reports
 * success.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bumptech.Glide;
using Google.Android.Material.TextField;
using Newtonsoft.Json;
using Refractored.Controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Tsongkha.SpinnerDatePicker;
using RalraBex.Common;
using RalraBex.Common.Helpers;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.User;
using RalraBex.Services.Api;

namespace RalraBex.Droid
{
    [Activity(Theme = "@style/AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class EditProfileActivity : BaseActivity, Tsongkha.SpinnerDatePicker.DatePickerDialog.IOnDateSetListener
    {
        // UI
        private TextInputLayout birthdateLayout;
        private TextInputEditText txtUserBirthdate, txtUserName, txtUserLastName;
        private RadioGroup rbtSex;
        private CircleImageView userImage;
        private Button btnSave;
        private RadioButton rbtMale, rbtFemale, rbtDontApply;

        // validations
        // 1: male, 2: female, 9: N/A
        private int selectedSex = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.edit_profile_layout);

            SetupActionbar(true, GetString(Resource.String.profile_edit_profile_title));

            birthdateLayout = FindViewById<TextInputLayout>(Resource.Id.txt_profile_birthdate_layout);
            txtUserBirthdate = FindViewById<TextInputEditText>(Resource.Id.txt_profile_birthdate);
            userImage = FindViewById<CircleImageView>(Resource.Id.profile_user_image);
            txtUserName = FindViewById<TextInputEditText>(Resource.Id.txt_profile_name);
            txtUserLastName = FindViewById<TextInputEditText>(Resource.Id.txt_profile_last_name);
            btnSave = FindViewById<Button>(Resource.Id.editprofile_submit);
            rbtSex = FindViewById<RadioGroup>(Resource.Id.profile_rbtsex);
            rbtMale = FindViewById<RadioButton>(Resource.Id.rbtMasculino);
            rbtFemale = FindViewById<RadioButton>(Resource.Id.rbtFemenino);
            rbtDontApply = FindViewById<RadioButton>(Resource.Id.rbtNoAplica);

            // Maps the checked button's resource id to the numeric code sent as Gender. Any other
            // id, such as -1 when the group is cleared, falls back to 1.
            rbtSex.CheckedChange += (sender, e) =>
            {
                switch (e.CheckedId)
                {
                    case Resource.Id.rbtMasculino:
                        selectedSex = 1;
                        break;
                    case Resource.Id.rbtFemenino:
                        selectedSex = 2;
                        break;
                    case Resource.Id.rbtNoAplica:
                        selectedSex = 9;
                        break;
                    default:
                        selectedSex = 1;
                        break;
                }
            };

            // The layout and the text field both open the picker. It is seeded from the stored
            // birth date on currentUser, not from the text picked so far.
            birthdateLayout.Click += (sender, e) =>
            {
                ShowDatePicker(currentUser.BirthDate);
            };

            txtUserBirthdate.Click += (sender, e) =>
            {
                ShowDatePicker(currentUser.BirthDate);
            };

            // Re-checks on every edit, so the tooltip goes away as soon as the name holds text and
            // comes back when the name is cleared.
            txtUserName.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.ProfileUserName, txtUserName);
            };

            txtUserLastName.TextChanged += (sender, e) =>
            {
                InputFieldChangeStatus(false, (int)ValidateFieldEnum.ProfileLastName, txtUserLastName);
            };

            // The birth date is checked only when focus leaves the field, because
            // InputFieldChangeStatus returns early while the field has focus.
            txtUserBirthdate.FocusChange += (sender, e) =>
            {
                InputFieldChangeStatus(e.HasFocus, (int)ValidateFieldEnum.ProfileBirthdayUser, txtUserBirthdate);
            };

            // Builds an intent for any image type and assigns it to the activity's own Intent
            // property. It is then wrapped in a chooser and started under request code 1001, the
            // code that OnActivityResult matches.
            userImage.Click += (sender, e) =>
            {
                Intent = new Intent();
                Intent.SetType("image/*");
                Intent.SetAction(Intent.ActionGetContent);
                StartActivityForResult(Intent.CreateChooser(Intent, "Select Picture"), 1001);
            };

            btnSave.Click += async (sender, e) =>
            {
                // Validation also refreshes the tooltip of every field, so a failed Save marks
                // each empty field at once.
                if (!ValidateInputsFileds())
                    return;

                // userRequest is a copy of currentUser, which takes the edits only when the update
                // call succeeds.
                UserModel userRequest = JsonConvert.DeserializeObject<UserModel>(JsonConvert.SerializeObject(currentUser));

                userRequest.FirstName = txtUserName.Text;
                userRequest.LastName = txtUserLastName.Text;
                // ParseExact throws if the text is not exactly in MM/dd/yyyy form. The form load
                // and OnDateSet both write that form; for example, 3 May 1990 is written and
                // parsed as 05/03/1990.
                userRequest.BirthDate = DateTime.ParseExact(txtUserBirthdate.Text, "MM/dd/yyyy", CultureInfo.InvariantCulture);
                userRequest.Gender = selectedSex;

                // The update runs on a pool thread while the UI thread stays free.
                var userUpdated = await Task.Run(() => new UserService().UpdateProfileUser(currentUser.AccessToken, userRequest));

                if (userUpdated)
                {
                    // currentUser takes the request object itself, so later reads of currentUser
                    // see the edited values.
                    currentUser = userRequest;

                    // The stored UserData is overwritten so the edited profile survives a
                    // restart; it is written only after the server reports success.
                    new SharedPreferencesHelper(this).SaveKey(SharedPreferencesKey.UserData.ToString(), JsonConvert.SerializeObject(currentUser));

                    var modalHelper = new ModalHelper
                    {
                        Context = this,
                        Message = GetString(Resource.String.profile_success_update_profile),
                        Title = GetString(Resource.String.profile_success_update_profile_title),
                        WithNegative = false,
                        WithPositive = true,
                        ModalType = ModalType.OkOnly
                    };

                    modalHelper.ShowModal();
                }
                else
                {
                    // On failure, currentUser and the stored data keep their old values, and only
                    // the error modal is shown.
                    var modalHelper = new ModalHelper
                    {
                        Context = this,
                        Message = GetString(Resource.String.profile_error_update_profile),
                        Title = GetString(Resource.String.profile_success_update_profile_title),
                        WithNegative = false,
                        WithPositive = true,
                        ModalType = ModalType.OkOnly
                    };

                    modalHelper.ShowModal();
                }
            };

            // fill UI
            Glide.With(this).Load(string.Format(AppSettings.ImageUrl, currentUser.ProfileImagePath)).Into(userImage);

            txtUserName.Text = currentUser.FirstName;
            txtUserLastName.Text = currentUser.LastName;
            // BirthDate is nullable. With no date the field gets null text, so Save's validation
            // stops until a date is picked.
            txtUserBirthdate.Text = currentUser.BirthDate?.ToString("MM/dd/yyyy");

            // Toggle on an unchecked radio button checks it, which fires the CheckedChange handler
            // above and sets selectedSex. A Gender outside 1, 2 and 9 toggles nothing, so
            // selectedSex keeps its starting value of 1.
            switch (currentUser.Gender)
            {
                case 1:
                    rbtMale.Toggle();
                    break;
                case 2:
                    rbtFemale.Toggle();
                    break;
                case 9:
                    rbtDontApply.Toggle();
                    break;

            }
        }

        #region private methods
        /// <summary>
        /// Opens the spinner picker at the given date, or at today when the date is null, limited
        /// to 1 Jan 1900 through today. The builder takes zero-based months, hence Month - 1; for
        /// example, 15 Aug 1985 is passed as 1985, 7, 15. This activity is the callback, so the
        /// chosen date returns through OnDateSet.
        /// </summary>
        private void ShowDatePicker(DateTime? date)
        {

            DateTime? dateToShow = DateTime.Now;
            if (date.HasValue)
            {
                dateToShow = date;
            }

            var datePickerDialog = new SpinnerDatePickerDialogBuilder()
                  .Context(this)
                  .ShowTitle(true)
                              .ShowDaySpinner(true)
                  .DefaultDate(dateToShow.Value.Year, dateToShow.Value.Month - 1, dateToShow.Value.Day)
                  .MaxDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day)
                  .MinDate(1900, 0, 1)
                  .Callback(this)
                  .Build();
            datePickerDialog.Show();
        }
        /// <summary>
        /// Turns the picker's zero-based month back into 1–12 and pads month and day to two digits.
        /// For example, year 2001, monthOfYear 0, day 9 becomes 01/09/2001, the form that Save
        /// parses.
        /// </summary>
        public void OnDateSet(Tsongkha.SpinnerDatePicker.DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            var month = (monthOfYear + 1).ToString().Length < 2 ? "0" + (monthOfYear + 1) : (monthOfYear + 1).ToString();
            var day = dayOfMonth.ToString().Length < 2 ? "0" + dayOfMonth : dayOfMonth.ToString();

            txtUserBirthdate.Text = $"{month}/{day}/{year}";
        }
        #endregion

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1001 && resultCode == Result.Ok && data != null)
            {
                Android.Net.Uri profilePath = data.Data;
            }
        }
        /// <summary>
        /// The Home (up) button leaves the screen the same way Back does, with the slide-out
        /// animation. Every item is reported as handled by returning true.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    base.OnBackPressed();
                    Finish();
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

        /// <summary>
        /// Refreshes all three tooltips first. It then passes only when name, last name and birth
        /// date all hold text; their content is not checked beyond that.
        /// </summary>
        private bool ValidateInputsFileds()
        {
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.ProfileUserName, txtUserName);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.ProfileLastName, txtUserLastName);
            InputFieldChangeStatus(false, (int)ValidateFieldEnum.ProfileBirthdayUser, txtUserBirthdate);

            return string.IsNullOrEmpty(txtUserName.Text) || string.IsNullOrEmpty(txtUserLastName.Text) || string.IsNullOrEmpty(txtUserBirthdate.Text) ? false : true;
        }

        /// <summary>
        /// Each field's tooltip is keyed by its ValidateFieldEnum value, stored in the tooltip
        /// view's Id. A new tooltip therefore replaces the first tracked one with the same Id, and
        /// its message is that enum value's description. Gaining focus changes nothing.
        /// </summary>
        private void InputFieldChangeStatus(bool hasFocus, int typeFieldValidate, TextInputEditText field)
        {
            if (hasFocus)
                return;

            var tooltip = tooltipsViews.FirstOrDefault(v => v.Id == typeFieldValidate);

            // An empty field shows its tooltip, which replaces any one tracked for it, so the
            // lookup by Id finds the one on screen.
            if (string.IsNullOrEmpty(field.Text))
            {
                var tooltipView = toolTipsManager.Show(
                    ToolTipHelper.GetTooltipByField(
                        context: this,
                        view: field,
                        rootView: FindViewById<RelativeLayout>(Resource.Id.rootEditProfileRelativeLayout),
                        message: ((ValidateFieldEnum)typeFieldValidate).GetEnumDescription(),
                        aboveAnchor: true));

                tooltipView.Id = typeFieldValidate;

                tooltipsViews.Remove(tooltip);
                tooltipsViews.Add(tooltipView);
            }
            else
            {
                // A filled field dismisses and untracks its tooltip. When no tooltip is tracked
                // for the field, nothing happens.
                if (tooltip != null)
                {
                    tooltip.PerformClick();
                    toolTipsManager.Dismiss(tooltip, true);
                    tooltipsViews.Remove(tooltip);
                }
            }
        }
    }
}
