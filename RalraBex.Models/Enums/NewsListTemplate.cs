/*
 * List layouts numbered 0 to 2; NewsAdapterProperties carries one as its template.
 */
namespace RalraBex.Models.Enums
{
    public enum NewsListTemplate
    {
        NewsSection = 0,
        PrintedEdition = 1,
        SearchSection = 2
    }
}
