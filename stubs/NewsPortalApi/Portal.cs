// Stand-in of the news portal's servers: one web application serving the API (at /), the site's
// header (at /) and the push-sending API (under /api).
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NewsPortalApi
{
    public static class Portal
    {
        /// <summary>
        /// Builds the portal over the given store (by default the one data.json holds); it
        /// listens on --urls, or on http://127.0.0.1:5080.
        /// </summary>
        public static WebApplication Create(string[] args, PortalStore store = null)
        {
            store ??= PortalStore.Load();
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            }
            var app = builder.Build();

            // ApiUrl ends with a slash and the app adds "/api/...": "//" becomes "/" before routing.
            app.Use((context, next) =>
            {
                context.Request.Path = new PathString(Regex.Replace(context.Request.Path.Value ?? "", "/{2,}", "/"));
                return next(context);
            });
            app.UseRouting();

            app.MapGet("/api/{collection}/GetAllSolr", (string collection, HttpRequest request) =>
                store.Collections.TryGetValue(collection, out var docs) ? Json(Solr.Answer(docs, request.Query)) : Results.NotFound());
            app.MapGet("/api/LayoutInstance/GetSolrByNodeId", (int nodeid) =>
                Json(Solr.Answer(store.Collections["LayoutInstance"], "NodeId:" + nodeid, new string[0], null, 0, 10)));
            app.MapGet("/api/Menu/GetByTypeId", (int typeId) =>
                store.Menus.FirstOrDefault(m => (int)m["Type"] == typeId) is JObject menu ? Json(menu) : Results.NotFound());
            app.MapGet("/api/Theme/GetAllSolr", () => Json(new
            {
                Data = new { Id = store.Theme["Id"], Structure = store.Theme["Structure"].ToString(Formatting.None), CreationDate = store.Theme["CreationDate"] },
                Pagination = (object)null
            }));
            app.MapGet("/api/Weather/GetCities", () => Json(store.Weather.Select(w => (string)w["City"]).Distinct()));
            app.MapGet("/api/Weather/GetByCity", (string city) =>
                Json(store.Weather.Where(w => string.Equals((string)w["City"], city, StringComparison.OrdinalIgnoreCase))));
            app.MapGet("/api/App/GetAppVersionRequired", (string platform) => Json(new { store.RequiredAppVersion }));
            app.MapGet("/api/header/getHeader", (HttpRequest request) =>
            {
                // Programme images are paths on the portal: they are answered as absolute URLs.
                var header = (JObject)store.Header.DeepClone();
                var root = new Uri($"{request.Scheme}://{request.Host}{request.PathBase}/");
                foreach (var program in header["p"])
                {
                    program["i"] = new Uri(root, (string)program["i"]).ToString();
                }
                return Json(header);
            });
            app.MapPost("/api/segments", (Segment segment) =>
            {
                if (string.IsNullOrEmpty(segment?.UserId))
                {
                    return Results.BadRequest();
                }
                store.Segments[segment.UserId] = segment;
                store.Save();
                return Results.Ok();
            });
            Accounts.Map(app, store);
            return app;
        }

        /// <summary>
        /// A JSON answer written with Newtonsoft (the data are JObjects).
        /// </summary>
        public static IResult Json(object value, int status = 200)
        {
            return Results.Text(JsonConvert.SerializeObject(value), "application/json", Encoding.UTF8, status);
        }
    }
}
