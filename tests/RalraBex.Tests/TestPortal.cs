using Microsoft.AspNetCore.Builder;
using NewsPortalApi;

namespace RalraBex.Tests
{
    /// <summary>
    /// The news-portal stand-in, started once in the test process on a free port of 127.0.0.1,
    /// with the app's settings (RALRABEX_*) pointed at it.
    /// </summary>
    public static class TestPortal
    {
        private static readonly object Gate = new object();
        private static WebApplication app;

        /// <summary>
        /// The portal's data: a test may read it and change it (e.g. RequiredAppVersion).
        /// </summary>
        public static PortalStore Store { get; private set; }

        /// <summary>
        /// Base URL without a trailing slash, e.g. http://127.0.0.1:41234.
        /// </summary>
        public static string Url { get; private set; }

        /// <summary>
        /// Starts the portal if needed, (re)sets the four settings to it and returns its base URL.
        /// </summary>
        public static string Start()
        {
            lock (Gate)
            {
                if (app == null)
                {
                    Store = PortalStore.Load();
                    app = Portal.Create(new[] { "--urls", "http://127.0.0.1:0" }, Store);
                    app.StartAsync().GetAwaiter().GetResult();
                    Url = app.Urls.First().TrimEnd('/');
                }
                Environment.SetEnvironmentVariable("RALRABEX_API_URL", Url + "/");
                Environment.SetEnvironmentVariable("RALRABEX_SITE_URL", Url);
                Environment.SetEnvironmentVariable("RALRABEX_SEND_URL", Url + "/api");
                Environment.SetEnvironmentVariable("RALRABEX_IMAGE_URL", Url + "/static");
                return Url;
            }
        }
    }
}
