/*
 * Exposes contact records to browser scripts as an ASMX script service. Every method passes
 * straight through to BusinessControllerContext.Current.ContactController. Lookups and grid pages
 * come back as JSON strings built by ToJson, while add, update, delete and validation return the
 * controller's bool or int. Only the write and validation methods enable session state, so only
 * those calls let the controller use the caller's session.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using System.Web.Script.Services;
using System.Web.Script.Serialization;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// ContactService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
     [System.Web.Script.Services.ScriptService]
    public class ContactService : System.Web.Services.WebService
    {
        /// <summary>
        /// 根据联系人ID获取联系人
        /// </summary>
        [WebMethod]
        public string GetContactByKey(int Key)
        {
            var ContactInfo = BusinessControllerContext.Current.ContactController.GetContactByKey(Key);
            // Every occurrence of the exact text 1753/01/01 12:00:00 is removed from the
            // serialized contact, so a date field serialized as exactly that text comes out empty.
            // A date serialized in any other format is left as it is.
            string Contact = ContactInfo.ToJson().Replace("1753/01/01 12:00:00", "");
            return Contact;
        }


        /// <summary>
        /// 根据用户Key获取联系人
        /// </summary>
        [WebMethod]
        public string GetContactByUserKey(int UserKey)
        {
            // Unlike GetContactByKey, no date text is stripped here, so the controller's JSON is
            // returned unchanged.
            return BusinessControllerContext.Current.ContactController.GetContactByUserKey(UserKey).ToJson();
        }

        /// 加载Grid信息:查看个人
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfRecordManage(int pageIndex, int pageSize, string orderby, string Name, int Sex)
        {
            // Pages through contacts filtered by Name and Sex. pageIndex, pageSize and orderby
            // reach the controller untouched, so their numbering base and sort syntax are whatever
            // GetPagingData expects.
            return BusinessControllerContext.Current.ContactController.GetPagingData(pageIndex, pageSize, orderby, Name, Sex).ToJson(); 
        }

        /// 加载Grid信息:查看个人
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string LoadGridDataOfRecordManageByKey(int pageIndex, int pageSize, string orderby, string Key)
        {
            // Here the filter Key is a string rather than an int and is handed to
            // GetPagingDataByKey unchanged.
            return BusinessControllerContext.Current.ContactController.GetPagingDataByKey(pageIndex, pageSize, orderby, Key).ToJson(); 
        }

        /// <summary>
        /// 加载Grid信息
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
            // Calls the four-argument GetPagingData overload, which takes only a name filter.
            return BusinessControllerContext.Current.ContactController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson();
        }

        /// <summary>
        /// Session state is enabled for the write calls so the controller can work with the
        /// caller's session.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddContact(string Name, int SexKey, string Birthday, string Tel, string Phone, string Email, string Address, string ZipCode, string QQ, string MSN, int CustomerKey, string Department, string Position, string Remark)
        {
            // Birthday arrives as text; parsing it and checking every other field are left to the
            // controller.
            return BusinessControllerContext.Current.ContactController.AddContact(Name, SexKey, Birthday, Tel, Phone, Email, Address, ZipCode, QQ, MSN, CustomerKey, Department, Position, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateContact(int Key, string Name, int SexKey, string Birthday, string Tel, string Phone, string Email, string Address, string ZipCode, string QQ, string MSN, int CustomerKey, string Department, string Position, string Remark)
        {
            return BusinessControllerContext.Current.ContactController.UpdateContact(Key, Name, SexKey, Birthday, Tel, Phone, Email, Address, ZipCode, QQ, MSN, CustomerKey, Department, Position, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteContact(string Keys)
        {
            // Keys is a single string; how several contacts are encoded in it is decided by
            // DeleteContact.
            return BusinessControllerContext.Current.ContactController.DeleteContact(Keys);
        }

        /// <summary>
        /// 验证
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the controller's integer result for checking Value against the field named
            // by DBField.
            return BusinessControllerContext.Current.ContactController.AjaxValidate(DBField, Value);
        }

   
    }
}
