/*
 * Shows a city's forecast. OnCreate fetches the allowed cities on a pool thread, adds one tappable
 * text per city, then shows the saved default city or, when none is saved, the first city. Tapping
 * a city saves it as default and shows it. ShowWeather fetches that city's days on a pool thread
 * and, after its await, replaces the day rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using RalraBex.Droid.Helpers;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.Weather;
using RalraBex.Services.Api;

namespace RalraBex.Droid
{
    /// <summary>
    /// The weather of a city chosen among the allowed ones; the choice is kept and shown on the
    /// next visit.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WeatherActivity : BaseActivity
    {
        // UI
        private LinearLayout citiesLayout, daysLayout;
        private TextView txtCity;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.weather_layout);
            SetupActionbar(false, GetString(Resource.String.weather_title));
            AnalyticsHelper.TrackScreen(this, "Clima");

            citiesLayout = FindViewById<LinearLayout>(Resource.Id.weatherCities);
            daysLayout = FindViewById<LinearLayout>(Resource.Id.weatherDays);
            txtCity = FindViewById<TextView>(Resource.Id.weatherCity);

            List<string> cities = null;
            using var resetEvent = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(arg =>
            {
                cities = new WeatherService().GetCities();
                resetEvent.Set();
            });
            // The wait blocks a pool thread; after the await the code is back on the main thread,
            // where views can be added.
            await Task.Run(() => resetEvent.WaitOne());

            // A null city list adds no options, and the default can then come only from
            // preferences.
            foreach (var city in cities ?? new List<string>())
            {
                var txtCityOption = new TextView(this) { Text = city };
                txtCityOption.Click += delegate
                {
                    // The choice is saved before its forecast is fetched, so it is kept even when
                    // that fetch returns nothing.
                    sharedPreferences.SaveKey(SharedPreferencesKey.DefaultCity.ToString(), city);
                    ShowWeather(city);
                };
                citiesLayout.AddView(txtCityOption);
            }

            var defaultCity = sharedPreferences.GetKey<string>(SharedPreferencesKey.DefaultCity.ToString());
            // With nothing saved and cities "A" and "B", "A" is shown; with nothing saved and no
            // cities, null goes in and ShowWeather returns at once.
            ShowWeather(string.IsNullOrEmpty(defaultCity) ? cities?.FirstOrDefault() : defaultCity);
        }

        /// <summary>
        /// Being async void, each call runs on its own; two quick taps start two fetches, and each
        /// replaces the rows when its own fetch completes.
        /// </summary>
        private async void ShowWeather(string city)
        {
            if (city == null)
                return;

            List<WeatherModel> days = null;
            using var resetEvent = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(arg =>
            {
                days = new WeatherService().GetByCity(city);
                resetEvent.Set();
            });
            await Task.Run(() => resetEvent.WaitOne());

            txtCity.Text = city;
            // Clearing first keeps the previous city's days from staying under the new ones.
            daysLayout.RemoveAllViews();
            foreach (var day in days ?? new List<WeatherModel>())
            {
                // Inflating with a null parent means the row's root layout parameters aren't
                // applied.
                var row = LayoutInflater.Inflate(Resource.Layout.weather_item, null);
                row.FindViewById<TextView>(Resource.Id.weatherDate).Text = day.Date;
                row.FindViewById<TextView>(Resource.Id.weatherDescription).Text = day.Description;
                // MinTemperature 12 and MaxTemperature 25 show as "12° / 25°".
                row.FindViewById<TextView>(Resource.Id.weatherTemperature).Text = $"{day.MinTemperature}° / {day.MaxTemperature}°";
                daysLayout.AddView(row);
            }
        }
    }
}
