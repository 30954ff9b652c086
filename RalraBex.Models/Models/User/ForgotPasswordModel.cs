/*
 * Carries only the email for which a password reset is requested.
 */
namespace RalraBex.Models.Models.User
{
    public class ForgotPasswordModel
    {
        public string Email { get; set; }
    }
}
