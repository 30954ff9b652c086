/*
 * Wraps the context's default shared preferences. One editor is made in the constructor and reused
 * by SaveKey and RemoveKey, which both commit synchronously. GetKey reads straight from the
 * preferences. Only bool, int and string values are handled.
 */
using Android.Content;
using Android.Preferences;
using System;
using AndroidSharedPreferences = Android.Content.ISharedPreferences;


namespace RalraBex.Droid.Helpers
{
    public class SharedPreferencesHelper
    {
        private AndroidSharedPreferences sharedPreferences;
        private ISharedPreferencesEditor sharedPreferencesEditor;
        private Context context;

        public SharedPreferencesHelper(Context context)
        {
            this.context = context;
            sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
            sharedPreferencesEditor = sharedPreferences.Edit();
        }

        public void SaveKey<T>(string key, T value)
        {
            
            // For any other T, such as long, nothing is put, but Commit still runs.
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Boolean:
                    sharedPreferencesEditor.PutBoolean(key, Convert.ToBoolean(value));
                    break;

                case TypeCode.Int32:
                    sharedPreferencesEditor.PutInt(key, Convert.ToInt32(value));
                    break;

                case TypeCode.String:
                    sharedPreferencesEditor.PutString(key, Convert.ToString(value));
                    break;
            }
            // Commit writes synchronously. Its success result is ignored.
            sharedPreferencesEditor.Commit();
        }

        /// <summary>
        /// A missing key returns false, 0 or "" depending on T. An unsupported T returns
        /// default(T).
        /// </summary>
        public T GetKey<T>(string key)
        {
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Boolean:
                    return (T)Convert.ChangeType(sharedPreferences.GetBoolean(key, false), typeof(T));

                case TypeCode.Int32:
                    return (T)Convert.ChangeType(sharedPreferences.GetInt(key, 0), typeof(T));

                case TypeCode.String:
                    // A key stored as a different type makes the Android getter throw.
                    return (T)Convert.ChangeType(sharedPreferences.GetString(key, ""), typeof(T));

                default:
                    return default(T);
            }
        }

        public void RemoveKey(string key)
        {
            // Any failure while removing or committing is swallowed without notice.
            try
            {
                sharedPreferencesEditor.Remove(key);
                sharedPreferencesEditor.Commit();
            }
            catch (Exception)
            {
            }
        }
    }
}
