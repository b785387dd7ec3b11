/*
 * Lists, looks up, adds, updates, deletes and validates employee certificates through
 * script-callable web methods. Each method is a single pass-through to
 * PlatformControllerContext.Current.CertificateController. Queries return JSON text made by
 * ToJson, changes return the controller's bool, and validation returns its int. Every method
 * enables session state, and the class keeps no state of its own.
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
    public class CertificateService : System.Web.Services.WebService
    {
        /// <summary>
        /// 加载分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="EmpKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, int EmpKey)
        {
            // The page is serialized through the EmpCertificate-typed ToJson overload, not the
            // plain one used for single records.
            return PlatformControllerContext.Current.CertificateController.GetPagingData(pageIndex, pageSize, orderby, EmpKey).ToJson<EmpCertificate>();
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCertificateById(int Id)
        {
            return PlatformControllerContext.Current.CertificateController.GetCertificateById(Id).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddCertificate(int EmpKey, string GetDate, string Name, string IssuingUnit, string Summary)
        {
            // GetDate travels as a string, so any date parsing happens in the controller. Add is
            // keyed by EmpKey, while Update is keyed by the certificate Id.
            return PlatformControllerContext.Current.CertificateController.AddCertificate(EmpKey, GetDate, Name, IssuingUnit, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateCertificate(int Id, string GetDate, string Name, string IssuingUnit, string Summary)
        {
            return PlatformControllerContext.Current.CertificateController.UpdateCertificate(Id, GetDate, Name, IssuingUnit, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteCertificate(string IDs)
        {
            // IDs is one string, so the controller's parsing decides how several IDs are written
            // in it.
            return PlatformControllerContext.Current.CertificateController.DeleteCertificate(IDs);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return PlatformControllerContext.Current.CertificateController.AjaxValidate(DBField, Value);
        }
    }
}
