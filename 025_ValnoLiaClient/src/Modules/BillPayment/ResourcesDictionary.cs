/*
 * A string dictionary of named resources, readable as text or, after Base64 decoding, as bytes;
 * key lookups ignore case.
 */
using System;
using System.Collections.Specialized;

namespace ValnoLia.Client.Modules.BillPayment
{
    public class ResourcesDictionary : StringDictionary
    {
        public string GetResourceAsString( string resourceName )
        {
            return this[ resourceName ];
        }

        public byte[] GetResourceAsBytes( string resourceName )
        {
            return Convert.FromBase64String( this[ resourceName ] );
        }
    }
}
