// Stand-in of the resource table aapt builds: ids and names come from the app's Resource class,
// values and layouts from the app's Resources/ folder, the version from its manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
    public static class ResourceTable
    {
        private static readonly Dictionary<int, (string Type, string Name)> names = new Dictionary<int, (string, string)>();
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private static Dictionary<string, string> values;
        private static string folder;
        private static XElement manifest;

        public static void Load(Assembly app)
        {
            folder = Path.GetDirectoryName(app.Location);
            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (var kind in resource.GetNestedTypes())
            {
                var type = kind.Name switch { "Animation" => "anim", "Attribute" => "attr", "Boolean" => "bool", _ => kind.Name.ToLowerInvariant() };
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                {
                    names[(int)field.GetRawConstantValue()] = (type, field.Name);
                    ids[type + "/" + field.Name] = (int)field.GetRawConstantValue();
                }
            }
            values = Directory.GetFiles(Path.Combine(folder, "Resources", "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements())
                .ToDictionary(e => e.Name.LocalName + "/" + (string)e.Attribute("name"), e => e.Value);
            manifest = XDocument.Load(Path.Combine(folder, "Properties", "AndroidManifest.xml")).Root;
        }

        public static string Name(int id) => names.TryGetValue(id, out var n) ? n.Name : null;

        public static string TypeOf(int id) => names.TryGetValue(id, out var n) ? n.Type : null;

        /// <summary>
        /// The id of a resource given as "@type/name", "@+id/name" or "type/name"; 0 when unknown.
        /// </summary>
        public static int Id(string reference)
        {
            var key = reference.TrimStart('@').Replace("+", "");
            return ids.TryGetValue(key, out var id) ? id : 0;
        }

        public static string GetString(int id)
        {
            var (type, name) = names[id];
            var value = values[type + "/" + name];
            // A colour read as a string comes back as #AARRGGBB, as Android gives it.
            return type == "color" && value.Length == 7 ? "#FF" + value.Substring(1).ToUpperInvariant() : value;
        }

        /// <summary>
        /// A literal, or the value of "@string/name".
        /// </summary>
        public static string Text(string value) => value != null && value.StartsWith("@string/") ? GetString(Id(value)) : value;

        public static XElement Layout(int id) => XDocument.Load(Path.Combine(folder, "Resources", "layout", Name(id) + ".xml")).Root;

        public static string PackageName => (string)manifest.Attribute("package");

        public static string VersionName => (string)manifest.Attribute(XName.Get("versionName", "http://schemas.android.com/apk/res/android"));
    }
}
