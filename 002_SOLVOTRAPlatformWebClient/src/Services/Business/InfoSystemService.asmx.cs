/*
 * Exposes information-system records and their evaluation records to browser script as an ASMX
 * script service. Every method is a pass-through: it takes
 * BusinessControllerContext.Current.InfoSystemController and forwards its arguments unchanged. It
 * then returns the controller's bool or int as is, or turns the controller's result into text with
 * ToJson. The class keeps no state, so calls can arrive in any order. None of the paging, sorting,
 * filtering, key handling or validation is done here.
 */
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// ScriptService lets client script call these methods. A string return value is serialized
    /// again as a JSON string, so a caller gets text that it must parse once more to reach the
    /// object that ToJson produced.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class InfoSystemService : System.Web.Services.WebService
    {
        #region 信息系统管理

        [WebMethod]
        public string GetInfoSystemByKey(int Key)
        {
            // The cast expects an EntityObject; a result of any other runtime type throws
            // InvalidCastException before ToJson is reached.
            var temp = (EntityObject)BusinessControllerContext.Current.InfoSystemController.GetInfoSystemByKey(Key);
            return temp.ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfInfoSystemManage(int pageIndex, int pageSize,
               string orderby, string Name, int InfoSystemType)
        {
            // Calls the GetPagingData overload that filters by both Name and InfoSystemType;
            // LoadGridData below calls the overload with only a name.
            var GridData = BusinessControllerContext.Current.InfoSystemController.GetPagingData(pageIndex, pageSize, orderby,Name,InfoSystemType);
            return GridData.ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfInfoSystemManageByKey(int pageIndex, int pageSize,
               string orderby, string Key)
        {
            // Key arrives as a string and is handed over as text; whatever format it needs is
            // decided by the controller.
            var GridData = BusinessControllerContext.Current.InfoSystemController.GetPagingDataByKey(pageIndex, pageSize, orderby, Key);
            return GridData.ToJson();
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string LoadGridData(int pageIndex, int pageSize,
                string orderby, string name)
        {
            // Same controller method as LoadGridDataOfInfoSystemManage but without the type
            // argument, so rows are not narrowed by system type.
            var GridData = BusinessControllerContext.Current.InfoSystemController.GetPagingData(pageIndex, pageSize, orderby, name);
            return GridData.ToJson();
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetAllInfoSystem()
        {
            // Passes no paging or filter arguments and serializes whatever collection the
            // controller returns.
            return BusinessControllerContext.Current.InfoSystemController.GetAllInfoSystem().ToJson();
        }

        /// <summary>
        /// EnableSession makes HttpContext session state available during this call; methods marked
        /// with a bare WebMethod attribute run without it.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool AddInfoSystem(string Name,string ShortName ,int CustomerKey, int ProtectionLevel, int BusiSafeLevel,int SystemSafeLevel , int InfoSystemType, string Manager, string Description, string Summary)
        {
            // The ten values keep their parameter order; the controller's bool is the whole
            // response.
            return BusinessControllerContext.Current.InfoSystemController.AddInfoSystem(Name, ShortName, CustomerKey, ProtectionLevel, BusiSafeLevel, SystemSafeLevel, InfoSystemType, Manager, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool UpdateInfoSystem(int Key, string Name, string ShortName, int CustomerKey, int ProtectionLevel, int BusiSafeLevel, int SystemSafeLevel, int InfoSystemType, string Manager, string Description, string Summary)
        {
            return BusinessControllerContext.Current.InfoSystemController.UpdateInfoSystem(Key, Name, ShortName, CustomerKey, ProtectionLevel, BusiSafeLevel, SystemSafeLevel, InfoSystemType, Manager, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool DeleteInfoSystem(string Keys)
        {
            // Keys goes to the controller as one string, unsplit and unchecked.
            return BusinessControllerContext.Current.InfoSystemController.DeleteInfoSystem(Keys);
        }
        #endregion

        #region 等级保护测评管理

        [WebMethod]
        public string GetInfoSystemEvaluateRecordByKey(int Key)
        {
            // Same cast rule as GetInfoSystemByKey: a result that is not an EntityObject throws
            // here.
            var temp = (EntityObject)BusinessControllerContext.Current.InfoSystemController.GetInfoSystemEvaluateRecordByKey(Key);
            return temp.ToJson();
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfEvaluateRecord(int pageIndex, int pageSize,
                string orderby, int InfoSystemKey)
        {
            // Pages the evaluation records for the info system given by InfoSystemKey.
            var GridData = BusinessControllerContext.Current.InfoSystemController.LoadGridDataOfEvaluateRecord(pageIndex, pageSize, orderby, InfoSystemKey);
            return GridData.ToJson();
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public bool AddInfoSystemEvaluateRecord(int InfoSystemKey, string Code, int EvaluateType, int EvaluateLevel,
                      string EvaluateDate, string EvaluateContent, string Filing, string RectifContent, string Organization)
        {
            // EvaluateDate travels as a string; no date parsing or checking happens in this
            // method.
            return BusinessControllerContext.Current.InfoSystemController.AddInfoSystemEvaluateRecord(InfoSystemKey, Code,
                              EvaluateType, EvaluateLevel, EvaluateDate, EvaluateContent, Filing, RectifContent, Organization);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool UpdateInfoSystemEvaluateRecord(int key, int InfoSystemKey, string Code, int EvaluateType, int EvaluateLevel,
                             string EvaluateDate, string EvaluateContent, string Filing, string RectifContent, string Organization)
        {
            // key picks the record to change; InfoSystemKey and the other fields follow it in
            // parameter order.
            return BusinessControllerContext.Current.InfoSystemController.UpdateInfoSystemEvaluateRecord(key, InfoSystemKey, Code,
                             EvaluateType, EvaluateLevel, EvaluateDate, EvaluateContent, Filing, RectifContent, Organization);
        }

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public bool DeleteInfoSystemEvaluateRecord(string Keys)
        {
            return BusinessControllerContext.Current.InfoSystemController.DeleteInfoSystemEvaluateRecord(Keys);
        }
        #endregion

        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // Forwards a column name and a value to the controller's check; the int result and the
            // meaning of each number come from the controller.
            return BusinessControllerContext.Current.InfoSystemController.AjaxValidate(DBField, Value);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxEvaluateRecordValidate(string DBField, string Value)
        {
            // Same as AjaxValidate, but it goes to the controller's separate evaluate-record
            // check.
            return BusinessControllerContext.Current.InfoSystemController.AjaxEvaluateRecordValidate(DBField, Value);
        }
    }
}
