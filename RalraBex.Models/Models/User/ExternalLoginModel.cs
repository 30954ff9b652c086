/*
 * An email plus a Facebook id for logging in through an external account.
 */
namespace RalraBex.Models.Models.User
{
    public class ExternalLoginModel
    {
        public string Email { get; set; }
        public string FacebookId { get; set; }
    }
}
