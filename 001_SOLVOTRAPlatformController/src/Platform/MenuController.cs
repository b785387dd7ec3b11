/*
 * Manages a tree of menu records and the global, role and user shortcut links that point at them,
 * using entity accessors that the properties below create on first use. Each menu row stores
 * ParentKey, a Level depth and a Sort position among its siblings. Add, update, delete and
 * drag-move keep these three consistent by renumbering siblings through SortByParentKey and
 * shifting descendant levels through ShiftChildrenLevel, which walks the subtree that
 * GetChildrensByParentKey returns. Mapping saves take a comma-separated key string, delete the old
 * rows and insert the new ones; saving a role's menus first removes shortcuts that point at menus
 * the role loses.
 */
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Collections.Generic;
using System.Reflection;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 菜单控制器。
    /// </summary>
    public class MenuController : BaseController
    {
        /// <summary>
        /// Each accessor field starts null and is filled on the first read of its property; that
        /// same instance is then reused for the rest of the controller's life.
        /// </summary>
        private EntityObjectAccessor<SysMenu> menuDal;

        /// <summary>
        /// 菜单数据访问EntityObjectAccessor
        /// </summary>
        public EntityObjectAccessor<SysMenu> MenuDal
        {
            get
            {
                if (menuDal == null)
                {
                    menuDal = new EntityObjectAccessor<SysMenu>();
                }
                return menuDal;
            }
        }

        private EntityObjectAccessor<SysShortcutMenu> shortcutMenuDal;
        /// <summary>
        /// 快捷菜单数据访问EntityObjectAccessor
        /// </summary>
        public EntityObjectAccessor<SysShortcutMenu> ShortcutMenuDal
        {
            get
            {
                if (shortcutMenuDal == null)
                {
                    shortcutMenuDal = new EntityObjectAccessor<SysShortcutMenu>();
                }
                return shortcutMenuDal;
            }
        }

        private EntityObjectAccessor<ComMenuRoleMapping> menuRoleMappingDal;
        /// <summary>
        /// 菜单角色映射数据访问EntityObjectAccessor
        /// </summary>
        public EntityObjectAccessor<ComMenuRoleMapping> MenuRoleMappingDal
        {
            get
            {
                if (menuRoleMappingDal == null)
                {
                    menuRoleMappingDal = new EntityObjectAccessor<ComMenuRoleMapping>();
                }
                return menuRoleMappingDal;
            }
        }

        private EntityObjectAccessor<ComShortcutMenuRoleMapping> shortcutMenuRoleMappingDal;
        /// <summary>
        /// 快捷菜单映射数据访问EntityObjectAccessor
        /// </summary>
        public EntityObjectAccessor<ComShortcutMenuRoleMapping> ShortcutMenuRoleMappingDal
        {
            get
            {
                if (shortcutMenuRoleMappingDal == null)
                {
                    shortcutMenuRoleMappingDal = new EntityObjectAccessor<ComShortcutMenuRoleMapping>();
                }
                return shortcutMenuRoleMappingDal;
            }
        }

        private EntityObjectAccessor<ComShortcutMenuUserMapping> shortcutMenuUserMappingDal;
        /// <summary>
        /// 快捷菜单用户映射数据访问EntityObjectAccessor
        /// </summary>
        public EntityObjectAccessor<ComShortcutMenuUserMapping> ShortcutMenuUserMappingDal
        {
            get
            {
                if (shortcutMenuUserMappingDal == null)
                {
                    shortcutMenuUserMappingDal = new EntityObjectAccessor<ComShortcutMenuUserMapping>();
                }
                return shortcutMenuUserMappingDal;
            }
        }

        /// <summary>
        /// 取得全部菜单资讯。
        /// </summary>
        public IList<SysMenu> GetAllMenu()
        {
            // Returns every menu row in the order the accessor yields them, with no filtering by
            // role or user.
            return MenuDal.EntitiesAccessor.QueryAll();
        }
        /// <summary>
        /// 根据Key取得菜单资讯。
        /// </summary>
        /// <param name="Key">菜单的Key。</param>
        public SysMenu GetMenuByKey(int Key)
        {
            // The lookup matches on the Key column; if no row matches, the method returns null,
            // and AddMenu and UpdateMenu treat a null parent as "make this a root menu".
            IList<SysMenu> List = MenuDal.EntitiesAccessor.Query("Key", Key);
            SysMenu Menu = null;
            if (List.Count > 0)
            {
                Menu = List[0];
            }
            return Menu;
        }
        /// <summary>
        /// 添加菜单
        /// </summary>
        /// <param name="Name">菜单名称。</param>
        /// <param name="Code">菜单编号。</param>
        /// <param name="NavigateUrl">菜单链接。</param>
        /// <param name="IconKey">菜单图标。</param>
        /// <param name="ParentKey">菜单父级。</param>
        /// <param name="LayoutType">菜单类型。</param>
        /// <param name="Summary">描述信息。</param>
        public bool AddMenu(string Name, string Code, string NavigateUrl, int IconKey, int ParentKey, int LayoutType, string Summary)
        {
            SysMenu Menu = MenuDal.EntitiesAccessor.CreateEntity();
            // The new key is the current maximum plus one, so with a highest existing Key of 17
            // the new menu gets Key 18.
            Menu.Key = Convert.ToInt32(MenuDal.GetMaxValue("Key")) + 1;
            Menu.Name = Name;
            Menu.Code = Code;
            Menu.NavigateUrl = NavigateUrl;
            Menu.IconKey = IconKey;
            Menu.LayoutType = Convert.ToByte(LayoutType);
            Menu.Summary = Summary;
            // A ParentKey that matches no menu, including 0, makes the new menu a root at Level 0
            // with ParentKey 0.
            SysMenu ParentMenu = GetMenuByKey(ParentKey);
            if (ParentMenu == null)
            {
                Menu.Level = 0;
                Menu.ParentKey = 0;
            }
            else
            {
                // Level is a byte, so Convert.ToByte throws OverflowException if the parent is
                // already at level 255.
                Menu.Level = Convert.ToByte(ParentMenu.Level + 1);
                Menu.ParentKey = ParentKey;
            }
            // The new menu goes after its existing siblings: under a parent with three children it
            // gets Sort 4.
            Menu.Sort = GetChildCountOfMenu(Menu.ParentKey) + 1;
            Menu.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            Menu.CreateDate = DateTime.Now;
            Menu.ModifyDate = DateTime.Now;
            // AddEntity's row count is turned into the bool result, so any positive count is
            // reported as success.
            int result = MenuDal.EntitiesAccessor.AddEntity(Menu);
            return result > 0;
        }
        /// <summary>
        /// 修改菜单
        /// </summary>
        /// <param name="Key">菜单Key。</param>
        /// <param name="Name">菜单名称。</param>
        /// <param name="Code">菜单编号。</param>
        /// <param name="NavigateUrl">菜单链接。</param>
        /// <param name="IconKey">菜单图标。</param>
        /// <param name="ParentKey">菜单父级。</param>
        /// <param name="LayoutType">菜单类型。</param>
        /// <param name="Summary">描述信息。</param>
        public bool UpdateMenu(int Key, string Name, string Code, string NavigateUrl, int IconKey, int ParentKey, int LayoutType, string Summary)
        {
            // A menu cannot become its own parent or a child of any of its descendants. Either
            // would form a cycle in ParentKey, and the recursive GetChildrensByParentKey would
            // then never end.
            if (ParentKey == Key || GetChildrensByParentKey(Key).Exists(delegate(SysMenu m) { return m.Key == ParentKey; }))
            {
                return false;
            }
            SysMenu menu = GetMenuByKey(Key);
            // The old Level and old ParentKey are saved before the entity is changed, because the
            // steps after the save compare against them and renumber the old parent's children.
            int Level = menu.Level;
            int ParentKeyUpdated = menu.ParentKey;
            menu.Name = Name;
            menu.Code = Code;
            menu.NavigateUrl = NavigateUrl;
            menu.IconKey = IconKey;
            menu.LayoutType = Convert.ToByte(LayoutType);
            // Target and, later, Remark are reset to empty strings on every update, whatever they
            // held before.
            menu.Target = "";

            SysMenu ParentMenu = GetMenuByKey(ParentKey);
            if (ParentMenu == null)
            {
                menu.Level = 0;
                menu.ParentKey = 0;
            }
            else
            {
                menu.Level = Convert.ToByte(ParentMenu.Level + 1);
                menu.ParentKey = ParentKey;
            }
            // Sort is given a new end-of-list position only when the depth changes. A move to
            // another parent at the same depth keeps the old Sort number.
            if (Level != menu.Level)
            {
                menu.Sort = GetChildCountOfMenu(menu.ParentKey) + 1;
            }

            menu.Summary = Summary;
            menu.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            menu.ModifyDate = DateTime.Now;
            menu.Remark = "";
            int result = MenuDal.EntitiesAccessor.UpdateEntity(menu);
            // These steps run after the save, so the moved menu no longer counts among the old
            // parent's children when they are renumbered. Descendants are shifted by the depth
            // difference: moving a Level 1 menu under a Level 2 parent gives it Level 3, a change
            // of +2, so a grandchild at Level 3 becomes Level 5.
            if (Level != menu.Level)
            {
                SortByParentKey(ParentKeyUpdated);
                ShiftChildrenLevel(menu.Key, menu.Level - Level);
            }
            return result > 0;
        }
        /// <summary>
        /// 删除菜单
        /// </summary>
        /// <param name="Key">菜单Key。</param>
        public bool DeleteMenu(int Key)
        {
            // The menu is looked up only to get its parent and primary key. Its child menus are
            // not touched here.
            SysMenu Menu = GetMenuByKey(Key);
            int ParentKey = Menu.ParentKey;
            var key = Menu.PrimaryKey;
            // Role mappings are removed and siblings renumbered only if the menu row itself was
            // deleted.
            int result = MenuDal.EntitiesAccessor.DeleteEntity(key);
            if (result > 0)
            {
                IList<ComMenuRoleMapping> MappingList = MenuRoleMappingDal.EntitiesAccessor.Query("MenuKey", Key);
                for (int i = 0; i < MappingList.Count; i++)
                {
                    MenuRoleMappingDal.EntitiesAccessor.DeleteEntity(MappingList[i].PrimaryKey);
                }
                // Closes the gap in the sibling order: siblings sorted 1, 2, 3 with number 2
                // deleted become 1 and 2.
                SortByParentKey(ParentKey);
            }
            return result > 0;
        }

        /// <summary>
        /// 按照父类菜单的Key排序所有的子菜单
        /// </summary>
        public void SortByParentKey(int Key)
        {
            // The query clause is raw SQL with a bound parameter. Rows come back in their current
            // Sort order, so renumbering keeps their relative order.
            IList<SysMenu> List = MenuDal.EntitiesAccessor.Query(" ParentKey=@parentKey order by Sort ", MenuDal.Database.CreateParameter("@parentKey", Key));
            for (int i = 0; i < List.Count; i++)
            {
                // Positions are rewritten as 1..n, and every sibling is saved one by one, even
                // those whose Sort does not change. Target and Remark are cleared on each saved
                // row.
                List[i].Sort = i + 1;
                List[i].Target = "";
                List[i].Remark = "";
                MenuDal.EntitiesAccessor.UpdateEntity(List[i]);
            }
        }

        /// <summary>
        /// 获取菜单下的菜单数量
        /// </summary>
        public int GetChildCountOfMenu(int Key)
        {
            // Counts only direct children, not deeper descendants.
            return MenuDal.EntitiesAccessor.Query("ParentKey", Key).Count;
        }

        /// <summary>
        /// 保存快捷菜单，先删除所有，再插入记录。
        /// </summary>
        public bool SetShortcutMenu(string MappingKey)
        {
            // RemoveEmptyEntries drops blanks, so "3,,5," gives the keys 3 and 5. A key that is
            // not a number makes Convert.ToInt32 throw, and by then the old rows are already
            // deleted.
            string[] keys = MappingKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The global shortcut table is emptied completely, not per user, before the new set is
            // inserted.
            IList<SysShortcutMenu> List = ShortcutMenuDal.EntitiesAccessor.QueryAll();
            for (int i = 0; i < List.Count; i++)
            {
                ShortcutMenuDal.EntitiesAccessor.DeleteEntity(List[i].PrimaryKey);
            }
            int number = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                SysShortcutMenu ShortcutMenu = ShortcutMenuDal.EntitiesAccessor.CreateEntity();
                ShortcutMenu.MenuKey = Convert.ToInt32(keys[i]);
                ShortcutMenu.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                ShortcutMenu.CreateDate = DateTime.Now;
                ShortcutMenu.ModifyDate = DateTime.Now;
                number += ShortcutMenuDal.EntitiesAccessor.AddEntity(ShortcutMenu);
            }
            // True only when the added row counts add up to the number of keys, for example one
            // row per key.
            return number == keys.Length;
        }

        /// <summary>
        /// 取得全部快捷菜单。
        /// </summary>
        public IList<SysMenu> GetShortcutMenu()
        {
            // The subquery reads the shortcut table directly, so only menus with a shortcut row
            // are returned.
            return MenuDal.EntitiesAccessor.Query("[Key] IN(SELECT MenuKey FROM Sys_ShortcutMenu T )");
        }
        /// <summary>
        /// 获取用户角色可见的菜单
        /// </summary>
        public IList<SysMenu> GetMenuByRoleKey(int RoleKey)
        {
            // Visibility is decided only by direct role mappings; a parent menu is not included
            // automatically because a child is.
            return MenuDal.EntitiesAccessor.Query("[Key] IN(SELECT MenuKey FROM Com_MenuRoleMapping T WHERE T.RoleKey = @roleKey)", MenuDal.Database.CreateParameter("@roleKey", RoleKey));
        }
        /// <summary>
        /// 返回角色菜单Key的逗号分隔列表，如1,2
        /// </summary>
        public string GetMenuKeyByRoleKey(int RoleKey)
        {
            // Builds "1,2" for mappings to menus 1 and 2. The result is an empty string when the
            // role has no mappings, and it is the same format that SetMenuKeyByRoleKey accepts.
            string keys = string.Empty;
            IList<ComMenuRoleMapping> List = MenuRoleMappingDal.EntitiesAccessor.Query("RoleKey", RoleKey);
            for (int i = 0; i < List.Count; i++)
            {
                if (i == 0) keys += List[i].MenuKey;
                else keys += "," + List[i].MenuKey;
            }
            return keys;
        }
        /// <summary>
        /// 保存菜单角色映射，菜单角色映射为整个重新保存的过程。
        /// </summary>
        public bool SetMenuKeyByRoleKey(int RoleKey, string MappingKey)
        {
            // Duplicate keys are not removed, so "4,4" inserts two mappings for menu 4.
            string[] keys = MappingKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // This must run before the inserts: it deletes all of the role's existing mappings, so
            // the loop below rebuilds the full set instead of adding to it.
            DeleteShortcutRoleMenuAndShortcutUserMenuWhenDeleteRoleMenu(RoleKey, keys);

            int number = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                ComMenuRoleMapping MappingEntity = MenuRoleMappingDal.CreateEntity();
                MappingEntity.RoleKey = RoleKey;
                MappingEntity.MenuKey = Convert.ToInt32(keys[i]);
                MappingEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                MappingEntity.CreateDate = DateTime.Now;
                MappingEntity.ModifyDate = DateTime.Now;
                number += MenuRoleMappingDal.EntitiesAccessor.AddEntity(MappingEntity);
            }
            // Same success rule as the other saves: the added row counts must add up to the number
            // of keys.
            return number == keys.Length;
        }

        /// <summary>
        /// 当菜单角色关联中删除菜单时，如果将当前角色，与菜单的关联删除后，您还有快捷角色---菜单关联时，要同时删除。
        /// 如果此菜单删除角色为快捷角色，就删除用户关于他的快捷菜单关联时，要同时删除。
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <param name="keys"></param>
        public void DeleteShortcutRoleMenuAndShortcutUserMenuWhenDeleteRoleMenu(int RoleKey, string[] keys)
        {
            // The old mappings are read first so the method can compare them with the new key list
            // before each one is deleted.
            IList<ComMenuRoleMapping> List = MenuRoleMappingDal.EntitiesAccessor.Query("RoleKey", RoleKey);
            List<int> NewKeyList = new List<int>();
            for (int i = 0; i < keys.Length; i++)
            {
                NewKeyList.Add(Convert.ToInt32(keys[i]));
            }
            // The role's shortcut keys are read once, before any deletion, and reused for every
            // menu the role loses.
            List<int> ShortcutRoleMenuKeyByRoleKeyList = GetShortcutRoleMenuKeyByRoleKey(RoleKey);
            for (int i = 0; i < List.Count; i++)
            {
                // Every old mapping is deleted, whether or not it appears in the new list; kept
                // menus are inserted again by the caller.
                MenuRoleMappingDal.EntitiesAccessor.DeleteEntity(List[i].PrimaryKey);
                // Shortcuts are cleaned up only for menus the role is losing. For example, with
                // old keys 1,2,3 and new keys 1,3, only menu 2 has its role shortcut and its
                // users' shortcuts removed.
                if (!NewKeyList.Contains(List[i].MenuKey))
                {
                    if (ShortcutRoleMenuKeyByRoleKeyList.Contains(List[i].MenuKey))
                    {
                        DeleteShortcutRoleMenu(RoleKey, List[i].MenuKey);
                    }
                    // The role's users are looked up again for each menu that is removed. Each
                    // user whose shortcut list holds that menu has that shortcut deleted.
                    List<int> UserKeyList = PlatformControllerContext.Current.UserController.GetUserKeyByRoleKey(RoleKey);
                    List<int> ShortcutUserMenuKeyByUserKeyList = new List<int>();
                    for (int m = 0; m < UserKeyList.Count; m++)
                    {
                        ShortcutUserMenuKeyByUserKeyList = new List<int>();
                        ShortcutUserMenuKeyByUserKeyList = GetShortcutUserMenuKeyByUserKey(UserKeyList[m]);
                        if (ShortcutUserMenuKeyByUserKeyList.Contains(List[i].MenuKey))
                        {
                            DeleteShortcutUserMenu(UserKeyList[m], List[i].MenuKey);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取得用户的快捷菜单Key。
        /// </summary>
        public List<int> GetShortcutUserMenuKeyByUserKey(int UserKey)
        {
            // Keys come back in the user's Sort order, ready for the Contains checks made by the
            // caller.
            IList<ComShortcutMenuUserMapping> Menu = ShortcutMenuUserMappingDal.EntitiesAccessor.Query(" UserKey =@userKey order by Sort", ShortcutMenuUserMappingDal.Database.CreateParameter("@userKey", UserKey));
            List<int> MenuKey = new List<int>();
            for (int i = 0; i < Menu.Count; i++)
            {
                MenuKey.Add(Menu[i].MenuKey);
            }
            return MenuKey;
        }

        /// <summary>
        /// 删除角色快捷菜单。
        /// </summary>
        public bool DeleteShortcutRoleMenu(int RoleKey, int key)
        {
            // QuerySingle looks for the one shortcut row that matches both the role and the menu;
            // the caller checks first that such a shortcut exists.
            ComShortcutMenuRoleMapping Mapping = ShortcutMenuRoleMappingDal.EntitiesAccessor.QuerySingle(" RoleKey =@roleKey and MenuKey =@menuKey ", ShortcutMenuRoleMappingDal.Database.CreateParameter("@roleKey", RoleKey), ShortcutMenuRoleMappingDal.Database.CreateParameter("@menuKey", key));
            ShortcutMenuRoleMappingDal.EntitiesAccessor.DeleteEntity(Mapping.PrimaryKey);

            // The remaining shortcuts are renumbered 1..n in the order Query returns them, which
            // closes the gap left by the deleted row.
            IList<ComShortcutMenuRoleMapping> List = ShortcutMenuRoleMappingDal.EntitiesAccessor.Query("RoleKey", RoleKey);
            int number = 0;
            for (int i = 0; i < List.Count; i++)
            {
                List[i].Sort = i + 1;
                number += ShortcutMenuRoleMappingDal.EntitiesAccessor.UpdateEntity(List[i]);
            }
            // True when the update row counts add up to the number of remaining shortcuts; a role
            // with no shortcuts left gives true.
            return number == List.Count;
        }

        /// <summary>
        /// 删除用户快捷菜单。
        /// </summary>
        public bool DeleteShortcutUserMenu(int UserKey, int key)
        {
            // Same pattern as DeleteShortcutRoleMenu, applied to one user's shortcut list.
            ComShortcutMenuUserMapping Mapping = ShortcutMenuUserMappingDal.EntitiesAccessor.QuerySingle(" UserKey =@userKey and MenuKey =@menuKey ", ShortcutMenuUserMappingDal.Database.CreateParameter("@userKey", UserKey), ShortcutMenuUserMappingDal.Database.CreateParameter("@menuKey", key));
            ShortcutMenuUserMappingDal.EntitiesAccessor.DeleteEntity(Mapping.PrimaryKey);

            // Renumbering runs over every shortcut the user still has, not just the ones after the
            // deleted position.
            IList<ComShortcutMenuUserMapping> List = ShortcutMenuUserMappingDal.EntitiesAccessor.Query("UserKey", UserKey);
            int number = 0;
            for (int i = 0; i < List.Count; i++)
            {
                List[i].Sort = i + 1;
                number += ShortcutMenuUserMappingDal.EntitiesAccessor.UpdateEntity(List[i]);
            }
            // An empty remaining list gives 0 == 0, so the result is true.
            return number == List.Count;
        }

        /// <summary>
        /// 取得角色的快捷菜单Key。
        /// </summary>
        public List<int> GetShortcutRoleMenuKeyByRoleKey(int RoleKey)
        {
            // Returns only the menu keys, ordered by Sort, so callers can test membership without
            // loading whole mapping rows.
            IList<ComShortcutMenuRoleMapping> Menu = ShortcutMenuRoleMappingDal.EntitiesAccessor.Query(" RoleKey =@roleKey order by Sort", ShortcutMenuRoleMappingDal.Database.CreateParameter("@roleKey", RoleKey));
            List<int> MenuKey = new List<int>();
            for (int i = 0; i < Menu.Count; i++)
            {
                MenuKey.Add(Menu[i].MenuKey);
            }
            return MenuKey;
        }

        /// <summary>
        /// 取得角色的快捷菜单。
        /// </summary>
        public IList<ComShortcutMenuRoleMapping> GetShortcutRoleMenuByRoleKey(int RoleKey)
        {
            // Unlike GetShortcutRoleMenuKeyByRoleKey, this query has no ORDER BY clause.
            return ShortcutMenuRoleMappingDal.EntitiesAccessor.Query("RoleKey", RoleKey);
        }
        /// <summary>
        /// 保存角色的快捷菜单。
        /// </summary>
        public bool SetShortcutRoleMenuByRoleKey(int RoleKey, string MappingKey)
        {
            // Blank entries are dropped as in the other saves, and each key's Sort is its position
            // in the string, so "7,4" gives menu 7 Sort 1 and menu 4 Sort 2.
            string[] keys = MappingKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            IList<ComShortcutMenuRoleMapping> List = GetShortcutRoleMenuByRoleKey(RoleKey);
            // The role's old shortcut rows are all deleted before the new ones are inserted, so
            // the string fully replaces the saved set.
            for (int i = 0; i < List.Count; i++)
            {
                ShortcutMenuRoleMappingDal.EntitiesAccessor.DeleteEntity(List[i].PrimaryKey);
            }
            int number = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                ComShortcutMenuRoleMapping MappingEntity = ShortcutMenuRoleMappingDal.CreateEntity();
                MappingEntity.RoleKey = RoleKey;
                MappingEntity.MenuKey = Convert.ToInt32(keys[i]);
                MappingEntity.Sort = i + 1;
                MappingEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                MappingEntity.CreateDate = DateTime.Now;
                MappingEntity.ModifyDate = DateTime.Now;
                MappingEntity.Remark = "";
                number += ShortcutMenuRoleMappingDal.EntitiesAccessor.AddEntity(MappingEntity);
            }
            return number == keys.Length;
        }

        /// <summary>
        /// 取得用户的快捷菜单。
        /// </summary>
        public IList<ComShortcutMenuUserMapping> GetShortcutUserMenuByUserKey(int UserKey)
        {
            return ShortcutMenuUserMappingDal.EntitiesAccessor.Query("UserKey", UserKey);
        }
        /// <summary>
        /// 保存用户的快捷菜单。
        /// </summary>
        public bool SetShortcutUserMenuByUserKey(int UserKey, string MappingKey)
        {
            // Same replace-all flow as the role version: "7,4" leaves the user with exactly two
            // shortcuts, menu 7 at Sort 1 and menu 4 at Sort 2.
            string[] keys = MappingKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            IList<ComShortcutMenuUserMapping> List = GetShortcutUserMenuByUserKey(UserKey);
            for (int i = 0; i < List.Count; i++)
            {
                ShortcutMenuUserMappingDal.EntitiesAccessor.DeleteEntity(List[i].PrimaryKey);
            }
            int number = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                ComShortcutMenuUserMapping MappingEntity = ShortcutMenuUserMappingDal.CreateEntity();
                MappingEntity.UserKey = UserKey;
                MappingEntity.MenuKey = Convert.ToInt32(keys[i]);
                MappingEntity.Sort = i + 1;
                MappingEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                MappingEntity.CreateDate = DateTime.Now;
                MappingEntity.ModifyDate = DateTime.Now;
                MappingEntity.Remark = "";
                number += ShortcutMenuUserMappingDal.EntitiesAccessor.AddEntity(MappingEntity);
            }
            return number == keys.Length;
        }

        /// <summary>
        /// 取得指定菜单的所有子级
        /// </summary>
        public List<SysMenu> GetChildrensByParentKey(int Key)
        {
            // Each level is read in Sort order and each child is followed at once by its own
            // subtree. With A's children B (Sort 1) and C (Sort 2), and D under B, the result for
            // A is B, D, C. The parent itself is not included.
            IList<SysMenu> List = MenuDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ", MenuDal.Database.CreateParameter("@parentKey", Key));
            List<SysMenu> AllList = new List<SysMenu>();
            for (int i = 0; i < List.Count; i++)
            {
                AllList.Add(List[i]);
                AllList.AddRange(GetChildrensByParentKey(List[i].Key));
            }
            return AllList;
        }

        /// <summary>
        /// 子孙菜单的层级随菜单的层级变化而变化
        /// </summary>
        private void ShiftChildrenLevel(int Key, int LevelChange)
        {
            // The whole subtree is collected first, and then each node is saved with its depth
            // changed by the same amount.
            List<SysMenu> ChildrenList = GetChildrensByParentKey(Key);
            for (int i = 0; i < ChildrenList.Count; i++)
            {
                // Convert.ToByte throws OverflowException if a shift would take a Level below 0 or
                // above 255.
                ChildrenList[i].Level = Convert.ToByte(ChildrenList[i].Level + LevelChange);
                MenuDal.EntitiesAccessor.UpdateEntity(ChildrenList[i]);
            }
        }

        /// <summary>
        /// 根据拖动修改菜单位置
        /// </summary>
        public bool MoveNode(int Target, int Sourse, string Point)
        {
            try
            {
                int Sort = 0;
                // Both menus are looked up by key. A key that does not exist leaves a null that
                // fails on the next access, and the catch block turns that into false.
                SysMenu source = GetMenuByKey(Sourse);
                SysMenu target = GetMenuByKey(Target);
                // For "top" the two menus just swap Sort values. Parent and Level are not changed,
                // even if the two are not siblings.
                if (Point == "top")
                {
                    Sort = source.Sort;
                    source.Sort = target.Sort;
                    target.Sort = Sort;
                    MenuDal.EntitiesAccessor.UpdateEntity(source);
                    MenuDal.EntitiesAccessor.UpdateEntity(target);
                }
                else if (Point == "bottom")
                {
                    // For "bottom" with the same parent and level, the move is the same Sort swap
                    // as for "top".
                    if (source.Level == target.Level && source.ParentKey == target.ParentKey)
                    {
                        Sort = source.Sort;
                        source.Sort = target.Sort;
                        target.Sort = Sort;
                        MenuDal.EntitiesAccessor.UpdateEntity(source);
                        MenuDal.EntitiesAccessor.UpdateEntity(target);
                    }
                    else
                    {
                        // Otherwise the source becomes a sibling of the target just after it.
                        // LevelChange records how far its depth moves so the subtree can follow.
                        int LevelChange = target.Level - source.Level;
                        source.Level = target.Level;
                        source.ParentKey = target.ParentKey;
                        source.Sort = target.Sort + 1;
                        MenuDal.EntitiesAccessor.UpdateEntity(source);
                        // The loop renumbers the new siblings only until it reaches either moved
                        // menu. SortByParentKey then renumbers the whole list by the stored Sort
                        // values.
                        IList<SysMenu> List = MenuDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ", MenuDal.Database.CreateParameter("@parentKey", target.ParentKey));
                        for (int i = 0; i < List.Count; i++)
                        {
                            if (List[i].Key == source.Key || List[i].Key == target.Key)
                            {
                                break;
                            }
                            List[i].Sort = i + 1;
                            MenuDal.EntitiesAccessor.UpdateEntity(List[i]);
                        }
                        SortByParentKey(target.ParentKey);
                        // Every descendant's Level is shifted by the source's level change.
                        // Convert.ToByte throws when a Level would go out of range, which
                        // returns false.
                        ShiftChildrenLevel(source.Key, LevelChange);
                    }
                }
                else if (Point == "append")
                {
                    // For "append" the source becomes the last child of the target. A Level 1
                    // source dropped onto a Level 2 target becomes Level 3, a change of +2.
                    int LevelChange = target.Level + 1 - source.Level;
                    source.Level = Convert.ToByte(target.Level + 1);
                    source.ParentKey = target.Key;
                    // The count is taken before the source is saved, so it holds only the target's
                    // current children: with three of them the source gets Sort 4.
                    int count = MenuDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ", MenuDal.Database.CreateParameter("@parentKey", target.Key)).Count;
                    source.Sort = count + 1;
                    MenuDal.EntitiesAccessor.UpdateEntity(source);
                    // The children of the target's parent are renumbered here, which is the level
                    // that contains the target itself.
                    SortByParentKey(target.ParentKey);
                    // Descendants are shifted by the source's change in depth.
                    ShiftChildrenLevel(source.Key, LevelChange);
                }

            }
            catch { return false; }
            // Reached only if nothing threw. Any exception returns false, and updates already
            // written stay in place because the method opens no transaction.
            return true;
        }
        /// <summary>
        /// 用于AjaxValidate传递
        /// </summary>
        /// <param name="DBField">数据库字段</param>
        /// <param name="Value">待验证的值</param>
        public int AjaxValidate(string DBField, string Value)
        {
            // The field name is matched to a public SysMenu property without regard to case. An
            // empty or unknown name throws ArgumentException before any query is run.
            PropertyInfo field = string.IsNullOrEmpty(DBField) ? null : typeof(SysMenu).GetProperty(DBField, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (field == null)
            {
                throw new ArgumentException("DBField");
            }
            // The property's declared name is passed to the query in place of the caller's
            // spelling. The result is the Key of the first matching menu, or -1 when the value is
            // not in use.
            IList<SysMenu> List = MenuDal.EntitiesAccessor.Query(field.Name, Value);
            if (List.Count > 0)
            {
                return List[0].Key;
            }
            else return -1;
        }

    }
}
