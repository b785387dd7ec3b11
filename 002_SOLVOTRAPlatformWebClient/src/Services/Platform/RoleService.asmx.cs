/*
 * Serves role records to browser script for a tree, a combobox, paged and unpaged grids, and an
 * edit form. It also accepts adds, updates, deletes, tree moves and duplicate-name checks. Every
 * method forwards to the role controller under PlatformControllerContext.Current. Reads return
 * ToJson text and run without session state, while the changing and validating methods enable it.
 */
namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    using SOLVOTRA.Platform.Controller;
    using SOLVOTRA.Platform.Data.Entities;
    using SOLVOTRA.ORM.Engine.Common;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Services;
    using System.Web.Script.Serialization;
    using System.Web.Script.Services;

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [ScriptService]
    public class RoleService : System.Web.Services.WebService
    {
        /// <summary>
        ///树形控件初始化加载数据
        /// </summary>
        [WebMethod]
        public string LoadTreeData()
        {
            // Produces the same JSON as LoadComboBoxData, because both serialize the full
            // GetAllRole result.
            return PlatformControllerContext.Current.RoleController.GetAllRole().ToJson();
        }
        /// <summary>
        /// 加载角色 combobox 数据
        /// </summary>
        [WebMethod]
        public string LoadComboBoxData()
        {
            return PlatformControllerContext.Current.RoleController.GetAllRole().ToJson();
        }

        /// <summary>
        /// 加载GridData数据
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The controller applies paging, ordering and the name filter; only the page it
            // returns is serialized here.
            EntityPagingData<ComRole> paging = PlatformControllerContext.Current.RoleController.GetPagingData(pageIndex, pageSize, orderby, name);

            return paging.ToJson<ComRole>();
        }

        /// <summary>
        ///加载GridData数据不分页
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataNoPaging(string name)
        {
            // Unlike LoadGridData, the whole name-filtered result comes back in one response, with
            // no page size to limit it.
            return PlatformControllerContext.Current.RoleController.GetRole(name).ToJson();
        }


        /// <summary>
        /// 根据Key得到角色
        /// </summary>
        [WebMethod]
        public string GetRoleByKey(int Key)
        {
            // Key is forwarded unchanged and the returned role is serialized as it is.
            return PlatformControllerContext.Current.RoleController.GetRoleByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddRole(string Name,string ShortName, string Code, string Summary)
        {
            // The four values are passed positionally, so their order must match the controller's
            // AddRole parameters.
            return PlatformControllerContext.Current.RoleController.AddRole(Name, ShortName, Code, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateRole(int Key, string Name, string ShortName, string Code, string Summary)
        {
            // Key comes first to pick the role; the remaining values follow in the same order as
            // AddRole.
            return PlatformControllerContext.Current.RoleController.UpdateRole(Key, Name, ShortName, Code, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteRole(int Key)
        {
           // Removes one role, identified by a single Key, and returns the controller's success
           // flag.
           return PlatformControllerContext.Current.RoleController.DeleteRole(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool MoveNode(int Target, int Sourse)
        {
           // Target then Sourse, passed in that order; swapping them at the call site swaps the
           // roles of the two nodes.
           return PlatformControllerContext.Current.RoleController.MoveNode(Target, Sourse);
        }
        /// <summary>
        /// 检查角色字段名称是否有重名
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // The int result from the controller is returned unchanged for the script to read.
            return PlatformControllerContext.Current.RoleController.AjaxValidate(DBField, Value);
        }
    }
}
