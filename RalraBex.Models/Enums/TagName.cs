/*
 * A single tag key, NewsId, set to 1; Extras.NewsId is a separate member with value 3.
 */
namespace RalraBex.Models.Enums
{
    public enum TagName
    {
        NewsId = 1
    }
}
