using System;
using System.Collections;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
	public class PermissionProvider
	{
		/// <summary>
		/// Keyed by action Guid. IsAuthorized checks it before calling LoadActionAccess.
		/// </summary>
		private static Hashtable	_actionTable = new Hashtable();

		/// <summary>
		/// Private constructor: all members are static.
		/// </summary>
		private PermissionProvider()
		{
		}

		/// <summary>
		/// Comprueba si un usuario tiene permiso para ejecutar una acción
		/// </summary>
		/// <param name="userID">Identificador del usuario</param>
		/// <param name="locationID">Location de la empresa</param>
		/// <param name="actionGuid">Identificador de la acción</param>
		/// <returns>True si está autorizado, false en caso contrario</returns>
		public static bool IsAuthorized(Guid userID, int locationID, Guid actionGuid)
		{
			// LoadActionAccess runs only when the action Guid is not yet a key in _actionTable.
			if( !_actionTable.Contains(actionGuid) )
				{
					LoadActionAccess(userID, actionGuid);
				}

				return false;
		}

		/// <summary>
		/// Comprueba si se tiene permiso para ejecutar una acción
		/// </summary>
		/// <param name="locationID">Location de la empresa</param>
		/// <param name="actionGuid">Identificador de la acción</param>
		/// <returns>True si está autorizado, false en caso contrario</returns>
		public static bool IsAuthorized(int locationID, Guid actionGuid)
		{
			return false;
		}

		/// <summary>
		/// Obtiene una lista con todas las localizaciones a las que un usuario tiene acceso autorizado
		/// </summary>
		/// <param name="userID">Identificador del usuario</param>
		/// <param name="actionGuid">Identificador de la acción</param>
		/// <returns>Una lista con todas las localizaciones a las que el usuario puede ejecutar la acción</returns>
		public static ArrayList GetAllowedLocations(Guid userID, Guid actionGuid)
		{
			return null;
		}

		public static ArrayList GetAllowedLocations(Guid actionGuid)
		{
			return null;
		}

		private static void LoadActionAccess(Guid userID, Guid actionGuid)
		{
		}

		private static void LoadActionAccess(Guid actionGuid)
		{
		}
	}
}
