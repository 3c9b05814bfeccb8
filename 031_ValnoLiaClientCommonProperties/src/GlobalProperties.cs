/*
 * Keeps one process-wide environment string in static state.
 */
namespace ValnoLia.Client.Common.Properties
{
    using System;

    public static class GlobalProperties
    {
        /// <summary>
        /// Null until some caller assigns it.
        /// </summary>
        public static string Environment
        {
            get;
            set;
        }
    }
}
