/*
 * Reads the minimum required app version from the configured endpoint, returning null when the
 * request fails or returns nothing.
 */
using RalraBex.Common;
using RalraBex.Models.Models.App;

namespace RalraBex.Services.Api
{
    public class AppService
    {
        public string GetAppVersionRequired()
        {
            var parameters = new ParamService { Url = AppSettings.GetMinimumAppVersion };
            var response = new Services().Get<AppVersionModel>(parameters);
            return response?.RequiredAppVersion;
        }
    }
}
