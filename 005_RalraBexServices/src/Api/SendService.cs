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
        /// Returns true whenever serializing and sending throw no exception. PostJson's own result
        /// is not checked.
        /// </summary>
        public bool SetSegments(SegmentModel segment)
        {
            try
            {
                var parameters = new ParamService { Url = AppSettings.PostSegments };
                new Services().PostJson(parameters, JsonConvert.SerializeObject(segment));
                return true;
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
