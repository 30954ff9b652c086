/*
 * Wraps the account endpoints: password login, profile lookup and update, registration, password
 * reset and Facebook-based login. Login is a two-step chain: a form POST to the token endpoint
 * yields an access token, which GetUserData sends as a Bearer header to fetch the profile. Profile
 * updates need the same token. Each call uses a fresh Services instance, so failures mostly
 * surface as null or false rather than exceptions.
 */
using System.Collections.Specialized;
using RalraBex.Common;
using RalraBex.Models.Models.User;

namespace RalraBex.Services.Api
{
    public class UserService
    {
        public UserModel Login(LoginModel loginModel)
        {
            var parameters = new ParamService { Url = AppSettings.GetToken };
            // Field names follow the OAuth password grant form, which Post sends form-encoded.
            var data = new NameValueCollection()
            {
                {"username", loginModel.Email },
                {"password", loginModel.Password },
                {"grant_type", "password" }
            };

            // Post returns null on a network failure or an empty reply, but a 400 or 500 body is
            // still deserialized, so a refused login can come back as an object without a token.
            var result = new Services().Post<LoginResultModel>(parameters, data);
            if (string.IsNullOrEmpty(result?.Access_token))
            {
                return null;
            }

            // The caller gets only a full profile, and gets null if the profile request fails even
            // though a token was issued.
            return GetUserData(result.Access_token);
        }

        public UserModel GetUserData(string token)
        {
            var parameters = new ParamService
            {
                Url = AppSettings.GetUserInfo,
                Header = new Dictionary<string, string> { { "Authorization", "Bearer " + token } }
            };
            var result = new Services().Get<UserModel>(parameters);
            if (result == null)
            {
                return null;
            }

            // Copying the token onto the model lets the caller reuse it for authorized calls such
            // as UpdateProfileUser.
            result.AccessToken = token;
            return result;
        }

        public bool UpdateProfileUser(string token, UserModel userProfile)
        {
            var parameters = new ParamService
            {
                Url = AppSettings.UpdateUserProfile,
                Header = new Dictionary<string, string> { { "Authorization", "Bearer " + token } }
            };
            var data = GetUserParametersToUpdate(userProfile);
            var service = new Services();
            // Put turns a 400 into Success false; exceptions other than WebException are not
            // caught there and reach the caller.
            var result = service.Put(parameters, data);

            return result.Success;
        }

        public RegisterResult RegisterUser(UserRegisterModel user)
        {
            var result = new RegisterResult();
            var parameters = new ParamService { Url = AppSettings.RegisterUser };
            var data = ParseUserParametersToRegister(user);
            var service = new Services();
            var response = service.Post<RegisterResult>(parameters, data);

            // A null response, meaning an empty reply or a failure Post could not parse, counts as
            // success, while any deserialized body, including 400 and 500 error bodies, counts as
            // an error.
            if (response == null)
            {
                result.Error = false;
                return result;
            }
            else if (response.ModelState?.Model?.Contains("USEX_001") == true)
            {
                // The USEX_001 code in ModelState selects the existing-user message; every other
                // body gets the generic retry message.
                result.Message = "Usuario existente, por favor, ingrese otro email";
            }
            else
            {
                result.Message = "Surgió un error. Por favor, intente nuevamente";
            }

            result.Error = true;
            return result;
        }

        public bool ForgotPassword(ForgotPasswordModel forgotPasswordUser)
        {
            var parameters = new ParamService { Url = AppSettings.ForgotPassword };
            var data = new NameValueCollection()
            {
                {"email", forgotPasswordUser.Email }
            };

            // The reply is discarded, so the method returns true whenever Post returns, including
            // after a failed request.
            new Services().Post<string>(parameters, data);

            return true;
        }

        public bool ExternalLogin(ExternalLoginModel externalLoginModel)
        {
            var parameters = new ParamService { Url = AppSettings.ExternalLogin };
            var data = new NameValueCollection()
            {
                {"email", externalLoginModel.Email },
                {"facebookId", externalLoginModel.FacebookId },
            };

            var result = new Services().Post<LoginResultModel>(parameters, data);

            // Success is judged only by a non-empty token; the token itself is neither kept nor
            // returned.
            return !string.IsNullOrEmpty(result?.Access_token);
        }

        private NameValueCollection GetUserParametersToUpdate(UserModel userProfile)
        {
            // Nullable fields map to null via ?.ToString(), which Post and Put send as an empty
            // value, e.g. "Gender="; dates are formatted with the current culture.
            return new NameValueCollection
            {
                { "Id", userProfile.Id.ToString() },
                { "Email", userProfile.Email },
                { "FirstName", userProfile.FirstName },
                { "LastName", userProfile.LastName },
                { "Address", userProfile.Address },
                { "CellPhone", userProfile.CellPhone },
                { "Country", userProfile.Country },
                { "State", userProfile.State },
                { "City", userProfile.City },
                { "Neighborhood", userProfile.Neighborhood },
                { "ZipCode", userProfile.ZipCode },
                { "Description", userProfile.Description },
                { "FacebookId", userProfile.FacebookId },
                { "IdentificationNumber", userProfile.IdentificationNumber },
                { "Gender", userProfile.Gender?.ToString() },
                { "Reference", userProfile.Reference },
                { "BirthDate", userProfile.BirthDate?.ToString() },
                { "ProfileImagePath", userProfile.ProfileImagePath },
                { "CreationDate", userProfile.CreationDate?.ToString() },
                { "HasRegistered", userProfile.HasRegistered.ToString() },
                { "LoginProvider", userProfile.LoginProvider },
                { "TimeZoneId", userProfile.TimeZoneId.ToString() },
                { "LanguageId", userProfile.LanguageId.ToString() },
            };
        }

        private NameValueCollection ParseUserParametersToRegister(UserRegisterModel user)
        {
            // IsMobile is always sent as "True", the string bool.ToString gives.
            return new NameValueCollection
            {
                { "Email", user.Email },
                { "Password", user.Password },
                { "ConfirmPassword", user.ConfirmPassword },
                { "TimeZoneId", user.TimeZoneId.ToString() },
                { "LanguageId", user.LanguageId.ToString() },
                { "IsMobile", true.ToString() }
            };
        }
    }
}
