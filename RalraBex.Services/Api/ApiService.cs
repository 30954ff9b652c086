/*
 * Fetches a Solr-style response of T from the URL in the given parameters.
 */
using RalraBex.Models.Models.Solr;

namespace RalraBex.Services.Api
{
    public class ApiService<T>
    {
        public SolrResponse<T> GetAllSolr(ParamService parameters)
        {
            var service = new Services();
            return service.Get<SolrResponse<T>>(parameters);
        }
    }
}
