/*
 * Serves departments to browser script through
 * PlatformControllerContext.Current.DepartmentController: tree loads for all departments or for
 * one partition, a paged grid, single reads, add, update, delete, moves, field validation and
 * function ranges. Each method passes its arguments as posted and returns the controller's result,
 * adding ToJson for the tree, grid and by-key reads. Every method that changes data enables
 * session state, and here AjaxValidate does too.
 */
namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Script.Services;
    using SOLVOTRA.Platform.Controller;
    using SOLVOTRA.Platform.Data.Entities;

    /// <summary>
    /// Department screens (DepartmentManage/Add/Update, FunctionRangeSetting) over DepartmentController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [ScriptService]
    public class DepartmentService : System.Web.Services.WebService
    {
        [WebMethod]
        public string LoadTreeData()
        {
            return PlatformControllerContext.Current.DepartmentController.GetAllDepartment().ToJson();
        }

        [WebMethod]
        public string LoadTreeDataOfPartition(int partitionKey)
        {
            return PlatformControllerContext.Current.DepartmentController.GetDepartmentOfPartition(partitionKey).ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The grid uses the typed ToJson<OrgDepartment> overload on the paged result; name is
            // a filter handed to the controller unchanged.
            return PlatformControllerContext.Current.DepartmentController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<OrgDepartment>();
        }

        [WebMethod]
        public string GetDepartmentByKey(int Key)
        {
            return PlatformControllerContext.Current.DepartmentController.GetDepartmentByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddDepartment(string Name, string ShortName, string Code, int ParentKey, int OrganKey, int LinkManKey, int HeadEmpKey, string Remark)
        {
            // The parent, organ, link man and head employee keys are int parameters, so the posted
            // JSON must carry a number for each; what a zero means is left to the controller.
            return PlatformControllerContext.Current.DepartmentController.AddDepartment(Name, ShortName, Code, ParentKey, OrganKey, LinkManKey, HeadEmpKey, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateDepartment(int Key, string Name, string ShortName, string Code, int ParentKey, int OrganKey, int LinkManKey, int HeadEmpKey, string Remark)
        {
            return PlatformControllerContext.Current.DepartmentController.UpdateDepartment(Key, Name, ShortName, Code, ParentKey, OrganKey, LinkManKey, HeadEmpKey, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteDepartment(int Key)
        {
            return PlatformControllerContext.Current.DepartmentController.DeleteDepartment(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool MoveNode(int Target, int Sourse, string Point)
        {
            // Target, Sourse and Point keep these exact names because the client's JSON is bound
            // to parameters by name; Point is a string here.
            return PlatformControllerContext.Current.DepartmentController.MoveNode(Target, Sourse, Point);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return PlatformControllerContext.Current.DepartmentController.AjaxValidate(DBField, Value);
        }

        [WebMethod]
        public string GetFunctionRange(int Key)
        {
            // The function range is returned as the controller's string with no ToJson step, and
            // SetFunctionRange takes the mapping keys as one string in whatever form the
            // controller parses.
            return PlatformControllerContext.Current.DepartmentController.GetFunctionRange(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool SetFunctionRange(int Key, string MappingKey)
        {
            return PlatformControllerContext.Current.DepartmentController.SetFunctionRange(Key, MappingKey);
        }
    }
}
