/*
 * Login methods numbered 0 to 2: Common, Facebook and Apple.
 */
namespace RalraBex.Models.Enums
{
    public enum LoginType
    {
        Common = 0,
        Facebook = 1,
        Apple = 2
    }
}
