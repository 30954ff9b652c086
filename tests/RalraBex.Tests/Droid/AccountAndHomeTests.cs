/*
 * Drives the Android app end to end through a TestPhone. Each test builds a phone, feeds it text
 * commands such as tap, type, submit, refresh and dialog positive, and checks the screen text that
 * Run, Screen or Restart returns. TestPortal serves the app's data, and its Store lets a test read
 * what the app sent or change what it will serve. A test that changes the portal's data or the
 * RALRABEX_API_URL variable puts the data back or calls TestPortal.Start in a finally block, so
 * this happens even when an assertion fails.
 */
using RalraBex.Droid;
using Xunit;

namespace RalraBex.Tests.Droid
{
    public class AccountAndHomeTests
    {
        [Fact]
        public void Start_OpensTheLoginTheFirstTimeAfterLoadingMenuAndTheme()
        {
            var phone = new TestPhone();

            Assert.StartsWith("== LoginActivity ==", phone.Screen);
            Assert.Contains(RalraBexApplication.appMenu, m => m.Title == "Futbol" && m.Url == "/deportes/futbol");
            Assert.Contains(RalraBexApplication.CategoriesColor, c => c.Name == "nacionales");
        }

        [Fact]
        public void Start_WithThePortalStopped_ShowsTheConnectionError()
        {
            // The API address is pointed at port 1 on the loopback, where nothing is expected to
            // answer. The phone is built without starting a portal of its own, so it stays on the
            // splash screen showing the connection dialog.
            TestPortal.Start();
            Environment.SetEnvironmentVariable("RALRABEX_API_URL", "http://127.0.0.1:1/");
            try
            {
                var phone = new TestPhone(null, startPortal: false);

                Assert.Contains("dialog: \"Sin conexión\"", phone.Screen);
                Assert.StartsWith("== SplashActivity ==", phone.Screen);
            }
            finally
            {
                TestPortal.Start();
            }
        }

        [Fact]
        public void Start_WhenTheRequiredVersionIsHigher_AsksToUpdateAndGoesNoFurther()
        {
            TestPortal.Start();
            // A required version above the one restored below gives an update dialog with no
            // positive button, so the app never leaves the splash screen.
            TestPortal.Store.RequiredAppVersion = "1.1";
            try
            {
                var phone = new TestPhone();

                Assert.StartsWith("== SplashActivity ==", phone.Screen);
                Assert.Contains("dialog: \"Nueva versión\"", phone.Screen);
                Assert.DoesNotContain("[positive", phone.Screen);
            }
            finally
            {
                TestPortal.Store.RequiredAppVersion = "1.0";
            }
        }

        [Fact]
        public void Login_EmptyFieldsShowTheirTooltips_AWrongPasswordTheErrorDialog_TheRightOneTheHome()
        {
            var phone = new TestPhone();

            // Tapping login with both fields empty flags both of them. Typing a letter and
            // clearing it, then typing a valid address, leaves only the empty password flagged.
            Assert.Equal(2, TestPhone.Count(phone.Run("tap btn_login"), "\"Campo requerido\""));
            phone.Run("tap btn_login", "type username a", "type username ");
            Assert.Equal(1, TestPhone.Count(phone.Run("type username lector@correo.example"), "\"Campo requerido\""));
            Assert.Contains("dialog: \"Usuario no encontrado\"", phone.Run("type password mala", "tap btn_login"));
            // Dismissing the error dialog and entering the right password reaches the home screen,
            // and a restart goes straight back there.
            Assert.StartsWith("== MainActivity ==", phone.Run("dialog positive", "type password Clave1!", "tap btn_login"));
            Assert.StartsWith("== MainActivity ==", phone.Restart().Screen);
        }

        [Fact]
        public void Continue_WithoutLoggingIn_OpensTheHome_AfterARestartToo_AndTheUserIconOpensTheLogin()
        {
            var phone = TestPhone.AtHome();

            Assert.StartsWith("== MainActivity ==", phone.Screen);
            // Continuing without an account survives a restart, and the user icon still leads to
            // the login.
            var restarted = phone.Restart();
            Assert.StartsWith("== MainActivity ==", restarted.Screen);
            Assert.StartsWith("== LoginActivity ==", restarted.Run("tap iv_user"));
        }

        [Fact]
        public void Register_ChecksEachFieldThenRegistersANewEmailAndRefusesAnExistingOne()
        {
            var phone = new TestPhone();
            phone.Run("tap try_login");

            Assert.Contains("\"Email inválido\"", phone.Run("type txt_user_email malo"));
            Assert.Contains("\"El password y el confirmación password son diferentes\"", phone.Run("type txt_user_password Abc12!x", "type txt_confirm_user_password Abc12!y"));
            // Equal but weak passwords raise the password-rule tooltip when register is tapped.
            // The mismatch message is gone and no dialog opens.
            Assert.Contains("\"La contraseña debe incluir", phone.Run("type txt_confirm_user_password abc", "type txt_user_password abc", "tap btn_register"));
            Assert.DoesNotContain("diferentes", phone.Screen);
            Assert.DoesNotContain("dialog:", phone.Screen);

            // A fresh address on each run means the first registration cannot collide with an
            // existing user, and registering it a second time must be refused.
            var email = "nuevo" + Guid.NewGuid().ToString("N") + "@correo.example";
            phone.Run("type txt_user_email " + email, "type txt_user_password Abc12!x", "type txt_confirm_user_password Abc12!x");
            Assert.Contains("\"Tu cuenta fue creada. Ya podés ingresar.\"", phone.Run("tap btn_register"));
            Assert.NotNull(TestPortal.Store.User(email));
            Assert.Contains("\"Usuario existente, por favor, ingrese otro email\"", phone.Run("dialog positive", "tap btn_register"));
        }

        [Fact]
        public void ForgotPassword_ABadEmailShowsItsTooltip_AGoodOneTheConfirmation()
        {
            var phone = new TestPhone();
            phone.Run("tap forgot_password");

            Assert.Contains("\"Email inválido\"", phone.Run("type txt_forgot_password_email malo"));
            // These edits end on a bad address, so the tooltip stays up until the valid address
            // typed next clears it.
            phone.Run("type txt_forgot_password_email malo2", "type txt_forgot_password_email lector@correo.example", "type txt_forgot_password_email malo");
            Assert.DoesNotContain("Email inválido", phone.Run("type txt_forgot_password_email lector@correo.example"));
            Assert.Contains("dialog: \"Contraseña\"", phone.Run("tap btn_forgot_password_submit"));
            // The portal records the address for which the reset was requested.
            Assert.Contains("lector@correo.example", TestPortal.Store.PasswordResets);
        }

        [Fact]
        public void Home_ListsTheHomeLayoutInOrder_FeaturedFirst_WithSectionColours_AndRefreshReloads()
        {
            var phone = TestPhone.AtHome();
            var screen = phone.Screen;

            var titles = new[] { "Gobierno anuncia inversión en hospitales", "Resumen en video del clásico", "Congreso aprueba la reforma educativa" };
            Assert.True(screen.IndexOf(titles[0]) < screen.IndexOf(titles[1]) && screen.IndexOf(titles[1]) < screen.IndexOf(titles[2]));
            Assert.Contains("[mainRecyclerView] RecyclerView (7 rows)", screen);
            // Only one of the seven rows shows a description.
            Assert.Equal(1, TestPhone.Count(screen, "[newsItemDescription]"));
            Assert.Contains("\"Nacionales\" #FF2471A3", screen);
            Assert.Contains("\"Futbol\" #FF28B463", screen);
            Assert.DoesNotContain("(loading)", screen);

            // Prepending asset 113 to the ids of layout node 684 adds one row after a refresh. The
            // ids are put back in finally.
            var layout = TestPortal.Store.Collections["LayoutInstance"].First(l => (int)l["NodeId"] == 684);
            var ids = (string)layout["AssetIds"];
            layout["AssetIds"] = "113," + ids;
            try
            {
                Assert.Contains("(8 rows)", phone.Run("refresh mainRecyclerView"));
            }
            finally
            {
                layout["AssetIds"] = ids;
            }

            // With the API unreachable, a refresh empties the list instead of keeping the rows
            // already shown.
            Environment.SetEnvironmentVariable("RALRABEX_API_URL", "http://127.0.0.1:1/");
            try
            {
                Assert.Contains("[mainRecyclerView] RecyclerView (0 rows)", phone.Run("refresh mainRecyclerView"));
            }
            finally
            {
                TestPortal.Start();
            }
        }

        [Fact]
        public void Search_ListsTheMatchesOfAQueryOfTwoLettersOrMore()
        {
            var phone = TestPhone.AtHome();
            phone.Run("tap iv_find");

            // A one-letter query lists nothing, while a full word gives four rows. An unreachable
            // API later gives none.
            Assert.Contains("[searchRecycler] RecyclerView (0 rows)", phone.Run("submit search_news s"));
            Assert.Contains("(4 rows)", phone.Run("submit search_news selección"));

            Environment.SetEnvironmentVariable("RALRABEX_API_URL", "http://127.0.0.1:1/");
            try
            {
                Assert.Contains("[searchRecycler] RecyclerView (0 rows)", phone.Run("submit search_news gol"));
            }
            finally
            {
                TestPortal.Start();
            }
        }
    }
}
