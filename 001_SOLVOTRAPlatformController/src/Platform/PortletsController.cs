/*
 * Maintains portlet records and the mapping rows that assign roles to each portlet, using two
 * entity accessors built on first use. Role assignments are passed to and from callers as
 * comma-separated role-key strings. GetPortletsRoles joins the mappings into such a string, and
 * SetPortletsRoles replaces them all from one. New portlets get the current maximum key plus one,
 * computed under a lock that every instance shares. The bulk delete splits a key list and calls
 * the single-key delete for each entry.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Platform
{
    public class PortletsController : BaseController
    {
        private EntityObjectAccessor<SysPortlets> portletsDal;
        private EntityObjectAccessor<ComRolePortletsMapping> rolePortletsMappingDal;
        /// <summary>
        /// Static, so every PortletsController in the process locks on the same object.
        /// </summary>
        private static readonly object addPortletsLock = new object();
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
        public EntityObjectAccessor<ComRolePortletsMapping> RolePortletsMappingDal
        {
            get
            {
                if (rolePortletsMappingDal == null)
                {
                    rolePortletsMappingDal = new EntityObjectAccessor<ComRolePortletsMapping>();
                }
                return rolePortletsMappingDal;
            }
        }
        public EntityPagingData<SysPortlets> GetPagingData(int pageIndex, int pageSize, string orderby)
        {
            EntityPagingData<SysPortlets> pagedata = PortletsDal.EntitiesAccessor.QueryPaging(pageSize, pageIndex, orderby);
            return pagedata;
        }
        public SysPortlets GetPortletsByKey(int Key)
        {
            return PortletsDal.CreateEntity("Key",Key);
        }
        /// <summary>
        /// Joins the role keys of this portlet's mappings with commas. For example, roles 2, 5 and
        /// 9 give "2,5,9", and a portlet with no mappings gives an empty string.
        /// </summary>
        public string GetPortletsRoles(int PortletKey)
        {
            string rolekeys = string.Empty;
            IList<ComRolePortletsMapping> rules = RolePortletsMappingDal.EntitiesAccessor.Query("PortletKey",PortletKey);
            for (int i = 0; i < rules.Count;i++ )
            {
                if (i == 0)
                    rolekeys += rules[i].RoleKey;
                else
                    rolekeys += "," + rules[i].RoleKey;
            }
            return rolekeys;
        }
        /// <summary>
        /// Removes every existing mapping first, then adds one row per role key. Empty segments are
        /// skipped, so "2,,5" adds two rows, and an empty string leaves the portlet with no roles
        /// and returns true. A non-numeric key makes Convert.ToInt32 throw after the old mappings
        /// are already gone.
        /// </summary>
        public bool SetPortletsRoles(int PortletKey, string RoleKeys)
        {
            IList<ComRolePortletsMapping> rules = RolePortletsMappingDal.EntitiesAccessor.Query("PortletKey",PortletKey);
            for (int i = 0; i < rules.Count; i++)
            {
                RolePortletsMappingDal.EntitiesAccessor.DeleteEntity(rules[i].PrimaryKey);
            }
            string[] arrRolekeys = RoleKeys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < arrRolekeys.Length; i++)
            {
                ComRolePortletsMapping entity = RolePortletsMappingDal.EntitiesAccessor.CreateEntity();
                entity.RoleKey = Convert.ToInt32(arrRolekeys[i]);
                entity.PortletKey = PortletKey;
                entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.CreateDate = DateTime.Now;
                entity.ModifyDate = DateTime.Now;
                success += RolePortletsMappingDal.EntitiesAccessor.AddEntity(entity);
            }
            // Returns true only when every add reported an affected row.
            return success == arrRolekeys.Length;
        }
        public bool AddPortlets(string Title, int IconKey, string Href, string Height, int Iniframe, string Description)
        {
            SysPortlets entity = PortletsDal.EntitiesAccessor.CreateEntity();
            // Reading the maximum key and inserting happen inside one lock, so two adds in this
            // process cannot take the same max plus one.
            lock (addPortletsLock)
            {
                entity.Key = Convert.ToInt32(PortletsDal.GetMaxValue("Key")) + 1;
                entity.Title = Title;
                entity.IconKey = IconKey;
                entity.Href = Href;
                entity.Height = Height;
                // Only 1 means true; any other value stores false.
                entity.Iniframe = Iniframe == 1 ? true : false;
                entity.Description = Description;
                entity.Remark = "";
                entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.CreateDate = System.DateTime.Now;
                entity.ModifyDate = System.DateTime.Now;
                int success = PortletsDal.EntitiesAccessor.AddEntity(entity);
                return success > 0;
            }
        }
        public bool UpdatePortlets(int Key, string Title, int IconKey, string Href, string Height, int Iniframe, string Description)
        {
            SysPortlets entity = GetPortletsByKey(Key);
            entity.Title = Title;
            entity.IconKey = IconKey;
            entity.Href = Href;
            entity.Height = Height;
            entity.Iniframe = Iniframe == 1 ? true : false;
            entity.Description = Description;
            entity.Remark = "";
            // Updates record ModifyUser, while AddPortlets records CreateUser.
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = System.DateTime.Now;
            int success = PortletsDal.EntitiesAccessor.UpdateEntity(entity);
            return success > 0;
        }

        /// <summary>
        /// Deletes each key in turn and keeps going after a failure. For example, "3,4" deletes 3
        /// and then 4, and returns true only if both deletes succeeded.
        /// </summary>
        public bool DeletePortlets(string Keys)
        {
            string[] arrKeys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < arrKeys.Length; i++)
            {
                bool result = DeletePortlets(Convert.ToInt32(arrKeys[i]));
                if (result) success++;
            }
            return success == arrKeys.Length;
        }
        public bool DeletePortlets(int Key)
        {
            SysPortlets entity = GetPortletsByKey(Key);
            IEntityKey key = entity.PrimaryKey;
            int success = PortletsDal.EntitiesAccessor.DeleteEntity(key);
            return success>0;
        }

        /// <summary>
        /// Returns the Key of the first portlet whose caller-named column equals Value, or -1 when
        /// none does.
        /// </summary>
        public int AjaxValidate(string DBField, string Value)
        {
            IList<SysPortlets> list = PortletsDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
            {
                return list[0].Key;
            }
            return -1;
        }
    }
}
