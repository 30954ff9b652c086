/*
 * Three list item kinds with no explicit numbers, so they take 0, 1 and 2 in order.
 */
namespace RalraBex.Models.Enums
{
    public enum ViewType
    {
        ViewTypeFeaturedItem,
        ViewTypeLoading,
        ViewTypeSmallItem
    }
}
