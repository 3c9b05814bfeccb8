/*
 * Managed form of the Win32 CRYPT_KEY_PROV_INFO structure, for passing to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace ValnoLia.Client.IngenicoApi.Cryptography
{
	/// <summary>
	/// Field order sets the native layout and must not change.
	/// </summary>
	public struct CryptKeyProvInfo
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwszContainerName;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwszProvName;

		public uint dwProvType;

		public uint dwFlags;

		public uint cProvParam;

		public IntPtr rgProvParam;

		public uint dwKeySpec;
	}
}
