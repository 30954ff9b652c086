namespace RalraBex.Models.Models.User
{
    /// <summary>
    /// Token answer of the OAuth password grant; Access_token binds the "access_token" key.
    /// </summary>
    public class LoginResultModel
    {
        public string Access_token { get; set; }
    }
}
