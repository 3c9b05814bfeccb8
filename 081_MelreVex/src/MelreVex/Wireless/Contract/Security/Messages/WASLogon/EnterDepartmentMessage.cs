/*
 * A request carrying a department id and a response returning action permissions, each a signature
 * paired with whether it is accessible.
 */
using System;

namespace MelreVex.Wireless.Contract.Security.Messages.WASLogon
{
	[Serializable]
	public class EnterDepartmentRequest
	{
		public int DepartmentID;
	}

	[Serializable]
	public class EnterDepartmentResponse
	{
		public ActionPermissionData[] ActionPermissions;
	}

	/// <summary>
	/// A struct, so a default instance has a null signature and IsAccessible false.
	/// </summary>
	[Serializable]
	public struct ActionPermissionData
	{
		public string Signature;
		public bool IsAccessible;

		public ActionPermissionData(string signature, bool isAccessible)
		{
			Signature = signature;
			IsAccessible = isAccessible;
		}
	}
}
