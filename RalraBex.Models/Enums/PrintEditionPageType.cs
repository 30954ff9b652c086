/*
 * Marks a PrintEditionPage as an ordinary page (0) or the cover (1).
 */
namespace RalraBex.Models.Enums
{
    public enum PrintEditionPageType
    {
        Page = 0,
        Cover = 1
    }
}
