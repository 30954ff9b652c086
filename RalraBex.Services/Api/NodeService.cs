/*
 * Binds the generic Solr fetch to node models.
 */
using RalraBex.Models.Models.Node;

namespace RalraBex.Services.Api
{
    public class NodeService : ApiService<NodeModel>
    {
    }
}
