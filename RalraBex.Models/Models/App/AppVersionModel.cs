/*
 * Holds the required app version as a plain string, not as a parsed version.
 */
namespace RalraBex.Models.Models.App
{
    public class AppVersionModel
    {
        public string RequiredAppVersion { get; set; }
    }
}
