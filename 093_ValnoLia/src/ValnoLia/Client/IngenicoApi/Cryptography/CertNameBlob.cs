/*
 * Native-layout name blob: a byte count, then a pointer to the encoded bytes.
 */
using System;

namespace ValnoLia.Client.IngenicoApi.Cryptography
{
    public struct CertNameBlob
    {
        public Int32 cbData;
        public IntPtr pbData;
    }
}
