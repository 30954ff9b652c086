using Device;
using Xunit;

namespace RalraBex.Tests.Droid
{
    /// <summary>
    /// The phone stand-in running the app against the portal started in the test process, driven
    /// by the commands a user types; each phone has a data folder of its own.
    /// </summary>
    public sealed class TestPhone
    {
        private readonly Phone phone;

        public TestPhone(string dataDir = null, bool startPortal = true)
        {
            if (startPortal)
                TestPortal.Start();
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "ralrabex-phone-" + Guid.NewGuid().ToString("N"));
            phone = new Phone(DataDir);
            Screen = Check(phone.Start());
        }

        public string DataDir { get; }

        /// <summary>
        /// What the last command left on screen, with the log it wrote.
        /// </summary>
        public string Screen { get; private set; }

        public string Run(params string[] commands)
        {
            foreach (var command in commands)
                Screen = Check(phone.Run(command));
            return Screen;
        }

        /// <summary>
        /// The app started again on the same phone, as after closing it.
        /// </summary>
        public TestPhone Restart() => new TestPhone(DataDir);

        public static TestPhone AtHome()
        {
            var phone = new TestPhone();
            phone.Run("tap btn_login_continue");
            return phone;
        }

        public static TestPhone LoggedIn()
        {
            var phone = new TestPhone();
            phone.Run("type username lector@correo.example", "type password Clave1!", "tap btn_login");
            return phone;
        }

        public static int Count(string screen, string text) => screen.Split(text).Length - 1;

        private static string Check(string screen)
        {
            Assert.DoesNotContain("log: error:", screen);
            return screen;
        }
    }
}
