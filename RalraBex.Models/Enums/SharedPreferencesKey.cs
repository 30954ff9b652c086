/*
 * Keys numbered 0 to 8 that name stored settings such as user data, login type, default city,
 * subscribed categories and push state.
 */
namespace RalraBex.Models.Enums
{
    public enum SharedPreferencesKey
    {
        UserData = 0,
        AvoidLogin = 1,
        DefaultCity = 2,
        LoginType = 3,
        IsPushNotificationEnabled = 4,
        AppAlreadyInitialized = 5,
        SubscriptedCategories = 6,
        PushEnabledFromIosSystem = 7,
        OneSignalInitialized = 8
    }
}
