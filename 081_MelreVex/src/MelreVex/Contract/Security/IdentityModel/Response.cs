using System;
using System.Net;

using Newtonsoft.Json.Linq;

namespace MelreVex.Contract.Security.IdentityModel
{
    /// <summary>
    /// Holds the raw and parsed information
    /// </summary>
    public abstract class Response
    {
        /// <summary>
        /// A parse failure is recorded, not thrown: Json stays null and ErrorType becomes
        /// Exception.
        /// </summary>
        protected Response(string raw)
        {
            Raw = raw;

            try
            {
                Json = JObject.Parse(raw);
            }
            catch (Exception ex)
            {
                ErrorType = ResponseErrorType.Exception;
                Exception = ex;
                // Returns early, so HttpStatusCode keeps its default value 0.
                return;
            }

            // A JSON body with an "error" member counts as a protocol error with status 400.
            if (string.IsNullOrWhiteSpace(Error))
            {
                HttpStatusCode = HttpStatusCode.OK;
            }
            else
            {
                HttpStatusCode = HttpStatusCode.BadRequest;
                ErrorType = ResponseErrorType.Protocol;
            }
        }

        /// <summary>
        /// Json stays null here, so the TryGetString extension returns null for every field.
        /// </summary>
        protected Response(Exception exception)
        {
            Exception = exception;
            ErrorType = ResponseErrorType.Exception;
        }

        protected Response(HttpStatusCode statusCode, string reason)
        {
            HttpStatusCode = statusCode;
            HttpErrorReason = reason;

            // Any status other than 200 is an Http error, and its text comes from reason.
            if (statusCode != HttpStatusCode.OK)
            {
                ErrorType = ResponseErrorType.Http;
            }
        }

        /// <summary>
        /// Gets the body as is when the response was in JSON format.
        /// </summary>
        /// <value>
        /// The raw.
        /// </value>
        public string Raw { get; }

        /// <summary>
        /// Gets the JSON.
        /// </summary>
        public JObject Json { get; }

        /// <summary>
        /// Gets and sets the exception.
        /// </summary>
        /// <value>
        /// The exception.
        /// </value>
        public Exception Exception { get; set; }

        /// <summary>
        /// Returns true of this is an error response.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is error; otherwise, <c>false</c>.
        /// </value>
        public bool IsError
        {
            // Uses IsNullOrEmpty, so error text made only of whitespace still counts as an error
            // here.
            get { return !string.IsNullOrEmpty(Error); }
        }

        /// <summary>
        /// Gets the type of the response error: Either HTTP, JSON response returned an error or an exception.
        /// </summary>
        /// <value>
        /// The type of the response error.
        /// </value>
        public ResponseErrorType ErrorType { get; }

        /// <summary>
        /// Gets the body Status Code.
        /// </summary>
        /// <value>
        /// The body Status Code.
        /// </value>
        public HttpStatusCode HttpStatusCode { get; }

        /// <summary>
        /// Gets the error reason
        /// </summary>
        public string HttpErrorReason { get; }

        /// <summary>
        /// Gets the error, whether a JSON response error, HTTP or exception.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        public string Error
        {
            get
            {
                // Order: HTTP reason first, then the exception message, then the JSON "error"
                // member.
                if (ErrorType == ResponseErrorType.Http)
                {
                    return HttpErrorReason;
                }
                else if (ErrorType == ResponseErrorType.Exception)
                {
                    return Exception.Message;
                }

                return TryGet("error");
            }
        }

        public string TryGet(string name)
        {
            return Json.TryGetString(name);
        }
    }
}
