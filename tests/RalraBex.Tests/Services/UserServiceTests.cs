using RalraBex.Models.Models.User;
using RalraBex.Services.Api;
using Xunit;

namespace RalraBex.Tests.Services
{
    public class UserServiceTests
    {
        private readonly UserService service = new UserService();

        public UserServiceTests()
        {
            TestPortal.Start();
        }

        [Theory]
        [InlineData("Clave1!", true)]
        [InlineData("clave1!", false)]
        public void Login_GivesTheUserWithItsTokenOnlyForTheRightPassword(string password, bool accepted)
        {
            var user = service.Login(new LoginModel { Email = "lector@correo.example", Password = password });

            Assert.Equal(accepted ? "Lucía" : null, user?.FirstName);
            Assert.Equal(accepted, user != null && TestPortal.Store.Tokens.ContainsKey(user.AccessToken));
        }

        [Fact]
        public void GetUserData_WithAnUnknownToken_GivesNull()
        {
            Assert.Null(service.GetUserData("no-such-token"));
        }

        [Fact]
        public void UpdateProfileUser_ChangesWhatGetUserDataReadsBack()
        {
            var email = "perfil@correo.example";
            service.RegisterUser(new UserRegisterModel { Email = email, Password = "Perfil1!", ConfirmPassword = "Perfil1!" });
            var user = service.Login(new LoginModel { Email = email, Password = "Perfil1!" });
            user.FirstName = "Mateo";
            user.BirthDate = new DateTime(1985, 3, 24);
            user.Gender = 1;

            Assert.True(service.UpdateProfileUser(user.AccessToken, user));
            Assert.False(service.UpdateProfileUser("no-such-token", user));
            var read = service.GetUserData(user.AccessToken);
            Assert.Equal(("Mateo", new DateTime(1985, 3, 24), 1, email), (read.FirstName, read.BirthDate, read.Gender, read.Email));
        }

        [Theory]
        [InlineData("nuevo@correo.example", "Nuevo1!", false, null)]
        [InlineData("lector@correo.example", "Nuevo1!", true, "Usuario existente, por favor, ingrese otro email")]
        [InlineData("otro@correo.example", "Distinta1!", true, "Surgió un error. Por favor, intente nuevamente")]
        public void RegisterUser_TellsANewEmailFromAnExistingOneOrAnError(string email, string confirmation, bool error, string message)
        {
            var result = service.RegisterUser(new UserRegisterModel { Email = email, Password = "Nuevo1!", ConfirmPassword = confirmation });

            Assert.Equal((error, message), (result.Error, result.Message));
            Assert.Equal(!error, service.Login(new LoginModel { Email = email, Password = "Nuevo1!" }) != null);
        }

        [Fact]
        public void ForgotPassword_SendsTheEmailToThePortal()
        {
            Assert.True(service.ForgotPassword(new ForgotPasswordModel { Email = "olvido@correo.example" }));
            Assert.Contains("olvido@correo.example", TestPortal.Store.PasswordResets);
        }

        [Theory]
        [InlineData("10203040506070", true)]
        [InlineData("99999", false)]
        public void ExternalLogin_SucceedsOnlyForTheUsersFacebookId(string facebookId, bool accepted)
        {
            Assert.Equal(accepted, service.ExternalLogin(new ExternalLoginModel { Email = "lector@correo.example", FacebookId = facebookId }));
        }
    }
}
