namespace RalraBex.Models.Models.Solr
{
    /// <summary>
    /// Header of a Solr reply: status, query time and the echoed parameters.
    /// </summary>
    public class ResponseHeader
    {
        public int status { get; set; }
        public int QTime { get; set; }
        public Params @params { get; set; }
    }
}
