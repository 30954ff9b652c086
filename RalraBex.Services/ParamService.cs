/*
 * Carries a request URL and headers; Header starts as an empty dictionary so Get can enumerate it.
 */
namespace RalraBex.Services
{
    public class ParamService
    {
        public string Url { get; set; }
        public Dictionary<string, string> Header = new Dictionary<string, string>();

    }
}
