/*
 * Menu actions where value 2 has no member, so the numbers run 0, 1, then 3 to 6.
 */
namespace RalraBex.Models.Enums
{
    public enum Menu
    {
        Login = 0,
        Logout = 1,
        Weather = 3,
        Preferences = 4,
        Live = 5,
        Home = 6
    }
}
