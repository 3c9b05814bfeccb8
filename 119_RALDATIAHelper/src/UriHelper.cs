/*
 * Writes the parsed parts of a Uri to the console, one "Name = value" line per property, followed
 * by a line of 40 dashes; this private method is the class's only member.
 */
using System;

namespace RALDATIA.Helper
{
    public static class UriHelper
    {
        private static void Print(Uri uri)
        {
            // For a relative Uri this property already throws InvalidOperationException, so
            // nothing gets printed.
            Console.WriteLine("AbsolutePath = {0}", uri.AbsolutePath);
            Console.WriteLine("AbsoluteUri = {0}", uri.AbsoluteUri);
            Console.WriteLine("Authority = {0}", uri.Authority);
            Console.WriteLine("DnsSafeHost = {0}", uri.DnsSafeHost);
            Console.WriteLine("Fragment = {0}", uri.Fragment);
            Console.WriteLine("Host = {0}", uri.Host);
            Console.WriteLine("HostNameType = {0}", uri.HostNameType);
            Console.WriteLine("IsAbsoluteUri = {0}", uri.IsAbsoluteUri);
            Console.WriteLine("IsDefaultPort = {0}", uri.IsDefaultPort);
            Console.WriteLine("IsFile = {0}", uri.IsFile);
            Console.WriteLine("IsLoopback = {0}", uri.IsLoopback);
            Console.WriteLine("IsUnc = {0}", uri.IsUnc);
            Console.WriteLine("LocalPath = {0}", uri.LocalPath);
            Console.WriteLine("OriginalString = {0}", uri.OriginalString);
            Console.WriteLine("PathAndQuery = {0}", uri.PathAndQuery);
            Console.WriteLine("Port = {0}", uri.Port);
            Console.WriteLine("Query = {0}", uri.Query);
            Console.WriteLine("Scheme = {0}", uri.Scheme);
            // Segments is an array, so it is joined with commas; each segment keeps its trailing
            // slash, as in "/,a/,b".
            Console.WriteLine("Segments = {0}", string.Join(",", uri.Segments));
            Console.WriteLine("UserEscaped = {0}", uri.UserEscaped);
            Console.WriteLine("UserInfo = {0}", uri.UserInfo);
            Console.WriteLine(new string('-', 40));
        }
    }
}
