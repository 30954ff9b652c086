// Stand-in of the news portal's servers: the in-memory data behind every answer, loaded from
// data.json, plus what the app sends (registered users, tokens, segments, password resets); users,
// tokens and segments are kept in a state file when one is given.
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NewsPortalApi
{
    /// <summary>
    /// A segment as the push-sending API receives it.
    /// </summary>
    public record Segment(string UserId, string AppId, List<string> Topics);

    public class PortalStore
    {
        /// <summary>
        /// Solr collections by name: News, Node, Gallery, PrintEdition, LayoutInstance.
        /// </summary>
        public Dictionary<string, List<JObject>> Collections { get; } = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        public List<JObject> Menus { get; private set; }
        public List<JObject> Weather { get; private set; }
        public List<JObject> Users { get; private set; }
        public JObject Theme { get; private set; }
        public JObject Header { get; private set; }
        public string RequiredAppVersion { get; set; }

        /// <summary>
        /// Bearer tokens issued, each to the e-mail of its user.
        /// </summary>
        public ConcurrentDictionary<string, string> Tokens { get; } = new ConcurrentDictionary<string, string>();
        public ConcurrentDictionary<string, Segment> Segments { get; } = new ConcurrentDictionary<string, Segment>();
        public ConcurrentQueue<string> PasswordResets { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// File that keeps what the app changed (users, tokens, segments) across restarts, or null.
        /// </summary>
        public string StatePath { get; private set; }

        /// <summary>
        /// Reads the data file (by default data.json beside the assembly), then the state file when
        /// it exists. Dates stay strings.
        /// </summary>
        public static PortalStore Load(string path = null, string statePath = null)
        {
            var data = Read(path ?? Path.Combine(AppContext.BaseDirectory, "data.json"));
            var store = new PortalStore
            {
                StatePath = statePath,
                Menus = List(data["Menus"]),
                Weather = List(data["Weather"]),
                Users = List(data["Users"]),
                Theme = (JObject)data["Theme"],
                Header = (JObject)data["Header"],
                RequiredAppVersion = (string)data["RequiredAppVersion"]
            };
            foreach (var name in new[] { "News", "Node", "Gallery", "PrintEdition", "LayoutInstance" })
            {
                store.Collections[name] = List(data[name]);
            }
            if (statePath != null && File.Exists(statePath))
            {
                var state = Read(statePath);
                store.Users = List(state["Users"]);
                foreach (var token in state["Tokens"].ToObject<Dictionary<string, string>>())
                {
                    store.Tokens[token.Key] = token.Value;
                }
                foreach (var segment in state["Segments"].ToObject<Dictionary<string, Segment>>())
                {
                    store.Segments[segment.Key] = segment.Value;
                }
            }
            return store;
        }

        private static JObject Read(string path)
        {
            return JsonConvert.DeserializeObject<JObject>(File.ReadAllText(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        /// <summary>
        /// Writes users, tokens and segments to the state file, when there is one.
        /// </summary>
        public void Save()
        {
            lock (Users)
            {
                if (StatePath != null)
                {
                    File.WriteAllText(StatePath, JsonConvert.SerializeObject(new { Users, Tokens, Segments }));
                }
            }
        }

        private static List<JObject> List(JToken token)
        {
            return token.Children<JObject>().ToList();
        }

        public JObject User(string email)
        {
            lock (Users)
            {
                return Users.FirstOrDefault(u => string.Equals((string)u["Email"], email, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// The user a bearer token was issued to, or null.
        /// </summary>
        public JObject UserByToken(string token)
        {
            return token != null && Tokens.TryGetValue(token, out var email) ? User(email) : null;
        }

        public string IssueToken(JObject user)
        {
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = (string)user["Email"];
            Save();
            return token;
        }
    }
}
