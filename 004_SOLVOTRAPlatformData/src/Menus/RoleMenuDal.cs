using System.Collections.Generic;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Data.Menus
{
    /// <summary>
    /// Accessor for role menu mappings, plus the menu views a role may see (menus listed for the
    /// role in Com_MenuRoleMapping), read through SysMenuViewDal.
    /// </summary>
    public class RoleMenuDal : EntityObjectAccessor<ComMenuRoleMapping>
    {
        private const string RoleMenuCondition =
            "[Key] IN (SELECT MenuKey FROM Com_MenuRoleMapping T WHERE T.RoleKey = @roleKey)";

        private readonly SysMenuViewDal menuViewDal = new SysMenuViewDal();

        /// <summary>
        /// The menu with key menuKey when the role may see it, otherwise null.
        /// </summary>
        public SysMenuView GetMenuView(int roleKey, int menuKey)
        {
            IList<SysMenuView> views = QueryMenuViews(" AND [Key] = @menuKey", roleKey, menuKey);
            return views.Count > 0 ? views[0] : null;
        }

        /// <summary>
        /// The role's top-level menus (Level 0), in menu order.
        /// </summary>
        public IList<SysMenuView> GetRootMenuViews(int roleKey)
        {
            return QueryMenuViews(" AND [Level] = 0 ORDER BY Sort", roleKey, null);
        }

        /// <summary>
        /// All menus of the role, in menu order.
        /// </summary>
        public IList<SysMenuView> GetMenuViews(int roleKey)
        {
            return QueryMenuViews(" ORDER BY [Level], Sort", roleKey, null);
        }

        /// <summary>
        /// The role's child menus of the menu menuKey, in menu order.
        /// </summary>
        public IList<SysMenuView> GetMenuViews(int roleKey, int menuKey)
        {
            return QueryMenuViews(" AND ParentKey = @menuKey ORDER BY Sort", roleKey, menuKey);
        }

        private IList<SysMenuView> QueryMenuViews(string condition, int roleKey, int? menuKey)
        {
            var db = menuViewDal.Database;
            if (menuKey == null)
            {
                return menuViewDal.EntitiesAccessor.Query(RoleMenuCondition + condition,
                    db.CreateParameter("@roleKey", roleKey));
            }
            return menuViewDal.EntitiesAccessor.Query(RoleMenuCondition + condition,
                db.CreateParameter("@roleKey", roleKey), db.CreateParameter("@menuKey", menuKey.Value));
        }
    }
}
