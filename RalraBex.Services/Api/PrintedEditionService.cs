/*
 * Binds the generic Solr fetch to printed edition models.
 */
using RalraBex.Models.Models.PrintEdition;

namespace RalraBex.Services.Api
{
    public class PrintedEditionService : ApiService<PrintEditionModel>
    {
    }
}
