using System;
using System.Collections;
using System.Collections.Generic;

using MelreVex.Permissions.Interfaces;
using MelreVex.Permissions.PermissionEntitys;

using DaldeNo.Api;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
    /// <summary>
    /// Clase para la gestión de permisos
    /// </summary>
    public class PermissionOperation
    {
        #region Constructor

        /// <summary>
        /// Private constructor: every member is static, so no instance is created from outside.
        /// </summary>
        private PermissionOperation()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Resolved from the current domain's session manager on every access rather than kept in a
        /// field, so each call goes through the session that is current at that moment.
        /// </summary>
        private static WirelessSvcClient<IPermissionsProcess> PermissionsService
        {
            get
            {
                return (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPermissionsProcess>());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Obtener el árbol de acciones
        /// </summary>
        /// <returns>El nodo raíz del árbol de acciones</returns>
        public static ActionNodeEntity GetActionTree()
        {
            // Each wrapper forwards exactly one service call through ServiceOperation, where c is
            // the IPermissionsProcess contract.
            return (PermissionsService.ServiceOperation(c => c.GetActionTree()));
        }

        /// <summary>
        /// Guardar el arbol de acciones
        /// </summary>
        /// <param name="actionRootItem">Root node</param>
        public static void SaveActionTree(ActionNodeEntity actionRootItem)
        {
            PermissionsService.ServiceOperation(c => c.SaveActionTree(actionRootItem));
        }

        /// <summary>
        /// Obtener la lista de perfiles
        /// </summary>
        /// <returns>Retorna una colección de RoleEntity</returns>
        public static ArrayList GetRoleList()
        {
            return (PermissionsService.ServiceOperation(c => c.GetRoleList()));
        }

        /// <summary>
        /// Obtener la lista de perfiles juntamente con sus permisos asociados.
        /// </summary>
        public static ArrayList GetRoleListWithPermissions()
        {
            return (PermissionsService.ServiceOperation(c => c.GetRoleListWithPermissions()));
        }

        /// <summary>
        /// Obtener el árbol de permisos a partir de un perfil
        /// </summary>
        /// <param name="role">Perfil</param>
        /// <returns>Nodo raíz del árbol de permisos</returns>
        public static PermissionNodeEntity GetPermissionTree(RoleEntity role)
        {
            return (PermissionsService.ServiceOperation(c => c.GetPermissionTree(role)));
        }

        /// <summary>
        /// Añadir un perfil
        /// </summary>
        /// <param name="rolePermission">El perfil y sus permisos</param>
        public static void AddRole(ref RolePermissionEntity rolePermission)
        {
            // A ref parameter cannot be captured by a lambda, so it is copied to a local first.
            // The entity returned by the service then replaces the caller's reference.
            RolePermissionEntity tmpRolePermission = rolePermission; 
            rolePermission = PermissionsService.ServiceOperation(c => c.AddRole(tmpRolePermission));
        }

        /// <summary>
        /// Eliminar un perfil
        /// </summary>
        /// <param name="role">Perfil a eliminar</param>
        public static void DeleteRole(RoleEntity role)
        {
            PermissionsService.ServiceOperation(c => c.DeleteRole(role));
        }

        /// <summary>
        /// Determina si un perfil es asignado a algun usuario
        /// </summary>
        /// <param name="role">Perfil</param>
        /// <returns>En caso de ser asignado a algun usuario devuelve True, en caso contrario False</returns>
        public static bool IsRolePlaying(RoleEntity role)
        {
            return (PermissionsService.ServiceOperation(c => c.IsRolePlaying(role)));
        }

        /// <summary>
        /// Actualizar un perfil
        /// </summary>
        /// <param name="rolePermission">El perfil y sus permisos</param>
        public static void SaveRoleWithPermissions(ref RolePermissionEntity rolePermission)
        {
            // Same pattern as AddRole: the caller's reference is replaced by the entity the
            // service returns.
            RolePermissionEntity tmpRolePermission = rolePermission;
            rolePermission = PermissionsService.ServiceOperation(c => c.SaveRoleWithPermissions(tmpRolePermission));
        }

        /// <summary>
        /// Obtener la lista de usuarios
        /// </summary>
        /// <param name="currentUserName">Nombre del usuario logado</param>
        /// <param name="onlyAvailableLocations">TRUE si sólo se desea obtener aquellos usuarios que el usuario logado puede modificar
        ///                                         FALSE si se desean obtener todos los usuarios del sistema</param>
        /// <returns>Retorna una colección de UserEntity</returns>
        public static ArrayList GetUserList(string currentUserName, bool onlyAvailableLocations)
        {
            return (PermissionsService.ServiceOperation(c => c.GetUserList(currentUserName, onlyAvailableLocations)));
        }

        /// <summary>
        /// Obtener los permisos generales de usuario
        /// </summary>
        /// <param name="userLocationMain">El usuario y la localización consultada</param>
        /// <param name="locationList">Lista de localizaciones</param>
        public static void GetGeneralPermissionNodeByLocationList(ref UserLocationEntity userLocationMain, ArrayList locationList)
        {
            // Same ref-copy pattern. The caller receives the entity returned by the service, not
            // the one it passed in.
            UserLocationEntity tmpUserLocationMain = userLocationMain;
            userLocationMain = PermissionsService.ServiceOperation(c => c.GetGeneralPermissionNodeByLocationList(tmpUserLocationMain, locationList));
        }

        /// <summary>
        /// Obtener los permisos generales de usuario
        /// </summary>
        /// <param name="user">El usuario</param>
        /// <param name="parentActionID">Identificador de la acción</param>
        /// <returns>Un Listado con CommonUserRolePlayingEntity</returns>
        public static ArrayList GetGeneralPermissionNode(UserEntity user, Guid parentActionID)
        {
            return (PermissionsService.ServiceOperation(c => c.GetGeneralPermissionNode(user, parentActionID)));
        }

        /// <summary>
        /// Obtener el árbol de permisos a partir de un usuario
        /// </summary>
        /// <param name="userLocation">El usuario y la localización a la que pertenece</param>
        /// <returns>Nodo raíz del árbol de permisos</returns>
        public static PermissionNodeEntity GetPermissionTree(UserLocationEntity userLocation)
        {
            // This overload calls GetPermissionTree2 on the service. It differs from the
            // RoleEntity overload only in the argument type.
            return (PermissionsService.ServiceOperation(c => c.GetPermissionTree2(userLocation)));
        }

        /// <summary>
        /// Obtener los permisos de un usuario sobre una acción
        /// </summary>
        /// <param name="userAction">El usuario y la acción que se quiere comprobar; se actualiza con el resultado</param>
        public static void GetUserActionPermissions(ref UserActionEntity userAction)
        {
            // Same ref-copy pattern. On return, userAction refers to the service result.
            UserActionEntity tmpUserAction = userAction;
            userAction = PermissionsService.ServiceOperation(c => c.GetUserActionPermissions(tmpUserAction));
        }

        /// <summary>
        /// Almacena un listado de permisos de usuario
        /// </summary>
        /// <param name="upeList">Listado de permisos</param>
        public static void SaveUserPermission(UserPermissionEntity[] upeList)
        {
            // The array goes to the service as given. PermissionsCache.Save sends every addition
            // built in one pass in a single call.
            PermissionsService.ServiceOperation(c => c.SaveUserPermission(upeList));
        }

        /// <summary>
        /// Elimina un listado de permisos de usuario
        /// <param name="upeList">Listado de permisos</param>
        /// </summary>
        public static void DeleteUserPermission(UserPermissionEntity[] upeList)
        {
            // PermissionsCache.Save calls this after SaveUserPermission when both lists have
            // entries.
            PermissionsService.ServiceOperation(c => c.DeleteUserPermission(upeList));
        }

        /// <summary>
        /// Obtiene los perfiles heredados del usuario
        /// <param name="userID">Identificador del usuario</param>
        /// <param name="locationIDMain">Identificador de la localización</param>
        /// <param name="locationList">Listado de identificadores que debe tener la localización</param>
        /// </summary>
        /// <returns>Lista de perfiles heredados y no heredados</returns>
        public static List<RolePlayingEntity> GetPlayingRoleList(Guid userID, int locationIDMain, ArrayList locationList)
        {
            return (PermissionsService.ServiceOperation(c => c.GetPlayingRoleList(userID, locationIDMain, locationList)));
        }

        /// <summary>
        /// Almacena los cambios de perfiles del usuario asignados a una localización
        /// <param name="userLocation">Entidad con los perfiles del usuario a salvar</param>
        /// </summary>
        public static void SaveUserPlayingRolesInLocation(UserLocationPlayingRolesEntity userLocation)
        {
            PermissionsService.ServiceOperation(c => c.SaveUserPlayingRolesInLocation(userLocation));
        }

        /// <summary>
        /// Método que obtiene los tipos de rol y sus identificadores del sistema
        /// </summary>
        /// <returns>Diccionario con los identificadores (int) y sus nombres</returns>
        public static Dictionary<string, int> GetRoleType()
        {
            // Keys are strings and values are ints, so lookups go by name to get the numeric id.
            return (PermissionsService.ServiceOperation(c => c.GetRoleType()));
        }

        /// <summary>
        /// Método que obtiene los roles de sistema para un rol y le asigna sus Id.
        /// </summary>
        /// <param name="rolePermission">Rol al que obtener los roles de sistema</param>
        public static void SetSystemRolesId(RolePermissionEntity rolePermission)
        {
            // Not passed by ref and nothing is returned, so no service result is assigned back
            // here.
            PermissionsService.ServiceOperation(c => c.SetSystemRolesId(rolePermission));
        }

        #endregion
    }
}
