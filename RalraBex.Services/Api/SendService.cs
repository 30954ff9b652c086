using Newtonsoft.Json;
using System.Collections.Specialized;
using RalraBex.Common;
using RalraBex.Models.Models.Notifications;

namespace RalraBex.Services.Api
{
    /// <summary>
    /// Registers the notification segments with the API.
    /// </summary>
    public class SendService
    {
        /// <summary>
        /// Returns PostJson's result: true only when the API answers 200, false when it refuses the
        /// segment or an exception is thrown.
        /// </summary>
        public bool SetSegments(SegmentModel segment)
        {
            try
            {
                var parameters = new ParamService { Url = AppSettings.PostSegments };
                return new Services().PostJson(parameters, JsonConvert.SerializeObject(segment));
            }
            catch
            {
                return false;
            }
        }

        private NameValueCollection ParseSegmentsToPost(SegmentModel segments)
        {
            return new NameValueCollection
            {

            };
        }
    }
}
