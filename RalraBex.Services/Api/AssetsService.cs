/*
 * Binds the generic Solr fetch to layout instance models.
 */
using RalraBex.Models.Models.Layoutinstance;

namespace RalraBex.Services.Api
{
    public class AssetsService : ApiService<LayoutInstanceModel>
    {
    }
}
