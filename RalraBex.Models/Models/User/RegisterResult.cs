/*
 * Holds a registration outcome: a message and a list of model-state messages bound from JSON, plus
 * a local Error flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalraBex.Models.Models.User
{
    public class RegisterResult
    {
        /// <summary>
        /// JSON ignores this property, so it is never read from a response and can be set only in
        /// code.
        /// </summary>
        [JsonIgnore]
        public bool Error { get; set; }

        [JsonProperty(PropertyName = "Message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "ModelState")]
        public ModelState ModelState { get; set; }
    }

    public class ModelState
    {
        [JsonProperty(PropertyName = "Model")]
        public List<string> Model { get; set; } 
    }
}
