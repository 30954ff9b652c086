/*
 * Performs the HTTP calls behind the API services: GET with JSON deserialization through
 * WebClient, and form-encoded POST and PUT plus a raw JSON POST through HttpWebRequest. Callers
 * create an instance per call, and its constructor rewrites process-wide ServicePointManager
 * settings. Failures are mostly converted rather than thrown: Get yields default(T), Post yields
 * default(T) or a deserialized 400/500 body, PostJson yields false and Put yields an
 * ApiResponseModel.
 */
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using RalraBex.Models.Models.Api;
using RalraBex.Services.Interfaces;

namespace RalraBex.Services
{
    public class Services : IServices
    {
        /// <summary>
        /// These ServicePointManager settings apply to every later request in the process, not just
        /// this instance, and are reassigned on each construction.
        /// </summary>
        public Services()
        {
            ServicePointManager.Expect100Continue = true;
            // Only TLS 1.1 and 1.2 are enabled for connections opened after this point.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Certificates are accepted only when the platform reports no SSL policy errors.
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors error)
            {
                return error == System.Net.Security.SslPolicyErrors.None;
            };
        }

        public T Get<T>(ParamService parameters)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // Header is enumerated without a null check, so Get relies on ParamService
                    // initializing it.
                    foreach (var key in parameters.Header.Keys)
                    {
                        client.Headers.Add(key, parameters.Header[key]);
                    }
                    // DownloadString throws a WebException for error statuses, which the catch
                    // below turns into default(T).
                    var json = client.DownloadString(parameters.Url);
                    if (!string.IsNullOrEmpty(json))
                    {
                        return JsonConvert.DeserializeObject<T>(json);
                    }
                    else
                    {
                        // An empty body gives default(T), which is null for reference types such
                        // as the response models.
                        return default(T);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including malformed JSON, ends here, so callers cannot tell an
                // error from an empty reply.
                return default(T);
            }
        }
        public T Post<T>(ParamService param, NameValueCollection data)
        {
            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(param.Url);
                var sb = "";
                if (param.Header != null)
                {
                    foreach (var h in param.Header)
                    {
                        webRequest.Headers.Add(h.Key, h.Value);
                    }
                }
                foreach (var k in data.Keys)
                {
                    sb = sb + "&" + k + "=" + WebUtility.UrlEncode(data[k.ToString()]);
                }
                // UrlEncode output is ASCII, so ASCII encoding loses nothing and ContentLength
                // matches the byte count.
                var dataRequest = Encoding.ASCII.GetBytes(sb);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = dataRequest.Length;
                using (var stream = webRequest.GetRequestStream())
                    stream.Write(dataRequest, 0, dataRequest.Length);

                // GetResponse throws a WebException for 4xx and 5xx statuses, which routes them to
                // the catch below.
                using var response = webRequest.GetResponse();
                var resultJson = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();

                if (!string.IsNullOrEmpty(resultJson))
                {
                    return JsonConvert.DeserializeObject<T>(resultJson);
                }
                else
                {
                    return default(T);
                }
            }
            catch (WebException e)
            {
                // Only protocol errors that carry a response are examined; timeouts or connection
                // failures fall through to default(T).
                if (e.Status == WebExceptionStatus.ProtocolError && e.Response != null)
                {
                    var response = (HttpWebResponse)e.Response;
                    var stream = response.GetResponseStream();
                    // 400 and 500 bodies are deserialized as T so callers can read server error
                    // details such as ModelState; other statuses return default(T).
                    if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        using (StreamReader sr = new StreamReader(stream, true))
                        {
                            try
                            {
                                return JsonConvert.DeserializeObject<T>(sr.ReadToEnd());
                            }
                            catch (Exception e2)
                            {
                                return default(T);
                            }
                        }
                    }
                }
            }

            // Only WebException is caught, so other exceptions, such as malformed JSON in a
            // success body, reach the caller.
            return default(T);
        }

        public bool PostJson(ParamService param, string json)
        {
            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(param.Url);
                webRequest.ContentType = "application/json";
                webRequest.Method = "POST";
                using (var streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                // Any 2xx status other than 200 returns false; non-2xx statuses throw and are
                // caught below.
                var httpResponse = (HttpWebResponse)webRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses Post's form encoding but returns an ApiResponseModel: success when GetResponse
        /// returns, with the body as Result when it is non-empty.
        /// </summary>
        public ApiResponseModel Put(ParamService param, NameValueCollection data)
        {
            var apiResult = new ApiResponseModel();
            // Like Post, only WebException is caught here; other exceptions propagate to the
            // caller.
            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(param.Url);
                var sb = "";
                if (param.Header != null)
                {
                    foreach (var h in param.Header)
                    {
                        webRequest.Headers.Add(h.Key, h.Value);
                    }
                }
                foreach (var k in data.Keys)
                {
                    sb = sb + "&" + k + "=" + WebUtility.UrlEncode(data[k.ToString()]);
                }
                var dataRequest = Encoding.ASCII.GetBytes(sb);
                webRequest.Method = "Put";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = dataRequest.Length;
                using (var stream = webRequest.GetRequestStream())
                    stream.Write(dataRequest, 0, dataRequest.Length);

                using var response = webRequest.GetResponse();
                var resultJson = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();

                if (!string.IsNullOrEmpty(resultJson))
                {
                    apiResult = new ApiResponseModel { StatusCode = HttpStatusCode.OK, Success = true, Result = resultJson };
                }
                else
                {
                    apiResult = new ApiResponseModel { StatusCode = HttpStatusCode.OK, Success = true };
                }
            }
            catch (WebException e)
            {
                // Only a 400 with a response fills in a failure result carrying the error body;
                // other WebExceptions leave the initial model to be returned.
                if (e.Status == WebExceptionStatus.ProtocolError && e.Response != null)
                {
                    var response = (HttpWebResponse)e.Response;
                    var stream = response.GetResponseStream();
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        using (StreamReader sr = new StreamReader(stream, true))
                        {
                            var error = sr.ReadToEnd();
                            apiResult = new ApiResponseModel { StatusCode = HttpStatusCode.InternalServerError, Success = false, Result = error };
                        }
                    }
                }
            }
            return apiResult;
        }
    }

}
