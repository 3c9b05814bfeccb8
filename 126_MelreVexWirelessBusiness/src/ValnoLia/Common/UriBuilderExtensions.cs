using System;
using System.Collections.Generic;
using System.Web;

namespace ValnoLia.Common
{
    public static class UriBuilderExtensions
    {
        /// <summary>
        /// Sets each parameter in the builder's query: a parameter already there is replaced, a new
        /// one is added. Returns the same builder.
        /// </summary>
        public static UriBuilder AddOrUpdateQueryStringParams(this UriBuilder builder, IDictionary<string, object> parameters)
        {
            var query = HttpUtility.ParseQueryString(builder.Query);
            foreach (var parameter in parameters)
            {
                query[parameter.Key] = Convert.ToString(parameter.Value);
            }
            builder.Query = query.ToString();
            return builder;
        }
    }
}
