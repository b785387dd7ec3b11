/*
 * Serves position (EmpPosition) data to page scripts by forwarding each web method to
 * PlatformControllerContext.Current.PositionController. Reads come back as JSON text built by
 * ToJson, and writes return the controller's bool. The class keeps no state between calls.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;

using System.Web.UI;
using System.ComponentModel;

using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// PositionService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class PositionService : System.Web.Services.WebService
    {
        #region 岗位管理

        /// <summary>
        /// 获取组织树数据
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string LoadTreeData()
        {
            // LoadTreeData and LoadComboBoxData both serialize the same GetAllPosition result, so
            // the tree and the combo box receive identical JSON.
            return (PlatformControllerContext.Current.PositionController.GetAllPosition()).ToJson();
        }
        /// <summary>
        /// 获取岗位
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string LoadComboBoxData()
        {
            return (PlatformControllerContext.Current.PositionController.GetAllPosition()).ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The paging result is serialized with EmpPosition as its row type. Paging, ordering
            // by orderby and the name filter all happen in the controller.
            return PlatformControllerContext.Current.PositionController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<Data.Entities.EmpPosition>();
        }

        [WebMethod]
        public string GetPositionByKey(int Key)
        {
            return PlatformControllerContext.Current.PositionController.GetPositionByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddPosition(string Name, string ShortName, string Code, string Summary)
        {
            // Argument order must match the controller's AddPosition parameters, and none of the
            // strings is checked here.
            return PlatformControllerContext.Current.PositionController.AddPosition(Name, ShortName, Code, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdatePosition(int Key, string Name, string ShortName, string Code, string Summary)
        {
            return PlatformControllerContext.Current.PositionController.UpdatePosition(Key, Name, ShortName, Code, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeletePosition(int Key)
        {
            return PlatformControllerContext.Current.PositionController.DeletePosition(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool MoveNode(int Target, int Sourse)
        {
            // Unlike the menu service's MoveNode, this takes no drop point, only the target and
            // source keys.
            return PlatformControllerContext.Current.PositionController.MoveNode(Target, Sourse);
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
            // Returns the controller's code untouched.
            return PlatformControllerContext.Current.PositionController.AjaxValidate(DBField, Value);
        }

        #endregion

    }
}
