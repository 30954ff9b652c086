/*
 * Holds an id, a name and an email bound from a Graph response.
 */
namespace RalraBex.Models.Models.User
{
    public class FacebookGraphResponseModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
