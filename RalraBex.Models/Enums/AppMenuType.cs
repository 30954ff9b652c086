/*
 * Four menu layouts numbered 0 to 3, running from WithHamburguer to None.
 */
namespace RalraBex.Models.Enums
{
    public enum AppMenuType
    {
        WithHamburguer = 0,
        WithBackButton = 1,
        OnlyToolbar = 2,
        None = 3
    };
}
