// Stand-in of the OneSignal push service on the phone: the device's push user id, its permission
// and disabled state (kept in the phone's data folder), the id callback, and the notification the
// phone's "push" command opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using OneSignalSDK.DotNet.Core;

namespace OneSignalSDKInternal
{
    public delegate void NotificationActionDelegate(NotificationOpenedResult result);

    public delegate void IdsAvailableCallback(string userId, string pushToken);
}

namespace OneSignalSDK.DotNet.Core
{
    public class NotificationOpenedResult
    {
        public Notification notification { get; set; }
    }

    public class Notification
    {
        public Dictionary<string, object> additionalData { get; set; }
    }

    public class DeviceState
    {
        public string userId { get; set; }
        public bool hasNotificationPermission { get; set; }
        public bool pushDisabled { get; set; }
        public bool isSubscribed => userId != null && hasNotificationPermission && !pushDisabled;
    }
}

namespace OneSignalSDK.DotNet
{
    public class OneSignal
    {
        private OneSignalSDKInternal.IdsAvailableCallback idsAvailable;
        private bool initialized;

        public static OneSignal Default { get; } = new OneSignal();

        public event OneSignalSDKInternal.NotificationActionDelegate NotificationOpened;

        public DeviceState DeviceState => Load();

        /// <summary>
        /// The app id is ignored and no server is reached, unlike OneSignal, which gets the user id
        /// from its service; here the id is a GUID made once and kept in push.json.
        /// </summary>
        public void Initialize(string appId)
        {
            var state = Load();
            state.userId ??= Guid.NewGuid().ToString();
            Save(state);
            initialized = true;
            idsAvailable?.Invoke(state.userId, state.userId);
        }

        public void IdsAvailable(OneSignalSDKInternal.IdsAvailableCallback callback)
        {
            idsAvailable = callback;
            if (initialized)
                callback(Load().userId, Load().userId);
        }

        /// <summary>
        /// The user on the phone allows notifications.
        /// </summary>
        public Task<bool> PromptForPushNotificationsWithUserResponse()
        {
            // Permission is always granted and true returned with no prompt shown, where OneSignal
            // asks the user and returns their answer.
            var state = Load();
            state.hasNotificationPermission = true;
            Save(state);
            return Task.FromResult(true);
        }

        /// <summary>
        /// The phone opens a notification with this payload.
        /// </summary>
        public void OpenNotification(Dictionary<string, object> additionalData)
        {
            ActivityThread.Log("push: opened");
            NotificationOpened?.Invoke(new NotificationOpenedResult { notification = new Notification { additionalData = additionalData } });
        }

        internal static DeviceState Load()
        {
            var path = Path.Combine(ActivityThread.DataDir, "push.json");
            return File.Exists(path) ? JsonSerializer.Deserialize<DeviceState>(File.ReadAllText(path)) : new DeviceState();
        }

        internal static void Save(DeviceState state)
        {
            Directory.CreateDirectory(ActivityThread.DataDir);
            File.WriteAllText(Path.Combine(ActivityThread.DataDir, "push.json"), JsonSerializer.Serialize(state));
        }
    }
}

namespace Com.OneSignal.Android
{
    public static class OneSignal
    {
        public static void DisablePush(bool disable)
        {
            var state = OneSignalSDK.DotNet.OneSignal.Load();
            state.pushDisabled = disable;
            OneSignalSDK.DotNet.OneSignal.Save(state);
            ActivityThread.Log("push: " + (disable ? "disabled" : "enabled"));
        }
    }
}
