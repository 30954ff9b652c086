/*
 * Loads menu and header JSON from configured endpoints; the menu URL is a format string whose
 * placeholder takes the type id. Either method returns null when the request fails or the reply is
 * empty.
 */
using RalraBex.Common;
using RalraBex.Models.Models.Header;
using RalraBex.Models.Models.Menu;

namespace RalraBex.Services.Api
{
    public class MenuService
    {
        public MenuModel GetByType(int typeId)
        {
            var parameters = new ParamService { Url = string.Format(AppSettings.GetMenu, typeId) };
            return new Services().Get<MenuModel>(parameters);
        }

        public HeaderModel GetHeader()
        {
            var parameters = new ParamService { Url = AppSettings.GetHeaderJson };
            return new Services().Get<HeaderModel>(parameters);
        }
    }
}
