/*
 * Declares crypt32.dll entry points: CertStrToName encodes an X.500 string into bytes that a
 * CertNameBlob can point to for CertCreateSelfSignCertificate, whose returned context
 * CertFreeCertificateContext releases.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ValnoLia.Client.IngenicoApi.Cryptography
{
    public class Win32
    {

        // ====================================================================
        // Declarations from WinCrypt.h

        [DllImport("crypt32.dll", EntryPoint = "CertCreateSelfSignCertificate", SetLastError = true)]
        public static extern IntPtr CertCreateSelfSignCertificate(
        IntPtr hProv,
        ref CertNameBlob pSubjectIssuerBlob,
        UInt32 dwFlagsm,
        ref CryptKeyProvInfo pKeyProvInfo,
        IntPtr pSignatureAlgorithm,
        IntPtr pStartTime,
        IntPtr pEndTime,
        IntPtr other);

        /// <summary>
        /// Supports a two-call pattern: with pbEncoded null, pcbEncoded receives the needed size,
        /// and a second call fills a buffer of that size. SetLastError lets
        /// Marshal.GetLastWin32Error explain a false result.
        /// </summary>
        [DllImport("crypt32.dll", EntryPoint = "CertStrToName", SetLastError = true)]
        public static extern Boolean
            CertStrToName(
                UInt32 dwCertEncodingType,
                String pszX500,
                UInt32 dwStrType,
                IntPtr pvReserved,
                [In, Out] Byte[] pbEncoded,
                ref UInt32 pcbEncoded,
                IntPtr other);

        /// <summary>
        /// Each non-null context needs exactly one call here to release it.
        /// </summary>
        [DllImport("crypt32.dll", EntryPoint = "CertFreeCertificateContext", SetLastError = true)]
        public static extern Boolean CertFreeCertificateContext(IntPtr hCertStore);
    }
}
