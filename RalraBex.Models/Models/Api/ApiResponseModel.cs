/*
 * Holds a call's result as a string, together with its HTTP status code and a success flag.
 */
using System;
using System.Net;

namespace RalraBex.Models.Models.Api
{
    public class ApiResponseModel
    {
        public String Result { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public Boolean Success { get; set; }
    }
}
