/*
 * Generic envelope that pairs typed data with pagination left as an untyped object.
 */
using System;

namespace RalraBex.Models.Models.Api
{
    public class CmsResponseModel<T>
    {
        public T data { get; set; }
        public Object pagination { get; set; }
    }
}
