/*
 * Declares the HTTP operations the API services rely on: JSON GET, form-encoded POST and PUT, and
 * raw JSON POST.
 */
using System.Collections.Specialized;
using RalraBex.Models.Models.Api;

namespace RalraBex.Services.Interfaces
{
    public interface IServices
    {
        T Get<T>(ParamService parameters);
        T Post<T>(ParamService param, NameValueCollection data);
        ApiResponseModel Put(ParamService param, NameValueCollection data);
        bool PostJson(ParamService param, string json);
    }
}
