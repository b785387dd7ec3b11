/*
 * Exposes customer records to browser scripts as web methods, each passing its arguments unchanged
 * to BusinessControllerContext.Current.CustomerController and returning that controller's answer.
 * Read methods turn the controller result into JSON text with ToJson, while add, update and delete
 * return the controller's bool as is. The class keeps no state of its own: every call fetches the
 * controller again from the current context. Only the methods marked EnableSession get access to
 * session state during the call.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;

using System.ComponentModel;

using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// CustomerService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class CustomerService : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns every customer as one JSON string. Because the method's return type is string, a
        /// script caller receives the JSON text as a string value and has to parse it again.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllCustomer()
        {
            return BusinessControllerContext.Current.CustomerController.GetAllCustomer().ToJson();
        }

        [WebMethod]
        public string GetCustomerByKey(int Key)
        {
            return BusinessControllerContext.Current.CustomerController.GetCustomerByKey(Key).ToJson();
        }

        [WebMethod]
        public string GetCustomerByUserKey(int UserKey)
        {
            return BusinessControllerContext.Current.CustomerController.GetCustomerByUserKey(UserKey).ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string Name)
        {
            // Paging, ordering by orderby and the Name filter are all handled by the controller's
            // GetPagingData. ToJson<BusiCustomer> serializes the page result with the customer
            // entity as its row type.
            return BusinessControllerContext.Current.CustomerController.GetPagingData(pageIndex, pageSize, orderby, Name).ToJson<BusiCustomer>();
        }

        [WebMethod(EnableSession = true)]
        public bool AddCustomer(string Name, string ShortName, string LegalRepName, int IndustryType, string SecurityDepartment, int CustomerType, string Summary, string Description, string Address, string ZipCode, string Email, string Tel, string Fax, string Remark)
        {
            // Every field is positional, so the argument order here must match the controller's
            // AddCustomer parameters. No value is checked at this layer.
            return BusinessControllerContext.Current.CustomerController.AddCustomer(Name, ShortName, LegalRepName, IndustryType, SecurityDepartment, CustomerType, Summary, Description, Address, ZipCode, Email, Tel, Fax, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateCustomer(int Key, string Name, string ShortName, string LegalRepName, int IndustryType, string SecurityDepartment, int CustomerType, string Summary, string Description, string Address, string ZipCode, string Email, string Tel, string Fax, string Remark)
        {
            return BusinessControllerContext.Current.CustomerController.UpdateCustomer(Key, Name, ShortName, LegalRepName, IndustryType, SecurityDepartment, CustomerType, Summary, Description, Address, ZipCode, Email, Tel, Fax, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteCustomer(string Keys)
        {
            // Keys arrives as a single string and is handed on without being split or checked
            // here.
            return BusinessControllerContext.Current.CustomerController.DeleteCustomer(Keys);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCustomerListByKey(int key)
        {
            // Like GetEmployeeListByKey below, this takes one key, runs with session enabled and
            // returns the controller's list as JSON.
            return BusinessControllerContext.Current.CustomerController.GetCustomerListByKey(key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetEmployeeListByKey(int key)
        {
            return BusinessControllerContext.Current.CustomerController.GetEmployeeListByKey(key).ToJson();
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
            // The integer code comes straight from the controller, and nothing here maps or checks
            // it.
            return BusinessControllerContext.Current.CustomerController.AjaxValidate(DBField, Value);
        }
    }
}
