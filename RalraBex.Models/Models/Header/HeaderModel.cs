/*
 * Maps a compact JSON header that holds programs and a date. JsonProperty attributes bind
 * single-letter keys such as p, d, n, i and w to readable property names, while the other short
 * properties bind under their own names.
 */
using Newtonsoft.Json;
using System;

namespace RalraBex.Models.Models.Header
{
    public class HeaderModel
    {
        [JsonProperty(PropertyName = "p")]
        public Program[] Program { get; set; }

        [JsonProperty(PropertyName = "d")]
        public String Date { get; set; }
    }

    public class Program
    {
        public string id { get; set; }
        public string h { get; set; }
        public string f { get; set; }

        [JsonProperty(PropertyName = "n")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "i")]
        public string Image { get; set; }

        public string u { get; set; }

        [JsonProperty(PropertyName = "mu")]
        public string Url { get; set; }

        public string su { get; set; }
        public string s { get; set; }
        public string c { get; set; }

        /// <summary>
        /// WifiRequired arrives as a string rather than a bool, unlike Live below.
        /// </summary>
        [JsonProperty(PropertyName = "w")]
        public string WifiRequired { get; set; }

        public string mun { get; set; }

        [JsonProperty(PropertyName = "live")]
        public bool Live { get; set; }

    }
}
