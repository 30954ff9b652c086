/*
 * A static holder for one pending notification, shared across the whole process; Clear resets
 * every field to its default.
 */
using RalraBex.Models.Enums;

namespace RalraBex.Models.Models.Notifications
{
    public static class NotificationModel
    {
        public static int CategoryId { get; set; }
        public static string CategoryName { get; set; }
        public static string NotificationType { get; set; }
        public static int NewsId { get; set; }
        public static bool IsNotificationPending { get; set; } = false;

        /// <summary>
        /// Resets the ids to 0, the strings to null and the pending flag to false.
        /// </summary>
        public static void Clear()
        {
            CategoryId = 0;
            CategoryName = null;
            NotificationType = null;
            NewsId = 0;
            IsNotificationPending = false;
        }
    }
}
