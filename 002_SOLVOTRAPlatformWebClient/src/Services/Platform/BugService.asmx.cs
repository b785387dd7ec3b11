/*
 * Script-callable ASMX service that forwards every call to the BugController from
 * PlatformControllerContext.Current and returns its result. The two reads turn controller output
 * into JSON text, the paged one through the ToJson overload typed to ComBug; the add, update and
 * delete methods enable session state and return the controller's bool.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{ 
    /// <summary>
    /// BugService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class BugService : System.Web.Services.WebService 
    {
        /// <summary>
        /// 获取Bug表用作编辑
        /// </summary>
        /// <param name="Key">primary主键</param>
        /// <returns>返回Json格式的字符串</returns>
        [WebMethod]
        public string GetBugByKey(int Key)
        {
            // Returns one record by primary key as JSON text, for filling an edit form.
            return PlatformControllerContext.Current.BugController.GetBugByKey(Key).ToJson();
        }

        /// <summary>
        /// 瀑布流分页获取Bug表数据
        /// </summary>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="orderby">orderby</param>
        /// <returns>返回分页数据</returns>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby)
        {
            // Takes no filter, only the page position and sort order; since the method returns a
            // string under ResponseFormat.Json, script callers receive the serialized page wrapped
            // once more as a JSON string.
            return PlatformControllerContext.Current.BugController.GetPagingData(pageIndex, pageSize, orderby).ToJson<SOLVOTRA.Platform.Data.Entities.ComBug>();
        }
        
        /// <summary>
        /// 添加Bug表数据
        /// </summary>
        /// <returns>返回成功/失败状态码</returns>
        [WebMethod(EnableSession = true)]
        public bool AddBug(string Title, string Description, string Recommend, int Type, int Level)
        {
            // Type and Level are passed as raw integers; what their values mean and how they are
            // checked is up to the controller.
            return PlatformControllerContext.Current.BugController.AddBug(Title, Description, Recommend, Type, Level);
        }

        /// <summary>
        /// 更新Bug表数据
        /// </summary>        
        /// <returns>返回成功/失败状态码</returns>
        [WebMethod(EnableSession = true)]
        public bool UpdateBug(int Key, string Title, string Description, string Recommend, int Type, int Level)
        {
            // Takes the same fields as AddBug plus the primary key of the row to change.
            return PlatformControllerContext.Current.BugController.UpdateBug(Key, Title, Description, Recommend, Type, Level);
        }

        /// <summary>
        /// 根据主键批量删除Bug表数据
        /// </summary>
        /// <param name="Keys">主键</param>
        /// <returns>返回成功/失败状态码</returns>
        [WebMethod(EnableSession = true)]
        public bool DeleteBug(string Keys)
        {
            // Keys holds several primary keys in one string, which the controller splits.
            return PlatformControllerContext.Current.BugController.DeleteBug(Keys);
        }
    }
}
