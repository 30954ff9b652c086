/*
 * The email and password used for a common login.
 */
namespace RalraBex.Models.Models.User
{
    public class LoginModel
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
