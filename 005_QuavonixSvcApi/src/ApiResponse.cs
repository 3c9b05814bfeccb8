/*
 * A response message that copies only the request's major version, so its minor version stays 0.
 */
using System.ServiceModel;

namespace Quavonix.Svc.Api
{
    [MessageContract]
    public class ApiResponse : ApiMessage
    {
        #region Constructor

        public ApiResponse() { }

        public ApiResponse(ApiRequest apiRequest)
        {
            ApiMajorVersion = apiRequest.ApiMajorVersion;
        }

        #endregion
    }
}
