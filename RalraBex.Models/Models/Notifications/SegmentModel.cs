/*
 * Pairs a user id and an app id with a list of topic strings.
 */
using System.Collections.Generic;

namespace RalraBex.Models.Models.Notifications
{
    public class SegmentModel
    {
        public string UserId { get; set; }
        public string AppId { get; set; }
        public List<string> Topics { get; set; }
    }
}
