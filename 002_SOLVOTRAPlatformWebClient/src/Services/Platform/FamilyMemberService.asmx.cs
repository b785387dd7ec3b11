/*
 * Serves family member records tied to an employee key as ASMX methods for client script. Each
 * call goes through PlatformControllerContext.Current.FamilyMemberController with its arguments
 * unchanged; grid and single-record reads come back as JSON strings from ToJson, and add, update,
 * delete and validation return the controller's bool or int directly. Every method enables session
 * state for the controller call.
 */
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class FamilyMemberService : System.Web.Services.WebService
    {
        /// <summary>
        /// EmpKey narrows the page to one employee's family members; paging and ordering are left
        /// to GetPagingData.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, int EmpKey)
        {
            return PlatformControllerContext.Current.FamilyMemberController.GetPagingData(pageIndex, pageSize, orderby, EmpKey).ToJson();
        }

        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFamilyMemberById(int Id)
        {
            return PlatformControllerContext.Current.FamilyMemberController.GetFamilyMemberById(Id).ToJson();
        }

        /// <summary>
        /// Adding takes EmpKey to attach the new member to an employee, whereas updating identifies
        /// the row by Id and takes no EmpKey.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddFamilyMember(int EmpKey, string Name, int SexKey, int FamilyMemberType, string WorkUnit, string Contact, string Summary)
        {
            return PlatformControllerContext.Current.FamilyMemberController.AddFamilyMember(EmpKey, Name, SexKey, FamilyMemberType, WorkUnit, Contact, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateFamilyMember(int Id, string Name, int SexKey, int FamilyMemberType, string WorkUnit, string Contact, string Summary)
        {
            return PlatformControllerContext.Current.FamilyMemberController.UpdateFamilyMember(Id, Name, SexKey, FamilyMemberType, WorkUnit, Contact, Summary);
        }

        /// <summary>
        /// IDs is a single string passed on unchanged; how several ids are separated inside it is
        /// decided by the controller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteFamilyMember(string IDs)
        {
            return PlatformControllerContext.Current.FamilyMemberController.DeleteFamilyMember(IDs);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return PlatformControllerContext.Current.FamilyMemberController.AjaxValidate(DBField, Value);
        }

    }
}
