/*
 * A generic Solr response envelope: numFound counts all matches, while docs holds only the
 * returned slice, which begins at offset start.
 */
namespace RalraBex.Models.Models.Solr
{
    public class SolrResponse<T>
    {
        public ResponseHeader responseHeader { get; set; }
        public Response<T> response { get; set; }
    }

    public class Params
    {
        public string q { get; set; }
        public string wt { get; set; }
    }

    public class Response<T>
    {
        public int numFound { get; set; }
        public int start { get; set; }
        public T[] docs { get; set; }
    }
}
