/*
 * Serves user group data to client script: the whole group set for a tree, a page of groups for a
 * grid, single lookups, and add, update, delete, move and validation calls. Every method delegates
 * to PlatformControllerContext.Current.UserGroupController. The three reads return JSON text from
 * ToJson and run without session state. Every change and the validator enable session and return
 * the controller's bool or int as is.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class UserGroupService : System.Web.Services.WebService
    {
        //加载树型数据
        [WebMethod]
        public string LoadTreeData()
        {
            // Sends all groups in one response, with no paging.
            return PlatformControllerContext.Current.UserGroupController.GetAllUserGroup().ToJson();
        }

        /// <summary>
        /// 加载分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name value is forwarded along with the paging and sort arguments, and the result
            // is serialized through the ComUserGroup-typed ToJson overload.
            return PlatformControllerContext.Current.UserGroupController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<ComUserGroup>();
        }

        //获取用户组信息
        [WebMethod]
        public string GetUserGroupByKey(int Key)
        {
            return PlatformControllerContext.Current.UserGroupController.GetUserGroupByKey(Key).ToJson();
        }

        //添加用户组
        [WebMethod(EnableSession=true)]
        public bool AddUserGroup(string Name, string ShortName, string Code, string Summary)
        {
            return PlatformControllerContext.Current.UserGroupController.AddUserGroup(Name, ShortName, Code, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateUserGroup(int Key, string Name, string ShortName, string Code, string Summary)
        {
            return PlatformControllerContext.Current.UserGroupController.UpdateUserGroup(Key, Name, ShortName, Code, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteUserGroup(int Key)
        {
            return PlatformControllerContext.Current.UserGroupController.DeleteUserGroup(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool MoveNode(int Target, int Sourse)
        {
            // Target and Sourse go to the controller in that order, and the controller decides how
            // the source node is repositioned.
            return PlatformControllerContext.Current.UserGroupController.MoveNode(Target, Sourse);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return PlatformControllerContext.Current.UserGroupController.AjaxValidate(DBField, Value);
        }


    }
}
