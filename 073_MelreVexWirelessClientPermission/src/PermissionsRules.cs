/*
 * Decides which permission changes the current user may make, and steps a tree node through its
 * access states. Three fetch methods each send one stored-procedure request through
 * TransportFacade, read the reply's Data as XML into a DataSet, and pull action GUIDs from a named
 * table. The Check methods build a required set from a node tree, role IDs or user entries, then
 * compare it with the user's own set for the location. A check passes only when the user holds the
 * required GUIDs; otherwise it shows a warning box and returns false. Every public member is
 * static and the class keeps no fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MelreVex.Permissions.PermissionEntitys;
using wscommon;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
    public class PermissionsRules
    {
        /// <summary>
        /// The private constructor stops callers from creating instances, so only the static
        /// members are used.
        /// </summary>
        private PermissionsRules()
        {
           
        }

        /// <summary>
        /// Moves a node to its next access state: Parent or NoInherit becomes Allow, Allow becomes
        /// Deny, and Deny becomes Parent when the parent node is Allow or Parent, else NoInherit.
        /// Any other state value is left unchanged, since the switch has no default.
        /// </summary>
        public static  void SetNextInheritState(PermissionNodeEntity permissionNodeEtity)
        {
            switch (permissionNodeEtity.AccessState)
            {
                case InheritState.Parent:
                case InheritState.NoInherit:
                    permissionNodeEtity.AccessState = InheritState.Allow;
                    break;
                case InheritState.Allow:
                    permissionNodeEtity.AccessState = InheritState.Deny;
                    break;
                case InheritState.Deny:
                    // Only this branch reads Parent, so a node in Deny must have a parent node.
                    // Example: with a parent in Deny, the node becomes NoInherit.
                    if (permissionNodeEtity.Parent.AccessState == InheritState.Allow ||
                        permissionNodeEtity.Parent.AccessState == InheritState.Parent )
                    {
                        permissionNodeEtity.AccessState = InheritState.Parent;
                        break;
                    }

                    permissionNodeEtity.AccessState = InheritState.NoInherit;
                    break;
            }
        }

       /// <summary>
       /// Returns the Role.ID, not a name, of each role-playing entry whose PlayingState is Allow,
       /// in list order. An empty RolePlayingList gives an empty result.
       /// </summary>
       public  static List<int> GetRoleName(UserLocationPlayingRolesEntity userLocation)
        {
            var roleNames = new List<int>();
            foreach (var rolePlayingEntity in userLocation.RolePlayingList)
            {
                if (rolePlayingEntity.PlayingState == InheritState.Allow)
                {
                    roleNames.Add(rolePlayingEntity.Role.ID);
                }
            }
            return roleNames; 
        }



        /// <summary>
        /// Asks the server for the user's actions at one location and returns the ID of each row
        /// whose IsAccessible is true. Parse or cast failures are logged, and an empty list comes
        /// back instead. The server call runs before the try, so anything it throws reaches the
        /// caller.
        /// </summary>
        public static List<System.Guid> GetPermissionsCurentUserByStore(string userName, int locationID)
        {
            List<System.Guid> curentPermissions = new List<System.Guid>();
            RequestMessage request = new RequestMessage("sp_execute", "sppm_GetUserActions");
            request.addParameter("userName", userName);
            request.addParameter("LocationID", (long)locationID);
            request.addParameter("RETURN_TABLE", "UserActions");
           
            string sendMessage = request.ToString();
            string retValue = TransportFacade.CallSendToServer(sendMessage, null);

            try
            {
                wscommon.ResponseMessage rm = ResponseMessage.RestoreObject(retValue);
                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(new System.IO.StringReader(rm.Data));
                    // DataTable.Select filters rows with a column expression. Cast needs the ID
                    // column to hold Guid values; if it does not, the exception is logged and the
                    // list stays empty.
                    curentPermissions =  ds.Tables["UserActions"].Select("IsAccessible = True").Select(dr => dr["ID"]).Cast<System.Guid>().ToList();
                }
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
           
            return curentPermissions;
        }

        /// <summary>
        /// Loads every action as a map from its ID to its name and parent ID. A failure while
        /// reading the reply is logged, and the entries added before the failure are still
        /// returned.
        /// </summary>
        public static Dictionary<System.Guid, InfoAction> GetPermissions()
        {
            Dictionary<System.Guid, InfoAction >  curentPermissions = new Dictionary<System.Guid,InfoAction>();
            RequestMessage request = new RequestMessage("sp_execute", "spp_GetActions");
            request.addParameter("RETURN_TABLE", "UserActions");

            string sendMessage = request.ToString();
            string retValue = TransportFacade.CallSendToServer(sendMessage, null);

            try
            {
                wscommon.ResponseMessage rm = ResponseMessage.RestoreObject(retValue);
                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(new System.IO.StringReader(rm.Data));
                    foreach (DataRow dr in ds.Tables["UserActions"].Rows)
                    {
                         // A repeated ID keeps the last row read; a DBNull ParentID maps to Guid.Empty.
                         curentPermissions[(System.Guid)dr["ID"]] = new InfoAction() { Name = dr["Name"].ToString(), Parrent_Id = dr.IsNull("ParentID") ? System.Guid.Empty : (System.Guid)dr["ParentID"] };
                    }
                }
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }

            return curentPermissions;
        }
        
        /// <summary>
        /// Returns the GUIDs marked accessible for one role. Unlike the user lookup, a read failure
        /// is logged and then rethrown, so the Check methods that call this see the exception.
        /// </summary>
        public static List<System.Guid> GetPermissionsCurentRole(int roleId)
        {
            List<System.Guid> curentPermissions = new List<System.Guid>();
            RequestMessage request = new RequestMessage("sp_execute", "spRolesPermissionsGetList");
            request.addParameter("RolesID", (long)roleId);
            

            request.addParameter("RETURN_TABLE", "RolesActions");
            string sendMessage = request.ToString();
            string retValue = TransportFacade.CallSendToServer(sendMessage, null);

            try
            {
                wscommon.ResponseMessage rm = ResponseMessage.RestoreObject(retValue);
                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(new System.IO.StringReader(rm.Data));
                    // This table's key column is GUID, not ID as in the user lookup.
                    curentPermissions = ds.Tables["RolesActions"].Select("IsAccessible = True").Select(dr => dr["GUID"]).Cast<System.Guid>().ToList();
                }
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                throw;
            }

            return curentPermissions;
        }

        /// <summary>
        /// Check permissions to add the role if the user has these or less permissions
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="actionUser"></param>
        /// <param name="locationID"></param>
        /// <param name="roleIds"></param>
        /// <returns></returns>
        public static bool CheckPermissionsCrossingByRole(string userName, string actionUser, int locationID, List<int> roleIds)
        {
            // The required set is the union of all the given roles' permissions and actionUser's
            // own permissions, without duplicates, and userName must hold all of it. Example:
            // userName {A,B,C}, roles {A,B}, actionUser {B} gives required {A,B}; the intersection
            // {A,B} has 2 items, 2 == 2, so the result is true.
            List<System.Guid> curentUserPermissions = GetPermissionsCurentUserByStore(userName, locationID);
            List<System.Guid> curenActiontUserPermissions = GetPermissionsCurentUserByStore(actionUser, locationID);
            List<System.Guid> curentPermissions = new List<System.Guid>();
            foreach(int roleId in roleIds)
            {
                // One server request is sent per role ID. An empty roleIds list leaves only
                // actionUser's permissions to check.
                curentPermissions.AddRange( GetPermissionsCurentRole(roleId));
            }
            curentPermissions.AddRange(curenActiontUserPermissions);
            curentPermissions = curentPermissions.Distinct().ToList();
            if (curentUserPermissions != null && curentPermissions != null)
            {
                // Intersect yields distinct GUIDs, and the required list was made distinct above,
                // so equal counts mean the user holds every required GUID.
                if(curentUserPermissions.Intersect(curentPermissions).ToList().Count ==  curentPermissions.Count)
                {
                    return true;
                }
                else
                {
                    DisplayErroRMessage();
                }
            }
            return false;
        }

        /// <summary>
        /// Check permissions to add the role if the user has these or less permissions
        /// </summary>
        /// <param name="PermissionsTree"></param>
        /// <param name="roleId"></param>
        /// <param name="userName"></param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public static bool CheckPermissionsAddingToRole(PermissionNodeEntity PermissionsTree, int roleId, string userName, int locationID)
        {
            // The required set is every accessible node in the edited tree plus what the role
            // already has. So keeping an existing role permission also needs the user to hold it.
            List<System.Guid> desiredPermissions = new List<System.Guid>();
            // true.Equals matches only a boolean true, so a false or missing IsAccessible is
            // skipped.
            if (true.Equals(PermissionsTree.Permission.IsAccessible))
            {
                desiredPermissions.Add(PermissionsTree.Permission.GUID);
            }
            if (PermissionsTree.ChildList.Count > 0)
            {
                desiredPermissions = RecursiveTreeFilterRole(PermissionsTree.ChildList, desiredPermissions);
            }

            List<System.Guid> curentUserPermissions = GetPermissionsCurentUserByStore(userName, locationID);
            desiredPermissions.AddRange(GetPermissionsCurentRole(roleId));
            desiredPermissions = desiredPermissions.Distinct().ToList();
            if (curentUserPermissions != null && desiredPermissions != null)
            {
                // This is the same subset test as above: the required list is distinct, so equal
                // counts mean none is missing. Example: user {A,B}, required {A,C} gives
                // intersection {A}; 1 != 2, so the warning shows.
                if (curentUserPermissions.Intersect(desiredPermissions).ToList().Count == desiredPermissions.Count)
                {
                    return true;
                }
                else
                {
                    DisplayErroRMessage();
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the tree depth first, parent before children. It appends each accessible node's
        /// GUID to resultList itself and returns that same list. The foreach casts each element of
        /// PermissionsTreeList to PermissionNodeEntity.
        /// </summary>
        public static List<System.Guid> RecursiveTreeFilterRole(ArrayList PermissionsTreeList, List<System.Guid> resultList)
            {
          foreach (PermissionNodeEntity curTree in PermissionsTreeList)
          {

              if (true.Equals(curTree.Permission.IsAccessible))
              {
                  resultList.Add(curTree.Permission.GUID);
              }
              if (curTree.ChildList.Count > 0)
              {
                  resultList = RecursiveTreeFilterRole(curTree.ChildList, resultList);
              }
          }
          return resultList;
        }
        /// <summary>
        /// Check permissions to add to the user if the user has these or less permissions
        /// </summary>
        /// <param name="PermissionsTree"></param>
        /// <param name="userName"></param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public static bool CheckPermissionsAddingToUser(ArrayList PermissionsTree, string userName, int locationID)
        {
            List<System.Guid> desiredPermissions = new List<System.Guid>();
            // Collects the ActionID of each entry. An empty list returns false at once, with no
            // server call and no warning.
            if (PermissionsTree.Count > 0)
            {
                foreach (UserPermissionEntity curTree in PermissionsTree)
                {
                    desiredPermissions.Add(curTree.ActionID);
                }
            }
            else
            {
                return false;
            }

            List<System.Guid> curentUserPermissions = GetPermissionsCurentUserByStore(userName, locationID);

            if (curentUserPermissions != null && desiredPermissions != null)
            {
                // The check passes when the number of user-held IDs found among the entries equals
                // the number of entries collected.
                if (curentUserPermissions.Intersect(desiredPermissions).ToList().Count == desiredPermissions.Count)
                {
                    return true;
                }
                else
                {
                    DisplayErroRMessage();
                }
            }
            return false;
        }


      /// <summary>
      /// Shows the single refusal warning that every Check method uses when the user lacks a
      /// required permission.
      /// </summary>
      public static  void DisplayErroRMessage()
        {
          MessageBoxEx.ShowWarning("You are not allowed to enable permissions that you do not have access to. Please contact your administrator");
        }
    }
    
}
