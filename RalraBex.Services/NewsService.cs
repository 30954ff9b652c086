/*
 * Fetches news listings from Solr-backed endpoints in three ways: the home listing follows the
 * main node to its category's asset ids and returns news in that id order; a diagrammable category
 * fetches a paged slice of its asset ids; any other category is queried by lowercased name with
 * from and take. It also runs a free-text title and description search.
 */
using RalraBex.Common;
using RalraBex.Common.Helpers;
using RalraBex.Models.Models.News;
using RalraBex.Services.Api;

namespace RalraBex.Services
{
    public class NewsService : ApiService<NewsModel>
    {
        /// <summary>
        /// Rebuilds the list in the order of the comma-separated ids, dropping ids with no matching
        /// news and repeating an item for a repeated id; e.g. ids "7,3,9" with news 3 and 7 give
        /// [7, 3]. Any exception, such as a non-numeric id, returns the input unordered.
        /// </summary>
        private List<NewsModel> OrderNewsByLayoutInstanceIdsResult(List<NewsModel> news, string assetsIds)
        {
            try
            {
                var orderedNews = new List<NewsModel>();
                assetsIds.Split(',').ToList().ForEach(id =>
                {
                    if (news.Any(x => x.Id == Convert.ToInt32(id)))
                    {
                        orderedNews.Add(news.First(x => x.Id == Convert.ToInt32(id)));
                    }
                });
                return orderedNews;
            }
            catch (Exception ex)
            {
                return news;
            }
        }
        public List<NewsModel> GetByCategory(int id, int from, int take, string categoryName = null)
        {
            var assetsService = new AssetsService();
            var news = new List<NewsModel>();
            if (id == AppSettings.HomeId)
            {
                // The first doc of the main node response supplies the category id whose asset ids
                // define the home listing.
                var response = new NodeService().GetAllSolr(new ParamService { Url = AppSettings.GetMainNode });
                var assetsForHome = assetsService.GetAllSolr(new ParamService { Url = AppSettings.ApiUrl + string.Format(AppSettings.GetAssetsIdByCategory, response.response?.docs.FirstOrDefault().Id) });
                var newsForHome = GetAllSolr(new ParamService { Url = AppSettings.ApiUrl + string.Format(AppSettings.GetNewsForListingHome, SolrHelper.BuildIdsForSolrQuery(assetsForHome.response.docs.FirstOrDefault().AssetIds, 0, 0)) })
                                    ?.response.docs?.ToList();
                // Re-sorting puts the fetched news in the same sequence as the asset ids, which
                // the query result need not follow.
                news = OrderNewsByLayoutInstanceIdsResult(newsForHome, assetsForHome.response.docs.FirstOrDefault().AssetIds);
            }
            else
            {
                var node = new NodeService().GetAllSolr(new ParamService { Url = string.Format(AppSettings.GetNodeDetail, id) }).response.docs.FirstOrDefault();
                if (node.IsDiagrammable == true)
                {
                    var assetsIdsResult = assetsService.GetAllSolr(new ParamService { Url = AppSettings.ApiUrl + string.Format(AppSettings.GetAssetsIdByCategory, id) });
                    // The helper takes a 1-based inclusive range, so the 0-based from/take of the
                    // listing path become from + 1 and from + take.
                    var ids = SolrHelper.BuildIdsForSolrQuery(assetsIdsResult.response.docs.FirstOrDefault().AssetIds, from + 1, from + take);
                    // An empty id string skips the query, so news stays the empty list created
                    // above.
                    if (!string.IsNullOrEmpty(ids))
                    {
                        var result = GetAllSolr(new ParamService { Url = AppSettings.ApiUrl + string.Format(AppSettings.GetNewsForListingHome, ids) });
                        news = result?.response.docs?.ToList();
                    }
                }
                else
                {
                    // Non-diagrammable categories are paged by the endpoint itself, with from and
                    // take passed unchanged and the category name lowercased.
                    news = GetAllSolr(new ParamService { Url = AppSettings.ApiUrl + string.Format(AppSettings.GetNewsForListing, categoryName.ToLower(), from, take) })
                                    .response.docs?.ToList();
                }
            }
            return news;
        }

        public List<NewsModel> SearchNews(string searchText)
        {
            var parameters = new ParamService();
            // Title phrase matches are boosted 10 and description matches 1, with the newest
            // PublicationDate first; the text is percent-escaped before it goes into the query.
            parameters.Url = string.Format(AppSettings.GetSearch, $"Title_en:\"{Uri.EscapeDataString(searchText)}\"^10 OR Description_en:(\"{Uri.EscapeDataString(searchText)}\")^1" + "&sort=PublicationDate desc");

            // A search the portal can't answer finds nothing.
            var result = GetAllSolr(parameters);
            return result?.response.docs?.ToList() ?? new List<NewsModel>();
        }

        public List<NewsModel> SearchNewsiOS(ParamService param)
        {

            // The caller's parameters are used as given, with no fallback for a failed request,
            // unlike SearchNews.
            var result = GetAllSolr(param);
            return result.response.docs?.ToList();
        }
    }
}
