/*
 * Menu placements numbered 1 to 3: Header, Footer and Sidebar; 0 has no name.
 */
namespace RalraBex.Models.Enums
{
    public enum MenuType
    {
        Header = 1,
        Footer = 2,
        Sidebar = 3
    }
}
