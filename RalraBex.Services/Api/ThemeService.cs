using Newtonsoft.Json;
using RalraBex.Common;
using RalraBex.Models.Models.Theme;

namespace RalraBex.Services.Api
{
    /// <summary>
    /// Reads the section colors, which are stored as JSON text inside the theme model.
    /// </summary>
    public class ThemeService
    {
        public List<SectionsColor> GetAll()
        {
            var service = new Services();
            var parameters = new ParamService { Url = AppSettings.GetTheme };
            // Structure holds nested JSON, so it is deserialized a second time; a failed request
            // gives null.
            var result = JsonConvert.DeserializeObject<ThemesConfig>(service.Get<ThemeModel>(parameters)?.Data?.Structure ?? string.Empty);

            return result?.SectionsColors;
        }
    }
}
