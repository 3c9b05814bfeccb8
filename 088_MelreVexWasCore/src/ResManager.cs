/*
 * Looks up localized message strings in the culture of the current session, from a resource set
 * embedded in the assembly that holds ResourceMessageAssemblyIdentification.
 */
using System;
using System.Reflection;
using System.Resources;
using MelreVex.Wireless.Server.Messages;
using System.Globalization;

namespace MelreVex.Was.Core
{
    public class ResManager
    {
        static ResourceManager _resManager;

        static ResManager()
        {
            var assemblyName = Assembly.GetAssembly(typeof(ResourceMessageAssemblyIdentification));

            string name = null;
            // Takes the first manifest resource ending in messages.resources and strips .resources
            // to get the base name ResourceManager expects, so X.messages.resources becomes
            // X.messages.
            foreach ( var res in assemblyName.GetManifestResourceNames() )
                if ( res.EndsWith( "messages.resources" ) )
                {
                    name = res.Substring(0, res.LastIndexOf(".resources"));
                    break;
                }

            if ( name == null )
                throw new Exception( "Resource file not found!" );

            _resManager = new ResourceManager(name, assemblyName);
        }

        public static string GetString(ResourceMessage key)
        {
            // The enum member name is the resource key.
            return GetString(Enum.GetName(typeof(ResourceMessage), key));
        }

        public static string GetString(ResourceMessage key, params object[] args)
        {
            return GetString(Enum.GetName(typeof(ResourceMessage), key), args);
        }

        public static string GetString(string key)
        {
            // Needs a current session; without one, SessionManager throws before any lookup
            // happens.
            var culture = new CultureInfo(SessionManager.CurrentSession.CultureInfo);
            return _resManager.GetString(key, culture).Replace("\\n", "\n");
        }

        public static string GetString(string key, params object[] args)
        {
            var culture = new CultureInfo(SessionManager.CurrentSession.CultureInfo);
            // Escaped \n sequences become real newlines after formatting, so they are also
            // converted inside the arguments.
            return string.Format(_resManager.GetString(key, culture), args).Replace("\\n", "\n");
        }
    }
}
