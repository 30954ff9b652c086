using System.Reflection;
using RalraBex.Models.Models.News;
using RalraBex.Services;
using Xunit;

namespace RalraBex.Tests.Services
{
    public class NewsServiceTests
    {
        private readonly NewsService service = new NewsService();

        public NewsServiceTests()
        {
            TestPortal.Start();
        }

        private static int[] Ids(IEnumerable<NewsModel> news)
        {
            return news.Select(n => n.Id).ToArray();
        }

        [Fact]
        public void GetByCategory_Home_ListsTheMainNodesLayoutInItsOrder()
        {
            Assert.Equal(new[] { 105, 111, 101, 109, 103, 112, 107 }, Ids(service.GetByCategory(684, 0, 10)));
        }

        [Theory]
        [InlineData(0, 10, new[] { 112, 101, 115, 103, 105, 107, 108, 109, 110, 111 })]
        [InlineData(10, 10, new[] { 113, 114 })]
        [InlineData(20, 10, new int[0])]
        public void GetByCategory_DiagrammableSection_PagesItsLayoutInOrder(int from, int take, int[] expected)
        {
            Assert.Equal(expected, Ids(service.GetByCategory(700, from, take)));
        }

        [Theory]
        [InlineData(701, "Nacionales", 0, 2, new[] { 101, 102 })]
        [InlineData(701, "Nacionales", 4, 2, new[] { 113 })]
        [InlineData(702, "Deportes", 0, 10, new[] { 115, 107, 110, 112, 111, 108, 109, 114 })]
        public void GetByCategory_PlainSection_PagesPublishedNewsOfTheSlugNewestFirst(int id, string name, int from, int take, int[] expected)
        {
            Assert.Equal(expected, Ids(service.GetByCategory(id, from, take, name)));
        }

        [Fact]
        public void SearchNews_ListsTitleMatchesBeforeDescriptionMatches()
        {
            Assert.Equal(new[] { 115, 110, 108, 114 }, Ids(service.SearchNews("selección")));
        }

        [Theory]
        [InlineData("7,3,9", new[] { 7, 3 })]
        [InlineData("7,x", new[] { 3, 7 })]
        public void OrderNewsByLayoutInstanceIdsResult_FollowsTheIdsAndDropsMissingOnes(string ids, int[] expected)
        {
            var order = typeof(NewsService).GetMethod("OrderNewsByLayoutInstanceIdsResult", BindingFlags.NonPublic | BindingFlags.Instance);
            var news = new List<NewsModel> { new NewsModel { Id = 3 }, new NewsModel { Id = 7 } };

            Assert.Equal(expected, Ids((List<NewsModel>)order.Invoke(service, new object[] { news, ids })));
        }
    }
}
