/*
 * Records whether a numbered location is accessible; the constructor does nothing, so values start
 * at 0 and false.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for LocationPermissionEntity.
	/// </summary>
	#region Class LocationPermissionEntity
	[System.Serializable]
	public class LocationPermissionEntity
	{
		private int			_locationID;
		private bool		_isAccessible;

		public int LocationID{get{return _locationID;}set{_locationID = value;}}
		public bool IsAccessible{get{return _isAccessible;}set{_isAccessible = value;}}
		public LocationPermissionEntity()
		{
		}
	}
	#endregion
}
