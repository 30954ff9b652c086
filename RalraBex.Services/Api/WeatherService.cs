/*
 * Gets weather entries for a city, inserted into a format-string URL, and the list of allowed
 * cities; both return null on failure or an empty reply.
 */
using RalraBex.Common;
using RalraBex.Models.Models.Weather;

namespace RalraBex.Services.Api
{
    public class WeatherService
    {
        public List<WeatherModel> GetByCity(string city)
        {
            var parameters = new ParamService { Url = string.Format(AppSettings.GetWeatherByCity, city) };
            return new Services().Get<List<WeatherModel>>(parameters);
        }

        public List<string> GetCities()
        {
            var parameters = new ParamService { Url = string.Format(AppSettings.GetAllowedCities) };
            return new Services().Get<List<string>>(parameters);
        }
    }
}
