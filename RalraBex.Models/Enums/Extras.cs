/*
 * Keys numbered 1 to 10 that name extra values such as news ids, page numbers, video URLs and the
 * radio flag.
 */
namespace RalraBex.Models.Enums
{
    public enum Extras
    {
        NewsCategoryId = 1,
        NewsCategoryName = 2,
        NewsId = 3,
        PageNumber = 4,
        NewsDetailType = 5,
        NewsCoverImageUrl = 6,
        NotificationType = 7,
        VideoUrl = 8,
        WifiRequired = 9,
        IsRadio = 10
    }
}
