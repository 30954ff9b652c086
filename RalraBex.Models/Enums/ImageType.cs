/*
 * Chooses which stored size NewsModel.GetImage returns, either the list image or the detail image.
 */
namespace RalraBex.Models.Enums
{
    public enum ImageType
    {
        ListImage = 0,
        DetailImage = 1
    }
}
