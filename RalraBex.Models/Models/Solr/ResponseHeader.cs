namespace RalraBex.Models.Models.Solr
{
    /// <summary>
    /// Header of a Solr reply; the app reads none of it.
    /// </summary>
    public class ResponseHeader
    {
    }
}
