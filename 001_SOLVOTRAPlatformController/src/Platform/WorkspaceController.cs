/*
 * Manages each user's portal workspace: a per-user column count in ComUserPortalConfig, and where
 * portlets sit in ComUserPortletsMapping rows. Each mapping row holds a zero-based ColumnIndex and
 * a one-based Sort within that column. Most public methods act on the logged-in user, read from
 * PlatformContext.Current.LoginController. Reads go through GetUserPortalConfig,
 * GetUserPortletsInColumn and GetUserPortletsMapping, which return either the first match or null,
 * or a list ordered by Sort. Writes set Sort either by appending count + 1 to a column or by
 * renumbering the column from 1.
 */
using System;
using System.Collections.Generic;

using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System.Data.Common;
using SOLVOTRA.Utility;


namespace SOLVOTRA.Platform.Controller.Platform
{
    public class WorkSpaceController : BaseController
    {
        /// <summary>
        /// Created on first use. Its Database is also used to build the query parameters for the
        /// portlet-mapping queries below.
        /// </summary>
        private EntityObjectAccessor<ComUserPortalConfig> userPortalConfigDal;
        public EntityObjectAccessor<ComUserPortalConfig> UserPortalConfigDal
        {
            get
            {
                if (userPortalConfigDal == null)
                {
                    userPortalConfigDal = new EntityObjectAccessor<ComUserPortalConfig>();
                }
                return userPortalConfigDal;
            }
        }


        private EntityObjectAccessor<ComUserPortletsMapping> userPortletsMappingDal;
        public EntityObjectAccessor<ComUserPortletsMapping> UserPortletsMappingDal
        {
            get
            {
                if (userPortletsMappingDal == null)
                {
                    userPortletsMappingDal = new EntityObjectAccessor<ComUserPortletsMapping>();
                }
                return userPortletsMappingDal;
            }
        }


        private EntityObjectAccessor<SysPortlets> portletsDal;
        public EntityObjectAccessor<SysPortlets> PortletsDal
        {
            get
            {
                if (portletsDal == null)
                {
                    portletsDal = new EntityObjectAccessor<SysPortlets>();
                }
                return portletsDal;
            }
        }


        public IList<SysPortlets> GetPortletsForAdd()
        {
            // The current user is cast to ComUser to read its role. The result is every portlet
            // mapped to that role in Com_RolePortletsMapping, whether or not the user already
            // shows it.
            int roleKey = Convert.ToInt32(((ComUser)PlatformContext.Current.LoginController.CurrentUser).RoleKey);
            return PortletsDal.EntitiesAccessor.Query("[Key] IN(SELECT PortletKey FROM Com_RolePortletsMapping WHERE RoleKey = @roleKey)", PortletsDal.Database.CreateParameter("@roleKey", roleKey));
        }


        public ComUserPortalConfig GetUserPortalConfig(int UserKey)
        {
            // If the user has several config rows, only the first one returned is used; if there
            // are none, the result is null.
            IList<ComUserPortalConfig> uplist = UserPortalConfigDal.EntitiesAccessor.Query("UserKey", UserKey);
            ComUserPortalConfig UserPortalConfig = null;
            if (uplist.Count > 0)
            {
                UserPortalConfig = uplist[0];
            }
            return UserPortalConfig;
        }

        public bool InitUserWorkSpaceCols(int UserKey, int Cols)
        {
            ComUserPortalConfig UserPortalConfig = GetUserPortalConfig(UserKey);

            if (UserPortalConfig != null)
            {
                // An existing config is left unchanged, so this call only initialises users who
                // have none.
                return false;
            }
            else
            {
                UserPortalConfig = UserPortalConfigDal.EntitiesAccessor.CreateEntity();
                UserPortalConfig.UserKey = UserKey;
                UserPortalConfig.Columns = Cols;
                // The creator recorded here is the logged-in user, which can differ from UserKey
                // when initialising another user's workspace.
                UserPortalConfig.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                UserPortalConfig.CreateDate = DateTime.Now;
                UserPortalConfig.ModifyDate = DateTime.Now;
                int result = UserPortalConfigDal.EntitiesAccessor.AddEntity(UserPortalConfig);
                return result > 0;
            }
        }

        public bool DeleteUserPortalConfig(int UserKey)
        {
            IList<ComUserPortalConfig> uplist = UserPortalConfigDal.EntitiesAccessor.Query("UserKey", UserKey);
            ComUserPortalConfig UserPortalConfig = null;
            if (uplist.Count > 0)
            {
                UserPortalConfig = uplist[0];
                var pkey = UserPortalConfig.PrimaryKey;
                int result = UserPortalConfigDal.EntitiesAccessor.DeleteEntity(pkey);
                return result > 0;
            }
            return true;            
        }

        public bool SetUserWorkSpaceCols(int Cols)
        {
            int UserKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            ComUserPortalConfig UserPortalConfig = GetUserPortalConfig(UserKey);
            int result = 0;
            if (UserPortalConfig != null)
            {
                UserPortalConfig.Columns = Cols;
                UserPortalConfig.ModifyUser = UserKey;
                UserPortalConfig.ModifyDate = DateTime.Now;
                result = UserPortalConfigDal.EntitiesAccessor.UpdateEntity(UserPortalConfig);
            }
            else
            {
                UserPortalConfig = UserPortalConfigDal.EntitiesAccessor.CreateEntity();
                UserPortalConfig.UserKey = UserKey;
                UserPortalConfig.Columns = Cols;
                UserPortalConfig.CreateUser = UserKey;
                UserPortalConfig.CreateDate = DateTime.Now;
                UserPortalConfig.ModifyDate = DateTime.Now;
                result = UserPortalConfigDal.EntitiesAccessor.AddEntity(UserPortalConfig);
            }

            // Columns are zero-based, so with Cols columns the valid indexes are 0 to Cols-1.
            // Portlets at index Cols, the first column past the new count, are appended to the
            // last remaining column. For example, going from 4 to 3 columns when column 2 already
            // holds two portlets moves the column-3 portlets there with Sort 3, 4 and so on.
            // Portlets at indexes above Cols are not moved.
            int SortIndex = GetUserPortletsInColumn(UserKey, Cols - 1).Count + 1;

            IList<ComUserPortletsMapping> upmList = GetUserPortletsInColumn(UserKey, Cols);
            for (int i = 0; i < upmList.Count; i++)
            {
                upmList[i].Sort = SortIndex++;
                upmList[i].ColumnIndex = Cols - 1;
                // Each moved row is saved separately. The method's return value reflects only the
                // config write, not these updates.
                UserPortletsMappingDal.EntitiesAccessor.UpdateEntity(upmList[i]);
            }


            return result > 0;
        }

        public int GetUserWorkSpaceCols()
        {
            int UserKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            ComUserPortalConfig UserPortalConfig = GetUserPortalConfig(UserKey);
            // A user with no saved config is reported as having 3 columns, even though
            // GetUserPortlets returns no columns for that user.
            int result = 3;
            if (UserPortalConfig != null)
            {
                result = UserPortalConfig.Columns;
            }
            return result;
        }

        public List<List<SysPortlets>> GetUserPortlets()
        {
            int Columns = 0;
            int UserKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            ComUserPortalConfig UserPortalConfig = GetUserPortalConfig(UserKey);
            if (UserPortalConfig != null)
            {
                Columns = UserPortalConfig.Columns;
            }
            IList<ComUserPortletsMapping> upmList = null;
            List<SysPortlets> pList = new List<SysPortlets>();

            List<List<SysPortlets>> result = new List<List<SysPortlets>>();
            // Builds one inner list per configured column, in column order. Mappings whose
            // ColumnIndex falls outside 0 to Columns-1 are not returned.
            for (int i = 0; i < Columns; i++)
            {
                pList = new List<SysPortlets>();
                upmList = GetUserPortletsInColumn(UserKey, i);
                foreach (ComUserPortletsMapping upm in upmList)
                {
                    try
                    {
                        // If the portlet cannot be loaded, the exception is swallowed and the
                        // portlet is left out. Its mappings are then removed for every user, not
                        // just this one, and the Sort values in the column are not renumbered
                        // afterwards.
                        pList.Add(PortletsDal.CreateEntity("Key", upm.PortletKey));
                    }
                    catch
                    {
                        DelPortletsByPortletKey(upm.PortletKey);
                    }
                }
                result.Add(pList);
            }
            return result;
        }

        public bool AddUserPortlets(int Key, int colIndex = 0)
        {
            int UserKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            ComUserPortletsMapping UserPM = GetUserPortletsMapping(UserKey, Key);
            if (UserPM != null)
            {
                // A user may hold a given portlet only once, in any column. A duplicate add
                // returns false and changes nothing.
                return false;
            }
            UserPM = UserPortletsMappingDal.EntitiesAccessor.CreateEntity();
            UserPM.UserKey = UserKey;
            UserPM.PortletKey = Key;
            UserPM.ColumnIndex = colIndex;
            // Sort is counted within the target column.
            IList<ComUserPortletsMapping> upmList = GetUserPortletsInColumn(UserKey, colIndex);
            // Appends the portlet to the end of the column: a column that already holds three
            // portlets gives Sort 4.
            UserPM.Sort = upmList.Count + 1;
            UserPM.CreateUser = UserKey;
            UserPM.CreateDate = DateTime.Now;
            UserPM.ModifyDate = DateTime.Now;
            int result = UserPortletsMappingDal.EntitiesAccessor.AddEntity(UserPM);
            return result > 0;
        }

        public bool DelUserPortlets(int Key)
        {
            int UserKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            ComUserPortletsMapping UserPM = GetUserPortletsMapping(UserKey,Key);
            var pkey = UserPM.PrimaryKey;
            int result = UserPortletsMappingDal.EntitiesAccessor.DeleteEntity(pkey);
            // Closes the gap left in the Sort numbering, across all configured columns.
            UserPortletsOrder(UserKey);
            return result > 0;
        }

        public bool DelPortletsByPortletKey(int PortletKey)
        {
            // Matches by PortletKey alone, so the mappings of all users are deleted.
            IList<ComUserPortletsMapping> upmList = UserPortletsMappingDal.EntitiesAccessor.Query(" (PortletKey = @portletKey) ", UserPortalConfigDal.Database.CreateParameter("@portletKey", PortletKey));
            int result = 0;
            for (int i = 0; i < upmList.Count; i++)
            {
                var pkey = upmList[i].PrimaryKey;
                result = result + UserPortletsMappingDal.EntitiesAccessor.DeleteEntity(pkey);
            }
            // Returns true when every row found was deleted. With no matching rows the test is 0
            // == 0, so the result is true.
            return (result == upmList.Count);
        }

        public bool MoveUserPortlets(string States)
        {
            int UserKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            IList<ComUserPortletsMapping> upmList = UserPortletsMappingDal.EntitiesAccessor.Query("UserKey", UserKey);
            int result = 0;
            for (int i = 0; i < upmList.Count; i++)
            {
                // All of the user's existing mappings are deleted before the new layout is
                // inserted, so the layout afterwards is exactly the one given in States.
                UserPortletsMappingDal.EntitiesAccessor.DeleteEntity(upmList[i].PrimaryKey);
            }
            // States lists the columns separated by ':' and the portlet keys within each column
            // separated by ','. For example, "5,7:3::9" gives column 0 with 5 (Sort 1) and 7 (Sort
            // 2), column 1 with 3, an empty column 2, and column 3 with 9.
            string[] states = States.Split(':');
            for (int j = 0; j < states.Length; j++)
            {
                string[] nextStates = states[j].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < nextStates.Length; i++)
                {
                    ComUserPortletsMapping UserPM = UserPortletsMappingDal.EntitiesAccessor.CreateEntity();
                    UserPM.UserKey = UserKey;
                    UserPM.PortletKey = Convert.ToInt32(nextStates[i]);
                    UserPM.ColumnIndex = j;
                    UserPM.Sort = i + 1;
                    UserPM.CreateUser = UserKey;
                    UserPM.CreateDate = DateTime.Now;
                    UserPM.ModifyDate = DateTime.Now;
                    result = result + UserPortletsMappingDal.EntitiesAccessor.AddEntity(UserPM);
                }
                
            }
            // Returns true when the number of rows inserted equals the number of mappings the user
            // had before the delete.
            return (result == upmList.Count);
        }

        public IList<ComUserPortletsMapping> GetUserPortletsInColumn(int UserKey, int ColumnIndex)
        {
            // Rows come back ordered by Sort ascending. Callers rely on this order to append after
            // the last item or to renumber from 1 to n.
            return UserPortletsMappingDal.EntitiesAccessor.Query(" (UserKey =@userKey AND ColumnIndex = @columnIndex) Order By Sort ",
                UserPortalConfigDal.Database.CreateParameter("@userKey", UserKey),
                UserPortalConfigDal.Database.CreateParameter("@columnIndex", ColumnIndex));
        }

        public ComUserPortletsMapping GetUserPortletsMapping(int UserKey, int PortletKey)
        {
            IList<ComUserPortletsMapping> upmlist = UserPortletsMappingDal.EntitiesAccessor.Query(" (UserKey =@userKey AND PortletKey = @portletKey) ",
                UserPortalConfigDal.Database.CreateParameter("@userKey", UserKey),
                UserPortalConfigDal.Database.CreateParameter("@portletKey", PortletKey));
            ComUserPortletsMapping UserPM = null;
            if (upmlist.Count > 0)
            {
                // Returns the first match only, or null when the user does not have the portlet.
                UserPM = upmlist[0];
            }
            return UserPM;
        }

        public void UserPortletsOrder(int UserKey)
        {
            ComUserPortalConfig UserPortalConfig = GetUserPortalConfig(UserKey);
            int Columns = 0;
            if(UserPortalConfig!= null)
            {
                Columns = UserPortalConfig.Columns;
            }
            // Only columns 0 to Columns-1 from the user's config are renumbered, and with no
            // config nothing changes. For example, Sort values 1, 3, 4 in a column become 1, 2, 3.
            for (int i = 0; i < Columns; i++)
            {
                IList<ComUserPortletsMapping> upmList = GetUserPortletsInColumn(UserKey, i);
                for (int k = 0; k < upmList.Count; k++)
                {
                    upmList[k].Sort = k + 1;
                    UserPortletsMappingDal.EntitiesAccessor.UpdateEntity(upmList[k]);
                }
            }
        }
    }
}
