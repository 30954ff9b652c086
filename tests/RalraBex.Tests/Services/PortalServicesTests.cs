using System.Collections.Specialized;
using Newtonsoft.Json;
using RalraBex.Common;
using RalraBex.Models.Models.News;
using RalraBex.Models.Models.Notifications;
using RalraBex.Services;
using RalraBex.Services.Api;
using Xunit;

namespace RalraBex.Tests.Services
{
    public class PortalServicesTests
    {
        private readonly string url = TestPortal.Start();

        private static ParamService Url(string format, object arg = null)
        {
            return new ParamService { Url = string.Format(format, arg) };
        }

        [Fact]
        public void MenuService_GetByCategory_GivesTheSidebarTree()
        {
            var menu = new MenuService().GetByCategory(3);

            Assert.Equal(new[] { "Home", "Destacados", "Nacionales", "Deportes", "Opinion" }, menu.Items.Select(i => i.Title));
            Assert.Equal(("/deportes/futbol", 704), (menu.Items[3].Childs[0].Menu.Url, menu.Items[3].Childs[0].Menu.NodeId));
        }

        [Fact]
        public void MenuService_GetHeader_GivesTheProgrammesWithAbsoluteImages()
        {
            var header = new MenuService().GetHeader();

            Assert.Equal(new[] { "Noticiero Central", "Radio Portal" }, header.Program.Where(p => p.Live).Select(p => p.Title));
            Assert.Equal(url + "/static/programas/radio.png", header.Program[1].Image);
        }

        [Fact]
        public void ThemeService_GetAll_GivesTheSectionColours()
        {
            Assert.Equal("#28B463", new ThemeService().GetAll().Single(c => c.Name == "futbol").Color);
        }

        [Fact]
        public void WeatherService_GivesTheCitiesAndTheDaysOfOne()
        {
            var service = new WeatherService();

            Assert.Equal(new[] { "Quito", "Guayaquil", "Cuenca" }, service.GetCities());
            Assert.Equal(new[] { ("2025-06-10", 20, 7), ("2025-06-11", 18, 8) },
                service.GetByCity("Cuenca").Select(w => (w.Date, w.MaxTemperature, w.MinTemperature)));
        }

        [Theory]
        [InlineData("usuario-1", true)]
        [InlineData("", false)]
        public void SendService_SetSegments_GivesWhetherThePortalRecordedThem(string userId, bool recorded)
        {
            var topics = new List<string> { "deportes", "nacionales" };

            Assert.Equal(recorded, new SendService().SetSegments(new SegmentModel { UserId = userId, AppId = "app", Topics = topics }));
            Assert.Equal(recorded ? topics : null, TestPortal.Store.Segments.GetValueOrDefault(userId)?.Topics);
        }

        [Fact]
        public void AppService_GetAppVersionRequired_GivesThePortalsVersion()
        {
            TestPortal.Store.RequiredAppVersion = "2.5";
            try
            {
                Assert.Equal("2.5", new AppService().GetAppVersionRequired());
            }
            finally
            {
                TestPortal.Store.RequiredAppVersion = "1.0";
            }
        }

        [Fact]
        public void GalleryService_GivesTheGalleryOfANews()
        {
            var news = new NewsService().GetAllSolr(Url(AppSettings.ApiUrl + AppSettings.GetNewsDetail, 112)).response.docs.Single();
            var gallery = new GalleryService().GetAllSolr(Url(AppSettings.GetGalleries, news.Galleries[0])).response.docs.Single();

            Assert.Equal(new[] { "image", "video" }, gallery.Discriminator);
            Assert.Equal("https://video.newsportal.example/clip.mp4", gallery.MediaUrls[1]);
            Assert.Equal(string.Format(AppSettings.ImageUrl, "galerias/1/estadio-s3.jpg"), JsonConvert.DeserializeObject<ImageSizesModel>(gallery.MediaSizesPaths[0]).Size3Path);
        }

        [Fact]
        public void NodeService_GivesTheMainNodeAndTheNodeDetail()
        {
            var service = new NodeService();

            Assert.Equal(684, service.GetAllSolr(Url(AppSettings.GetMainNode)).response.docs.Single().Id);
            Assert.Equal(("Nacionales", false), service.GetAllSolr(Url(AppSettings.GetNodeDetail, 701)).response.docs.Select(n => (n.Title_en, n.IsDiagrammable)).Single());
        }

        [Fact]
        public void AssetsService_GivesTheLayoutIdsOfANode()
        {
            var layout = new AssetsService().GetAllSolr(Url(AppSettings.ApiUrl + AppSettings.GetAssetsIdByCategory, 684)).response.docs.Single();

            Assert.Equal("105,111,101,109,103,112,107", layout.AssetIds);
        }

        [Fact]
        public void PrintedEditionService_GivesTheEditionsOfThePrintNodeAndTheirNews()
        {
            var node = new NodeService().GetAllSolr(Url(AppSettings.GetPrintEditionNodes)).response.docs.Single();
            var edition = new PrintedEditionService().GetAllSolr(Url(AppSettings.GetPrintedEditionByNode, node.Id)).response.docs.Single();
            var news = new NewsService().GetAllSolr(Url(AppSettings.GetNewsByPrintEdition, edition.Id)).response.docs.Single();

            Assert.Equal((710, 31, "Edición 1523"), (node.Id, edition.Id, edition.Edition));
            Assert.Equal((103, "1"), (news.Id, news.PrintEdition.Single().Page));
        }

        [Fact]
        public void Services_Post_GivesTheErrorBodyOn400()
        {
            var data = new NameValueCollection { { "username", "lector@correo.example" }, { "password", "mal" }, { "grant_type", "password" } };

            var error = new RalraBex.Services.Services().Post<Dictionary<string, string>>(Url(AppSettings.GetToken), data);

            Assert.Equal("invalid_grant", error["error"]);
        }
    }
}
