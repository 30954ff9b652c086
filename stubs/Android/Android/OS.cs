// Stand-in of Android.OS, Android.Net and Android.Text: bundles, the main-loop handler, URIs.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var v) ? v : null;

        public ICollection<string> KeySet() => values.Keys;
    }

    /// <summary>
    /// Posts work to the phone's main loop.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        public bool PostDelayed(Action action, long delayMillis)
        {
            Android.App.ActivityThread.Post(action, delayMillis);
            // Always true here; Android returns false when the looper is exiting.
            return true;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string value;

        private Uri(string value)
        {
            this.value = value;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => value;
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
