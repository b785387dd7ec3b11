/*
 * Backs the menu screens: the current user's navigation and favorites, plus administration of
 * menus, role menu rights, and role, user and system shortcut menus. Most methods forward to
 * PlatformControllerContext.Current.MenuController, while the current user's menus and identity
 * come from PlatformContext.Current. A user's favorites are stored as a comma-joined list of menu
 * keys, which AddToFavorites reads, extends and writes back in one pass. GetShortcutMenu merges
 * system, role and user shortcuts into one total/rows payload. GetSystemFileNameNode lists the
 * .aspx pages under the Views folder.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.IO;

using SOLVOTRA.Platform.Controller;
using System.Data.SqlClient;
using SOLVOTRA.Platform.Data.Entities;
using Microsoft.JScript;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    [ScriptService]
    [ToolboxItem(false)]
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class MenuService : System.Web.Services.WebService
    {

        #region 公共菜单管理

        /// <summary>
        /// 获取子菜单
        /// </summary>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetChildrenMenu(int menuKey)
        {
            // Goes through AuthMenusController's current-user menu view call rather than
            // MenuController, and serializes the children of menuKey as JSON.
            return PlatformContext.Current.AuthMenusController.GetCurrentUserMenuViews(menuKey).ToJson();
        }


        /// <summary>
        /// 加入收藏夹
        /// </summary>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool AddToFavoritesByMenuKey(int menuKey)
        {
            // Takes the user key from the login controller and casts it to int before delegating,
            // so through this method a caller can add favorites only for the session's own user.
            return AddToFavorites(menuKey, (int)PlatformContext.Current.LoginController.CurrentUserKey);
        }


        /// <summary>
        /// 加入收藏夹
        /// </summary>
        /// <param name="menuKey">菜单ID</param>
        /// <param name="userKey">用户ID</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool AddToFavorites(int menuKey,int userKey)
        {
            // Reads the user's current shortcut keys, adds menuKey only when it is absent, then
            // rewrites the whole list. For example, stored keys 3 and 7 with menuKey 5 give
            // "3,7,5", while menuKey 7 writes "3,7" again unchanged. The write happens every time,
            // so the bool reports the controller's save, not whether a key was added.
            var controller = PlatformControllerContext.Current.MenuController;
            List<int> keys = controller.GetShortcutUserMenuKeyByUserKey(userKey);
            if (!keys.Contains(menuKey))
            {
                keys.Add(menuKey);
            }
            return controller.SetShortcutUserMenuByUserKey(userKey, string.Join(",", keys));
        }

        #endregion

        #region 系统管理员菜单管理


        #region 原版

        /// <summary>
        /// 获取菜单数据
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetMenuByKey(int key)
        {
            return (PlatformControllerContext.Current.MenuController.GetMenuByKey(key)).ToJson();
        }

        /// <summary>
        /// 添加菜单
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Code"></param>
        /// <param name="NavigateUrl"></param>
        /// <param name="IconKey"></param>
        /// <param name="ParentKey"></param>
        /// <param name="LayoutType"></param>
        /// <param name="Summary"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool AddMenu(string Name, string Code, string NavigateUrl, int IconKey, int ParentKey, int LayoutType, string Summary)
        {
            // Argument order must match MenuController.AddMenu. ParentKey, IconKey and LayoutType
            // are passed on without checks here.
            return PlatformControllerContext.Current.MenuController.AddMenu(Name, Code, NavigateUrl, IconKey, ParentKey, LayoutType, Summary);
        }

        /// <summary>
        /// 更新菜单
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Name"></param>
        /// <param name="Code"></param>
        /// <param name="NavigateUrl"></param>
        /// <param name="IconKey"></param>
        /// <param name="ParentKey"></param>
        /// <param name="LayoutType"></param>
        /// <param name="Summary"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool UpdateMenu(int Key, string Name, string Code, string NavigateUrl, int IconKey, int ParentKey, int LayoutType, string Summary)
        {
            return PlatformControllerContext.Current.MenuController.UpdateMenu(Key, Name, Code, NavigateUrl, IconKey, ParentKey, LayoutType, Summary);
        }

        /// <summary>
        /// 删除菜单
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool DeleteMenu(int Key)
        {
            return PlatformControllerContext.Current.MenuController.DeleteMenu(Key);
        }

        /// <summary>
        /// 获取所有菜单的树形结构
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadTreeData()
        {
            return (PlatformControllerContext.Current.MenuController.GetAllMenu()).ToJson();
        }


        /// <summary>
        /// 设置用户快捷菜单缓存
        /// </summary>
        /// <param name="MappingKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool SetShortcutMenu(string MappingKey)
        {
            return PlatformControllerContext.Current.MenuController.SetShortcutMenu(MappingKey);
        }

        /// <summary>
        /// 取得用户收藏夹
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetShortcutMenu()
        {
            // Starts from a new list filled with the system shortcut menus, so adding role and
            // user entries leaves the collection returned by GetShortcutMenu untouched.
            var controller = PlatformControllerContext.Current.MenuController;
            List<SysMenu> menus = new List<SysMenu>(controller.GetShortcutMenu());
            // Needs a logged-in user. If CurrentUser is null, reading RoleKey throws a
            // NullReferenceException.
            ComUser user = PlatformContext.Current.LoginController.CurrentUser;
            // 系统快捷菜单，再加角色和用户自己的快捷菜单，每个菜单一次；已删除的菜单不列出
            foreach (int key in controller.GetShortcutRoleMenuKeyByRoleKey(user.RoleKey).Concat(controller.GetShortcutUserMenuKeyByUserKey(user.Key)))
            {
                // A key already in menus yields null and is skipped, whether it came from the
                // system list or was added earlier in this loop; any key for which GetMenuByKey
                // returns null is skipped too. Example: system menu 1, role keys 1 and 4, and user
                // keys 4 and 9 give menus 1, 4 and 9, a total of 3.
                SysMenu menu = menus.Exists(m => m.Key == key) ? null : controller.GetMenuByKey(key);
                if (menu != null)
                {
                    menus.Add(menu);
                }
            }
            // The payload is built by hand as a total/rows envelope. total is the merged menu
            // count, not the number of stored keys.
            return "{\"total\":" + menus.Count + ",\"rows\":" + menus.ToJson() + "}";
        }

        /// <summary>
        /// 根据角色键值获取所对应的菜单
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetMenuByRoleKey(int RoleKey)
        {
            return (PlatformControllerContext.Current.MenuController.GetMenuByRoleKey(RoleKey)).ToJson();
        }

        /// <summary>
        /// 根据角色键取得菜单权限
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetMenuKeyByRoleKey(int RoleKey)
        {
            // Returns the controller's string as is, with no ToJson step.
            return PlatformControllerContext.Current.MenuController.GetMenuKeyByRoleKey(RoleKey);
        }

        /// <summary>
        /// 设置角色菜单权限
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <param name="MappingKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool SetMenuKeyByRoleKey(int RoleKey, string MappingKey)
        {
            // MappingKey is handed on as one string, and this layer does not split or check it.
            return PlatformControllerContext.Current.MenuController.SetMenuKeyByRoleKey(RoleKey, MappingKey);
        }

        /// <summary>
        /// 根据角色键值获取所对应的快捷菜单
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetShortcutRoleMenuByRoleKey(int RoleKey)
        {
            IList<ComShortcutMenuRoleMapping> menus = PlatformControllerContext.Current.MenuController.GetShortcutRoleMenuByRoleKey(RoleKey);
            // Wraps the role's mapping rows, not the menus themselves, in the same total/rows
            // envelope, so total counts mappings.
            return "{\"total\":" + menus.Count + ",\"rows\":" + menus.ToJson() + "}";
        }

        /// <summary>
        /// 设置角色快捷菜单
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <param name="MappingKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool SetShortcutRoleMenuByRoleKey(int RoleKey, string MappingKey)
        {
            return PlatformControllerContext.Current.MenuController.SetShortcutRoleMenuByRoleKey(RoleKey, MappingKey);
        }

        /// <summary>
        /// 根据用户键值获取所对应的快捷菜单
        /// </summary>
        /// <param name="UserKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetShortcutUserMenuByUserKey(int UserKey)
        {
            IList<ComShortcutMenuUserMapping> menus = PlatformControllerContext.Current.MenuController.GetShortcutUserMenuByUserKey(UserKey);
            // Uses the same envelope as the role version, over the user's mapping rows.
            return "{\"total\":" + menus.Count + ",\"rows\":" + menus.ToJson() + "}";
        }

        /// <summary>
        /// 设置用户快捷菜单
        /// </summary>
        /// <param name="UserKey"></param>
        /// <param name="MappingKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool SetShortcutUserMenuByUserKey(int UserKey, string MappingKey)
        {
            return PlatformControllerContext.Current.MenuController.SetShortcutUserMenuByUserKey(UserKey, MappingKey);
        }

        /// <summary>
        /// 获取Views目录下的所有文件
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetSystemFileNameNode()
        {
            // The relative path is resolved against the current request's virtual directory, two
            // levels up, so moving this service changes which folder is read. If that folder does
            // not exist, GetDirectories throws DirectoryNotFoundException.
            string strPhysicalWebPath = Server.MapPath("../../Views");
            DirectoryInfo aDir = new DirectoryInfo(strPhysicalWebPath);
            DirectoryInfo[] directories = aDir.GetDirectories();
            List<SysMenu> sysMenus = new List<SysMenu>();
            int i = 0;
            // Only .aspx files directly inside each immediate subfolder of Views are listed; files
            // in Views itself or in deeper folders are not. Keys are a running count from 1 across
            // all folders, so folder A with two pages and folder B with one give keys 1, 2 and 3.
            // These keys are positions in this listing, not database keys, and they follow the
            // order the file system returns.
            for (int k = 0; k < directories.Length; k++)
            {
                FileInfo[] files = directories[k].GetFiles("*.aspx");//GetFiles can receive wildcards.
                for (int j = 0; j < files.Length; j++)
                {
                    SysMenu sysMenu = new SysMenu();
                    i++;
                    sysMenu.Key = i;
                    sysMenu.Name = "Views/" + directories[k].Name + "/" + files[j].Name;
                    sysMenus.Add(sysMenu);
                }
            }

            string strMenu = sysMenus.ToJson();
            return strMenu;
        }


        /// <summary>
        /// 拖动菜单
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="Sourse"></param>
        /// <param name="Point"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool MoveNode(int Target, int Sourse, string Point)
        {
            // Point is passed through as text. How Target, Sourse and Point are applied is decided
            // by MenuController.MoveNode.
            return PlatformControllerContext.Current.MenuController.MoveNode(Target, Sourse, Point);
        }

        /// <summary>
        /// 字段输入验证;返回值类型1-验证通过；0-数据重复；-1-数据库操作异常
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return PlatformControllerContext.Current.MenuController.AjaxValidate(DBField, Value);
        }

        #endregion
        #endregion
    }
}
