/*
 * Binds the generic Solr fetch to gallery models.
 */
using RalraBex.Models.Models.Gallery;

namespace RalraBex.Services.Api
{
    public class GalleryService : ApiService<GalleryModel>
    {
    }
}
