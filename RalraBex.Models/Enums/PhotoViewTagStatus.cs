/*
 * Two toolbar states numbered 1 and 2, so the default value 0 has no name.
 */
namespace RalraBex.Models.Enums
{
    public enum PhotoViewTagStatus
    {
        ShowingToolbar = 1,
        HidingToolbar = 2
    }
}
