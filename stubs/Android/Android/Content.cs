// Stand-in of Android.Content: contexts, intents and shared preferences (kept in a file in the
// phone's data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";

        protected Context()
        {
        }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Context ApplicationContext => Application.Context;
        public Resources Resources => Resources.System;
        public AssetManager Assets { get; } = new AssetManager();
        public PackageManager PackageManager { get; } = new PackageManager();
        public string PackageName => ResourceTable.PackageName;

        public string GetString(int resId) => ResourceTable.GetString(resId);

        public Drawable GetDrawable(int resId) => new Drawable(ResourceTable.Name(resId));

        public virtual void StartActivity(Intent intent) => ActivityThread.Start(intent, this as Activity, -1);

        /// <summary>
        /// Only "activity" yields a service here and any other name gives null, whereas Android
        /// returns the matching system service for each name it defines.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == ActivityService ? new ActivityManager() : null;

        /// <summary>
        /// The attributes are ignored and the array is empty, so its lookups give back their
        /// defaults; Android resolves the attributes from the theme.
        /// </summary>
        public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray();
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        public ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTop = 0x4000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";

        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Type Component { get; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);

        private Intent Put(string name, object value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;

        /// <summary>
        /// The flags are dropped and never reach the intent; Android's addFlags records them on it.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags) => this;

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        /// <summary>
        /// The target intent is dropped and the title is kept in Type; Android wraps the target and
        /// the title as extras of the chooser intent.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => new Intent { Action = ActionChooser, Type = title };
    }

    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    /// <summary>
    /// The app's default preferences, one file in the phone's data folder.
    /// </summary>
    internal class SharedPreferences : ISharedPreferences
    {
        private static SharedPreferences instance;
        private readonly string path;
        private readonly Dictionary<string, JsonElement> values;

        private SharedPreferences(string path)
        {
            this.path = path;
            values = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                : new Dictionary<string, JsonElement>();
        }

        public static SharedPreferences Default
        {
            get
            {
                var path = Path.Combine(ActivityThread.DataDir, "shared_prefs.json");
                if (instance == null || instance.path != path)
                    instance = new SharedPreferences(path);
                return instance;
            }
        }

        public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out var v) ? v.GetBoolean() : defValue;
        public int GetInt(string key, int defValue) => values.TryGetValue(key, out var v) ? v.GetInt32() : defValue;
        public string GetString(string key, string defValue) => values.TryGetValue(key, out var v) ? v.GetString() : defValue;
        public ISharedPreferencesEditor Edit() => new Editor(this);

        private class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences prefs;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            private ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                lock (prefs)
                {
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                            prefs.values.Remove(change.Key);
                        else
                            prefs.values[change.Key] = JsonSerializer.SerializeToElement(change.Value);
                    }
                    changes.Clear();
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.path));
                    File.WriteAllText(prefs.path, JsonSerializer.Serialize(prefs.values));
                }
                // A failed write throws out of Commit instead of returning false as Android does,
                // so true is the only value it gives.
                return true;
            }
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context) => Android.Content.SharedPreferences.Default;
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    public enum PackageInfoFlags
    {
        MetaData = 128
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Reads android:versionName from the app's Properties/AndroidManifest.xml.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo { VersionName = ResourceTable.VersionName };
    }
}

namespace Android.Content.Res
{
    [Flags]
    public enum UiMode
    {
        NightNo = 16,
        NightYes = 32,
        NightMask = 48
    }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Day mode unless set; Android reports the device's current night mode.
        /// </summary>
        public UiMode UiMode { get; set; } = UiMode.NightNo;
    }

    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();
    }

    public class AssetManager : Java.Lang.Object
    {
    }

    public class TypedArray : Java.Lang.Object
    {
        public int GetDimensionPixelSize(int index, int defValue) => defValue;

        public void Recycle()
        {
        }
    }
}
