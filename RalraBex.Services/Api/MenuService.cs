using RalraBex.Common;
using RalraBex.Models.Models.Header;
using RalraBex.Models.Models.Menu;

namespace RalraBex.Services.Api
{
    /// <summary>
    /// Reads the menu and header JSON from the API.
    /// </summary>
    public class MenuService
    {
        /// <summary>
        /// Returns null when the request fails.
        /// </summary>
        public MenuModel GetByCategory(int id)
        {
            var parameters = new ParamService { Url = string.Format(AppSettings.GetMenu, id) };
            var response = new Services().Get<MenuModel>(parameters);
            return response;
        }

        /// <summary>
        /// Returns null when the request fails.
        /// </summary>
        public HeaderModel GetHeader()
        {
            var parameters = new ParamService { Url = AppSettings.GetHeaderJson };
            var response = new Services().Get<HeaderModel>(parameters);
            return response;
        }
    }
}
