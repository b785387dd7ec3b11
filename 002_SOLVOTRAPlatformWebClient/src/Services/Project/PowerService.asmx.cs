/*
 * Serves power records to browser script. Each call is forwarded to
 * ProjectControllerContext.Current.PowerController and its result is returned, with lists, single
 * records and grid pages serialized to JSON text through ToJson. The read methods run without
 * session state, while add, update, delete and the two validators enable it. Both validators use
 * AjaxValidate: the add check hands its int straight back, and the update check turns it into a
 * bool that also accepts the row being edited.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.Services.Protocols;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// Summary description for PowerService
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class PowerService : System.Web.Services.WebService
    {

        #region 加载树
        /// <summary>
        /// 加载树
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string LoadTreeData()
        {
            // Gives the same JSON as GetAllPower below. It has no ScriptMethod attribute, but
            // because the class is a ScriptService it still takes the default POST calls with JSON
            // responses.
            return ProjectControllerContext.Current.PowerController.GetAllPower().ToJson();
        }

        /// <summary>
        /// 获取所有数据，tree
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllPower()
        {
            // Returns every power record in one response, with no paging.
            return ProjectControllerContext.Current.PowerController.GetAllPower().ToJson();
        }


        [WebMethod]
        public string GetPowerByKey(int Key)
        {
            // The single record for Key is serialized with ToJson. No session state is loaded for
            // this call, and Key is not checked here.
            return ProjectControllerContext.Current
                .PowerController.GetPowerByKey(Key).ToJson();
        }
        #endregion


        #region 权限管理
        /// <summary>
        /// 不分页加载Grid
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataNoPaging(string name)
        {
            // Takes name as its only argument and no paging values, so the whole result goes back
            // in one response.
            return ProjectControllerContext.Current
                .PowerController.GetPower(name).ToJson();
        }

        /// <summary>
        /// 加载Grid的方法
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The paged counterpart of LoadGridDataNoPaging. pageIndex, pageSize and orderby go
            // straight to GetPagingData, and the page is serialized through ToJson<ProjPower>.
            return ProjectControllerContext.Current.PowerController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<ProjPower>();
        }

        [WebMethod(EnableSession = true)]
        public bool AddPower(string Code, string Name, string Description)
        {
            // Returns the controller's bool so the client can tell success from failure. Code,
            // Name and Description are not checked here.
            return ProjectControllerContext.Current.PowerController.AddPower(Code, Name, Description);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdatePower(int Key, string Code, string Name, string Description)
        {
            // Takes the same strings as AddPower plus the Key of the row to change, passed first.
            return ProjectControllerContext.Current.PowerController.UpdatePower(Key, Code, Name, Description);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool DeletePower(string Keys)
        {
            // Keys is passed as one string and is not split or parsed here.
            return ProjectControllerContext.Current.PowerController.DeletePower(Keys);
        }

        #region Ajax验证
        /// <summary>
        /// Ajax验证Add
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            // Returns the raw AjaxValidate value. ajaxUpdateValid below treats -1 as meaning that
            // no row holds Value.
            return ProjectControllerContext.Current.PowerController.AjaxValidate(DBField, Value);
        }

        /// <summary>
        /// Ajax验证Update
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool ajaxUpdateValid(int Key, string DBField, string Value)
        {
            // Valid when no other row holds the value (AjaxValidate gives the owner's key or -1).
            int owner = ProjectControllerContext.Current.PowerController.AjaxValidate(DBField, Value);
            // For example, editing key 5 with a value found only on row 5 gives owner 5, so the
            // result is true. If the value is on row 8, owner is 8 and the result is false.
            return owner == -1 || owner == Key;
        }
        #endregion

        #endregion
    }
}
