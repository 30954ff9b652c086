// Stand-in of the news portal's servers: one web application serving the API (at /), the site's
// header (at /), the push-sending API (under /api) and the static images (under /static).
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NewsPortalApi
{
    public static class Portal
    {
        private static readonly byte[] BlankPng = Png();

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
                return Results.Ok();
            });
            app.MapGet("/static/{**path}", (string path) => Results.Bytes(BlankPng, "image/png"));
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

        /// <summary>
        /// A 1x1 transparent PNG: signature, IHDR, IDAT (one zlib-compressed scanline), IEND.
        /// </summary>
        private static byte[] Png()
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", new byte[] { 0, 0, 0, 1, 0, 0, 0, 1, 8, 6, 0, 0, 0 });
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                zlib.Write(new byte[5]);
            }
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void Chunk(Stream png, string type, byte[] data)
        {
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number);
            png.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (var b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            png.Write(number);
        }
    }
}
