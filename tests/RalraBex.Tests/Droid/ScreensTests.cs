/*
 * Drives the app screen by screen, sending TestPhone the text commands a user would give and
 * checking the screen text and log lines each command returns. The helpers open side-menu entries,
 * read list titles off a screen and look up expected titles in the portal's News collection. Most
 * tests start from AtHome, which continues past the login screen without an account. Tests that
 * change the portal's shared store or an environment variable undo that in a finally block, or
 * call TestPortal.Start again there, so later tests see the usual data.
 */
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using RalraBex.Models.Models.User;
using RalraBex.Services.Api;
using Xunit;

namespace RalraBex.Tests.Droid
{
    public class ScreensTests
    {
        /// <summary>
        /// Opens the side menu unless it is open, and taps one of its entries.
        /// </summary>
        private static string Menu(TestPhone phone, string entry)
        {
            // A visible "Formatos" entry is taken to mean the menu is already open, so "up" is
            // sent only when it is missing. The entry is then tapped by its quoted text.
            if (!phone.Screen.Contains("TextView \"Formatos\""))
                phone.Run("up");
            return phone.Run("tap \"" + entry + "\"");
        }

        /// <summary>
        /// Takes the quoted text of each line tagged newsItemTitle, in screen order. For example,
        /// [newsItemTitle] TextView "Foo" gives Foo. The dot does not match a newline, so each
        /// match stays within one line.
        /// </summary>
        private static string[] Titles(string screen) => Regex.Matches(screen, "\\[newsItemTitle\\] TextView \"(.*)\"").Select(m => m.Groups[1].Value).ToArray();

        /// <summary>
        /// Reads the English title of the news with this Id from the portal's store. First throws
        /// when no news has that Id.
        /// </summary>
        private static string Title(int id) => (string)TestPortal.Store.Collections["News"].First(n => (int)n["Id"] == id)["Title_en"];

        [Fact]
        public void SideMenu_OpensEachEntry()
        {
            var phone = TestPhone.AtHome();

            // From home, "up" opens the side menu.
            Assert.Contains("TextView \"Preferencias\"", phone.Run("up"));
            // A section entry opens NewsActivity with the section name as the toolbar title.
            Assert.StartsWith("== NewsActivity ==\n[toolbar_title] TextView \"Nacionales\"", Menu(phone, "Nacionales"));
            phone.Run("back");
            // Opinion and Formatos are checked only by the browser URL they log, and no "back"
            // follows either of them.
            Assert.Contains("log: browser: https://blog.newsportal.example/opinion", Menu(phone, "Opinion"));
            Assert.Contains("log: browser: https://www.newsportal.example/formatoactivo", Menu(phone, "Formatos"));
            Assert.StartsWith("== WeatherActivity ==", Menu(phone, "Clima"));
            phone.Run("back");
            Assert.StartsWith("== LiveActivity ==", Menu(phone, "En vivo"));
            phone.Run("back");
            Assert.StartsWith("== SearchActivity ==", Menu(phone, "Buscar"));
            phone.Run("back");
            Assert.StartsWith("== PreferencesActivity ==", Menu(phone, "Preferencias"));
            phone.Run("back");
            Assert.StartsWith("== MainActivity ==", Menu(phone, "Home"));
        }

        [Fact]
        public void SectionList_PlainSectionNewestFirst_DiagrammableInLayoutOrderPagedToTheEnd_AndRefresh()
        {
            var phone = TestPhone.AtHome();

            // The plain section Nacionales lists exactly these five news, in this order.
            Assert.Equal(new[] { 101, 102, 103, 105, 113 }.Select(Title), Titles(Menu(phone, "Nacionales")));
            phone.Run("back");
            var screen = Menu(phone, "Destacados");
            // The diagrammable section Destacados first shows 11 rows, followed by a loading row
            // that means more rows follow.
            Assert.Contains("(11 rows)", screen);
            Assert.Contains("(loading)", screen);
            // Scrolling to the end loads the rest. There are then 12 titles in layout order, and
            // the loading row is gone.
            screen = phone.Run("scroll mainRecyclerView");
            Assert.Equal(new[] { 112, 101, 115, 103, 105, 107, 108, 109, 110, 111, 113, 114 }.Select(Title), Titles(screen));
            Assert.DoesNotContain("(loading)", screen);
            // A refresh goes back to the first page of 11 rows.
            Assert.Contains("(11 rows)", phone.Run("refresh mainRecyclerView"));
        }

        [Fact]
        public void SectionList_LoadsPagesWithoutRepeatsUpToMaxNewsDisplay()
        {
            // The portal is started before its store is read.
            TestPortal.Start();
            var news = TestPortal.Store.Collections["News"];
            var template = news.First(n => (int)n["Id"] == 101);
            // Adds 85 copies of news 101 with Ids 5000 to 5084 and titles "Nota 0" to "Nota 84".
            // Each copy is dated one day earlier than the one before it, counting back from
            // 2020-01-01, so "Nota 0" is the newest copy.
            var extra = Enumerable.Range(0, 85).Select(i =>
            {
                var copy = (JObject)template.DeepClone();
                copy["Id"] = 5000 + i;
                copy["Title_en"] = "Nota " + i;
                copy["PublicationDate"] = new DateTime(2020, 1, 1).AddDays(-i).ToString("yyyy-MM-ddTHH:mm:ssZ");
                return copy;
            }).ToList();
            // The shared News list is changed only under a lock on the list itself, both here and
            // in the removal below.
            lock (news)
                news.AddRange(extra);
            try
            {
                var phone = TestPhone.AtHome();
                Menu(phone, "Nacionales");
                // Eight scrolls ask for more pages than the list can show.
                for (var page = 0; page < 8; page++)
                    phone.Run("scroll mainRecyclerView");

                var titles = Titles(phone.Screen);
                // There are 5 + 85 = 90 matching news, but only 80 titles are shown. They are the
                // section's own five news followed by Nota 0 to Nota 74, with no title repeated
                // across pages.
                Assert.Equal(80, titles.Length);
                Assert.Equal(80, titles.Distinct().Count());
                Assert.Equal(Enumerable.Range(0, 75).Select(i => "Nota " + i), titles.Skip(5));
                Assert.DoesNotContain("(loading)", phone.Screen);
            }
            finally
            {
                // Removes exactly the added copy objects, by reference, and leaves the rest of the
                // collection in place.
                lock (news)
                    news.RemoveAll(extra.Contains);
            }
        }

        [Fact]
        public void NewsDetail_ShowsTheNewsAndItsGallery_WhoseVideoButtonPlaysTheVideo()
        {
            var phone = TestPhone.AtHome();

            // Opens the home list item at index 5, which is news 112.
            var screen = phone.Run("item mainRecyclerView 5");
            Assert.StartsWith("== NewsDetailActivity ==", screen);
            Assert.Contains("[newsDetailTitle] TextView \"" + Title(112) + "\"", screen);
            Assert.Contains("[newsDetailAuthor] TextView \" Carla Núñez\"", screen);
            // The detail's main image uses the news' size-3 path, served from the portal.
            Assert.Contains("[newsDetailMainImage] ImageView image " + TestPortal.Url + "/static/noticias/112-s3.jpg", screen);
            // The gallery has two pages, and the video button appears only on page 1.
            Assert.Contains("[newsDetailGallery] CustomViewPager (page 0 of 2)", screen);
            Assert.DoesNotContain("[newsDetailVideoBtn]", screen);
            Assert.Contains("[newsDetailVideoBtn]", phone.Run("page newsDetailGallery 1"));
            screen = phone.Run("tap newsDetailVideoBtn");
            Assert.StartsWith("== VideoActivity ==", screen);
            Assert.Contains("log: video: https://video.newsportal.example/clip.mp4", screen);
            // Back from the video returns to the news detail.
            Assert.StartsWith("== NewsDetailActivity ==", phone.Run("back"));
        }

        [Fact]
        public void Gallery_ShowsTheArrowsAsTheFragmentSetsThem_AtFirstMiddleAndLastPage()
        {
            TestPortal.Start();
            var gallery = TestPortal.Store.Collections["Gallery"].First(g => (int)g["Id"] == 1);
            // A deep copy is kept so that the gallery can be put back as it was afterwards.
            var original = (JObject)gallery.DeepClone();
            // Appends a copy of the first element to each of the four parallel lists. The lists
            // stay the same length, and the gallery grows from two pages to three.
            foreach (var list in new[] { "MediaUrls", "MediaSizesPaths", "Discriminator", "MediaGalleryId" })
                ((JArray)gallery[list]).Add(gallery[list][0].DeepClone());
            try
            {
                var phone = TestPhone.AtHome();
                phone.Run("item mainRecyclerView 5");

                // On the first page only the left button is shown, on the middle page both, and on
                // the last page only the right one.
                Assert.Equal("left", Arrows(phone.Run("page newsDetailGallery 0")));
                Assert.Equal("left right", Arrows(phone.Run("page newsDetailGallery 1")));
                Assert.Equal("right", Arrows(phone.Run("page newsDetailGallery 2")));
            }
            finally
            {
                var galleries = TestPortal.Store.Collections["Gallery"];
                // The gallery was changed in place, so IndexOf finds it and the saved copy
                // replaces it.
                galleries[galleries.IndexOf(gallery)] = original;
            }
        }

        /// <summary>
        /// Gives the arrow buttons on screen, found by their tags newsImageBtnLeft and
        /// newsImageBtnRight, as "left", "right", "left right" or "" when neither is present.
        /// </summary>
        private static string Arrows(string screen) => string.Join(" ", new[] { "left", "right" }.Where(a => screen.Contains("[newsImageBtn" + char.ToUpper(a[0]) + a.Substring(1) + "]")));

        [Fact]
        public void Live_ShowsATilePerLiveProgramme_WhoseTapOpensTheLiveSite()
        {
            var phone = TestPhone.AtHome();

            var screen = Menu(phone, "En vivo");
            // Two programmes have tiles, and "Deportes al Dia" has none.
            Assert.Contains("[txtNameProgram] TextView \"Noticiero Central\"", screen);
            Assert.Contains("[txtNameProgram] TextView \"Radio Portal\"", screen);
            Assert.DoesNotContain("Deportes al Dia", screen);
            // Tile images come from the portal's static programas path.
            Assert.Contains("[ImageLive] ImageView image " + TestPortal.Url + "/static/programas/", screen);
            // Tapping a tile logs the live site's URL instead of opening another screen.
            Assert.Contains("log: browser: https://www.newsportal.example/vivo", phone.Run("tap ImageLive"));
        }

        [Fact]
        public void Weather_ShowsTheChosenCity_AndShowsItAgainOnTheNextVisit()
        {
            var phone = TestPhone.AtHome();

            var screen = Menu(phone, "Clima");
            // Quito is shown first, and Cuenca is offered as a city to choose.
            Assert.Contains("TextView \"Cuenca\"", screen);
            Assert.Contains("[weatherCity] TextView \"Quito\"", screen);
            screen = phone.Run("tap \"Cuenca\"");
            Assert.Contains("[weatherCity] TextView \"Cuenca\"", screen);
            // The chosen city shows two forecast date rows.
            Assert.Equal(2, TestPhone.Count(screen, "[weatherDate]"));
            phone.Run("back");
            // The choice is still there when the screen is opened again.
            Assert.Contains("[weatherCity] TextView \"Cuenca\"", Menu(phone, "Clima"));
        }

        [Fact]
        public void Preferences_SavesTheCheckedSectionsWithThePushUserId_AndSwitchesPush()
        {
            var phone = TestPhone.AtHome();
            var screen = Menu(phone, "Preferencias");
            // The categories are listed in the portal's order.
            Assert.Equal(new[] { "Destacados", "Nacionales", "Deportes" }, Regex.Matches(screen, "\\[txt_category\\] TextView \"(.*)\"").Select(m => m.Groups[1].Value));

            Assert.Contains("dialog: \"Preferencias\" \"Tus preferencias fueron guardadas.\"", phone.Run("check \"Deportes\"", "tap \"GUARDAR\""));
            // The push user id saved in the phone's data folder is the key under which the portal
            // stored the topics. Only Deportes was checked, so it is the only topic.
            var userId = JObject.Parse(File.ReadAllText(Path.Combine(phone.DataDir, "push.json")))["userId"].ToString();
            Assert.Equal(new[] { "Deportes" }, TestPortal.Store.Segments[userId].Topics);

            phone.Run("dialog positive", "back");
            // After reopening the screen, the checkbox on the line just before the Deportes label
            // is still checked.
            Assert.Matches("CheckBox \\[x\\] \"\"\n\\[txt_category\\] TextView \"Deportes\"", Menu(phone, "Preferencias"));
            // Unchecking the notifications box logs that push was disabled, and checking it again
            // logs that it was enabled.
            Assert.Contains("[chk_activarNotificaciones] CheckBox [ ]", screen = phone.Run("check chk_activarNotificaciones"));
            Assert.Contains("log: push: disabled", screen);
            Assert.Contains("log: push: enabled", phone.Run("check chk_activarNotificaciones"));

            // Pointing the send URL at a portal path that refuses the request makes the next save
            // fail. The error dialog shows, and after it is dismissed no other dialog follows.
            Environment.SetEnvironmentVariable("RALRABEX_SEND_URL", TestPortal.Url + "/refused");
            try
            {
                Assert.Contains("\"No pudimos guardar tus preferencias. Intentá nuevamente.\"", phone.Run("tap \"GUARDAR\""));
                Assert.DoesNotContain("dialog:", phone.Run("dialog positive"));
            }
            finally
            {
                TestPortal.Start();
            }
        }

        [Fact]
        public void Preferences_ReceiveAllChecksAndUnchecksEveryBox_AndFollowsTheBoxes()
        {
            var phone = TestPhone.AtHome();
            Menu(phone, "Preferencias");

            // Checking all three categories one by one also checks receive-all.
            Assert.Contains("[chk_receive_all] CheckBox [x]", phone.Run("check \"Destacados\"", "check \"Nacionales\"", "check \"Deportes\""));
            // Unchecking one category clears receive-all and leaves the other two checked.
            var screen = phone.Run("check \"Nacionales\"");
            Assert.Contains("[chk_receive_all] CheckBox [ ]", screen);
            Assert.Equal(2, TestPhone.Count(screen, "[chk_category] CheckBox [x]"));
            // Tapping receive-all checks all three categories, and tapping it again unchecks all
            // three.
            Assert.Equal(3, TestPhone.Count(phone.Run("check chk_receive_all"), "[chk_category] CheckBox [x]"));
            Assert.Equal(3, TestPhone.Count(phone.Run("check chk_receive_all"), "[chk_category] CheckBox [ ]"));
        }

        [Fact]
        public void EditProfile_ShowsTheStoredProfile_ChecksIt_AndSavesItOnThePortalAndThePhone()
        {
            // A fresh address for each run, so that registering never meets an account left by an
            // earlier run in the shared store.
            var email = "perfil" + Guid.NewGuid().ToString("N") + "@correo.example";
            TestPortal.Start();
            // The profile is made through the services: registering, logging in for an access
            // token, then updating it with Gender 2.
            new UserService().RegisterUser(new UserRegisterModel { Email = email, Password = "Abc12!x", ConfirmPassword = "Abc12!x" });
            var user = new UserService().Login(new LoginModel { Email = email, Password = "Abc12!x" });
            user.FirstName = "Ana";
            user.LastName = "Gómez";
            user.BirthDate = new DateTime(1990, 5, 14);
            user.Gender = 2;
            new UserService().UpdateProfileUser(user.AccessToken, user);

            // A plain TestPhone stays on the login screen so that the test can log in with the new
            // account.
            var phone = new TestPhone();
            phone.Run("type username " + email, "type password Abc12!x", "tap btn_login");
            var screen = phone.Run("tap iv_user");
            Assert.Contains("[txt_profile_name] TextInputEditText \"Ana\"", screen);
            // The birth date shows as month/day/year, and Gender 2 shows as the Femenino radio
            // button.
            Assert.Contains("[txt_profile_birthdate] TextInputEditText \"05/14/1990\"", screen);
            Assert.Contains("[rbtFemenino] RadioButton [x]", screen);

            // An emptied name field shows the required-field error.
            Assert.Contains("\"Campo requerido\"", phone.Run("type txt_profile_name "));
            // The date picker opens at the stored date, and picking 1991-02-03 shows "02/03/1991".
            Assert.Contains("date picker: 1990-05-14", phone.Run("type txt_profile_name Eva", "tap txt_profile_birthdate"));
            Assert.Contains("\"02/03/1991\"", phone.Run("date 1991-02-03"));
            Assert.Contains("\"Tu perfil fue actualizado.\"", phone.Run("check rbtMasculino", "tap editprofile_submit"));

            var stored = TestPortal.Store.User(email);
            Assert.Equal("Eva", (string)stored["FirstName"]);
            // Choosing Masculino is stored on the portal as Gender 1.
            Assert.Equal(1, (int)stored["Gender"]);
            // The restart keeps the same data folder, and the profile still shows the new name.
            Assert.Contains("[txt_profile_name] TextInputEditText \"Eva\"", phone.Restart().Run("tap iv_user"));
        }

        /// <summary>
        /// A note push with an id opens that news. A section push with a category name opens that
        /// section. A payload without a type, or a note without an id, opens home with its 7 rows.
        /// </summary>
        [Theory]
        [InlineData("{\"notificationType\":\"note\",\"id\":\"112\"}", "== NewsDetailActivity ==", "Galería: las mejores imágenes del clásico")]
        [InlineData("{\"notificationType\":\"section\",\"categoryName\":\"Deportes\"}", "== NewsActivity ==", "[toolbar_title] TextView \"Deportes\"")]
        [InlineData("{\"id\":\"112\"}", "== MainActivity ==", "(7 rows)")]
        [InlineData("{\"notificationType\":\"note\"}", "== MainActivity ==", "(7 rows)")]
        public void Push_OpensTheScreenOfItsType_ThroughTheSplash(string payload, string top, string shown)
        {
            var phone = TestPhone.AtHome();

            var screen = phone.Run("push " + payload);
            Assert.StartsWith(top, screen);
            Assert.Contains(shown, screen);
            // When the push opened another screen, back leads to MainActivity.
            Assert.StartsWith("== MainActivity ==", top == "== MainActivity ==" ? screen : phone.Run("back"));
        }
    }
}
