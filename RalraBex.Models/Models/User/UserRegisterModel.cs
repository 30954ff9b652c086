/*
 * Extends UserModel with a password and its confirmation.
 */
namespace RalraBex.Models.Models.User
{
    public class UserRegisterModel : UserModel
    {
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
