/*
 * An error code and its description, both held as strings.
 */
namespace RalraBex.Models.Models.User
{
    public class ErrorModel
    {
        public string Error { get; set; }
        public string Error_description { get; set; }
    }
}
