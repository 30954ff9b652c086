/*
 * Calls the portal services against the test portal, reading the request URL from an AppSettings
 * template filled with an id. It checks the main node, a node's detail, the chain from print node
 * to edition to news, and the null a service gives when the portal cannot be reached.
 */
using RalraBex.Common;
using RalraBex.Services;
using RalraBex.Services.Api;
using Xunit;

namespace RalraBex.Tests.Services
{
    public class PortalServicesTests
    {
        /// <summary>
        /// The field initializer starts the portal for every test instance.
        /// </summary>
        private readonly string url = TestPortal.Start();

        private static ParamService Url(string format, object arg = null)
        {
            // Fills the template's first placeholder with the argument. A template with no
            // placeholder is left as it is.
            return new ParamService { Url = string.Format(format, arg) };
        }

        [Fact]
        public void NodeService_GivesTheMainNodeAndTheNodeDetail()
        {
            var service = new NodeService();

            Assert.Equal(684, service.GetAllSolr(Url(AppSettings.GetMainNode)).response.docs.Single().Id);
            // Node 701 is Nacionales and is not diagrammable.
            Assert.Equal(("Nacionales", false), service.GetAllSolr(Url(AppSettings.GetNodeDetail, 701)).response.docs.Select(n => (n.Title_en, n.IsDiagrammable)).Single());
        }

        [Fact]
        public void ThemeService_WhenThePortalCantBeReached_GivesNoColours()
        {
            // Nothing listens on port 1 of the loopback address, so the request fails and GetAll
            // gives null.
            Environment.SetEnvironmentVariable("RALRABEX_API_URL", "http://127.0.0.1:1/");
            try
            {
                Assert.Null(new ThemeService().GetAll());
            }
            finally
            {
                TestPortal.Start();
            }
        }

        [Fact]
        public void PrintedEditionService_GivesTheEditionsOfThePrintNodeAndTheirNews()
        {
            // Each lookup takes the Id found by the one before it: the print node, then its
            // edition, then that edition's news.
            var node = new NodeService().GetAllSolr(Url(AppSettings.GetPrintEditionNodes)).response.docs.Single();
            var edition = new PrintedEditionService().GetAllSolr(Url(AppSettings.GetPrintedEditionByNode, node.Id)).response.docs.Single();
            var news = new NewsService().GetAllSolr(Url(AppSettings.GetNewsByPrintEdition, edition.Id)).response.docs.Single();

            Assert.Equal((710, 31, "Edición 1523"), (node.Id, edition.Id, edition.Edition));
            // News 103 is on page "1" of the edition.
            Assert.Equal((103, "1"), (news.Id, news.PrintEdition.Single().Page));
        }
    }
}
