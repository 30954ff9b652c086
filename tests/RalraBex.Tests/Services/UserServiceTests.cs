/*
 * Checks how UserService reports a refused token, a failed registration and an external login,
 * mostly against the test portal. One test points the API URL at a small server of its own and
 * points it back at the portal before stopping that server.
 */
using Microsoft.AspNetCore.Builder;
using NewsPortalApi;
using RalraBex.Models.Models.User;
using RalraBex.Services.Api;
using Xunit;

namespace RalraBex.Tests.Services
{
    public class UserServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own service and a
        /// started portal.
        /// </summary>
        private readonly UserService service = new UserService();

        public UserServiceTests()
        {
            TestPortal.Start();
        }

        [Fact]
        public void GetUserData_WithAnUnknownToken_GivesNull()
        {
            Assert.Null(service.GetUserData("no-such-token"));
        }

        [Fact]
        public void UpdateProfileUser_WithARefusedToken_GivesFalse()
        {
            Assert.False(service.UpdateProfileUser("no-such-token", new UserModel { FirstName = "Mateo" }));
        }

        [Fact]
        public void RegisterUser_AnErrorOtherThanAnExistingEmail_GivesTheGeneralMessage()
        {
            // The passwords differ, so the portal refuses the registration for a reason other than
            // an existing email.
            var result = service.RegisterUser(new UserRegisterModel { Email = "otro@correo.example", Password = "Nuevo1!", ConfirmPassword = "Distinta1!" });

            Assert.Equal((true, "Surgió un error. Por favor, intente nuevamente"), (result.Error, result.Message));
            // No account was made, so logging in gives null.
            Assert.Null(service.Login(new LoginModel { Email = "otro@correo.example", Password = "Nuevo1!" }));
        }

        [Fact]
        public async Task RegisterUser_AServerErrorWithoutModelState_GivesTheGeneralMessage()
        {
            // Port 0 lets the system choose a free port, and the URL it chose is then read back
            // from server.Urls.
            var server = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            // The server answers with a 500 that has a Message but no ModelState.
            server.MapPost("/api/Account/Register", () => Portal.Json(new { Message = "An error has occurred." }, 500));
            await server.StartAsync();
            Environment.SetEnvironmentVariable("RALRABEX_API_URL", server.Urls.First());
            try
            {
                var result = service.RegisterUser(new UserRegisterModel { Email = "otro@correo.example", Password = "Nuevo1!", ConfirmPassword = "Nuevo1!" });

                Assert.Equal((true, "Surgió un error. Por favor, intente nuevamente"), (result.Error, result.Message));
            }
            finally
            {
                // The API URL is pointed back at the test portal before the temporary server
                // stops.
                TestPortal.Start();
                await server.StopAsync();
            }
        }

        [Theory]
        [InlineData("10203040506070", true)]
        [InlineData("99999", false)]
        public void ExternalLogin_SucceedsOnlyForTheUsersFacebookId(string facebookId, bool accepted)
        {
            // Only the Facebook id stored for this user is accepted.
            Assert.Equal(accepted, service.ExternalLogin(new ExternalLoginModel { Email = "lector@correo.example", FacebookId = facebookId }));
        }
    }
}
