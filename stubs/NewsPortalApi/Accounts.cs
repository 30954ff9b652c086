// Stand-in of the news portal's servers: the account API (OAuth password grant at /Token, profile,
// registration, password reset and Facebook sign-in) over the users in the store.
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace NewsPortalApi
{
    /// <summary>
    /// Registers the account endpoints over the store's users, which are looked up by e-mail
    /// ignoring case. Each token from /Token or ExternalSignIn maps to its user's e-mail, and a
    /// Bearer header resolves it back for UserInfo and PUT. Changes to users are made under a lock
    /// on store.Users and then written out with Save.
    /// </summary>
    public static class Accounts
    {
        /// <summary>
        /// Profile fields a PUT /api/User may change (Id, Email and CreationDate stay).
        /// </summary>
        private static readonly string[] Editable =
        {
            "FirstName", "LastName", "Address", "CellPhone", "Country", "State", "City", "Neighborhood", "ZipCode", "Description",
            "FacebookId", "IdentificationNumber", "Gender", "Reference", "BirthDate", "ProfileImagePath", "TimeZoneId", "LanguageId"
        };

        public static void Map(WebApplication app, PortalStore store)
        {
            app.MapPost("/Token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var user = store.User(form["username"]);
                if ((string)form["grant_type"] != "password" || user == null || (string)user["Password"] != (string)form["password"])
                {
                    return Portal.Json(new { error = "invalid_grant", error_description = "The user name or password is incorrect." }, 400);
                }
                // Tokens carry no expiry and Bearer never checks one. An OAuth server would end a
                // token after expires_in, but here a token stays valid for as long as the store
                // keeps it.
                return Portal.Json(new { access_token = store.IssueToken(user), token_type = "bearer", expires_in = 1209599 });
            });
            app.MapGet("/api/Account/UserInfo", (HttpRequest request) =>
                Bearer(store, request) is JObject user ? Portal.Json(Profile(store, user)) : Results.Unauthorized());
            app.MapPut("/api/User", async (HttpRequest request) =>
            {
                var user = Bearer(store, request);
                if (user == null)
                {
                    return Results.Unauthorized();
                }
                var form = await request.ReadFormAsync();
                lock (store.Users)
                {
                    foreach (var key in Editable.Where(form.ContainsKey))
                    {
                        user[key] = Value(key, form[key]);
                    }
                }
                store.Save();
                return Portal.Json(new { Message = "Perfil actualizado" });
            });
            app.MapPost("/api/Account/Register", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                string email = form["Email"], password = form["Password"];
                lock (store.Users)
                {
                    var code = string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password) ? "USRQ_001"
                        : password != (string)form["ConfirmPassword"] ? "USPW_001"
                        : store.User(email) != null ? "USEX_001" : null;
                    if (code != null)
                    {
                        return Portal.Json(new { Message = "The request is invalid.", ModelState = new { Model = new[] { code } } }, 400);
                    }
                    store.Users.Add(new JObject
                    {
                        ["Id"] = store.Users.Max(u => (int)u["Id"]) + 1,
                        ["Email"] = email,
                        ["Password"] = password,
                        ["TimeZoneId"] = Value("TimeZoneId", form["TimeZoneId"]),
                        ["LanguageId"] = Value("LanguageId", form["LanguageId"]),
                        ["HasRegistered"] = true,
                        ["CreationDate"] = DateTime.Now.ToString("s")
                    });
                }
                store.Save();
                return Results.Ok();
            });
            app.MapPost("/api/Account/ForgotPassword", async (HttpRequest request) =>
            {
                store.PasswordResets.Enqueue((await request.ReadFormAsync())["email"]);
                return Results.Ok();
            });
            app.MapPost("/api/Account/ExternalSignIn", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var user = store.User(form["email"]);
                if (user == null || string.IsNullOrEmpty(form["facebookId"]) || (string)user["FacebookId"] != (string)form["facebookId"])
                {
                    return Portal.Json(new { error = "invalid_grant", error_description = "No user with this Facebook account." }, 400);
                }
                return Portal.Json(new { access_token = store.IssueToken(user), token_type = "bearer", expires_in = 1209599 });
            });
        }

        private static JObject Bearer(PortalStore store, HttpRequest request)
        {
            var header = (string)request.Headers.Authorization;
            return header != null && header.StartsWith("Bearer ") ? store.UserByToken(header.Substring(7).Trim()) : null;
        }

        /// <summary>
        /// The user as UserInfo answers it: every field but the password, 0 for missing numbers.
        /// </summary>
        private static JObject Profile(PortalStore store, JObject user)
        {
            lock (store.Users)
            {
                var profile = (JObject)user.DeepClone();
                profile.Remove("Password");
                foreach (var key in new[] { "TimeZoneId", "LanguageId" }.Where(k => profile[k] == null || profile[k].Type == JTokenType.Null))
                {
                    profile[key] = 0;
                }
                return profile;
            }
        }

        /// <summary>
        /// A form value as stored: empty is null, numbers are ints, a date (written in the
        /// sender's culture or the invariant one) is kept as ISO text.
        /// </summary>
        private static JToken Value(string key, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return JValue.CreateNull();
            }
            if (key == "Gender" || key == "TimeZoneId" || key == "LanguageId")
            {
                return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : JValue.CreateNull();
            }
            if (key == "BirthDate")
            {
                return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)
                    || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date.ToString("s") : JValue.CreateNull();
            }
            return text;
        }
    }
}
