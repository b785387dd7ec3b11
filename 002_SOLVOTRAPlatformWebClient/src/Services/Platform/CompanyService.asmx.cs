/*
 * Reads and updates, for browser scripts, the company profile, its legal person and its legal
 * representative. The methods come in get/update pairs, and none takes a record key. Which record
 * is read or written is therefore settled by PlatformControllerContext.Current.CompanyController,
 * and every method enables session state so the controller can use the caller's session. Gets
 * return JSON via ToJson; updates return the controller's bool.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility;
using System.Web.Script.Services;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// CompanyService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class CompanyService : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCompany()
        {
            return PlatformControllerContext.Current.CompanyController.GetCompany().ToJson();
        }

        [WebMethod(EnableSession=true)]
        public bool UpdateCompany(string CompCode, string OrgCode, string CompName, string ShortName, string CompEngName, string RegAddr, string RegAddrZipCode, string Address, string ZipCode, string Email, string Tel, string BusiCretifCode, string BusiCretifValidity, string TaxCode, int EconomicType, int EmpCounts, int TechEmpCounts, decimal AssetsTotal, decimal FixedAssetsTotal,decimal DebtAssetRatio,string Summary)
        {
            // All twenty-one values are passed by position, so their order must match the
            // controller's UpdateCompany signature exactly. BusiCretifValidity stays text for the
            // controller to interpret. A non-numeric value for an int or decimal parameter fails
            // in the web-service layer before this method runs.
            return PlatformControllerContext.Current.CompanyController.UpdateCompany(CompCode, OrgCode, CompName, ShortName, CompEngName, RegAddr, RegAddrZipCode, Address, ZipCode, Email, Tel, BusiCretifCode, BusiCretifValidity, TaxCode, EconomicType, EmpCounts, TechEmpCounts, AssetsTotal, FixedAssetsTotal, DebtAssetRatio, Summary);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetLegalPerson()
        {
            // Returns the legal person record as JSON; its counterpart for writing is
            // UpdateLegalPerson below.
            return PlatformControllerContext.Current.CompanyController.GetLegalPerson().ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLegalPerson( string Name,
            string ShortName,
            string Code,
            int LegalPersonType,
            string RegisterCode,
            string IssuedOrgan,
            string ValidityBegin,
            string ValidityEnd,
            string Address,
            string Summary)
        {
            // ValidityBegin and ValidityEnd are strings, so any date parsing or begin-before-end
            // check happens in the controller.
            return PlatformControllerContext.Current.CompanyController.UpdateLegalPerson(Name, ShortName, Code, LegalPersonType, RegisterCode, IssuedOrgan, ValidityBegin, ValidityEnd,Address,Summary);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetLegalRep() 
        {          
            // Returns the legal representative as JSON for the form that UpdateLegalRep saves.
            return PlatformControllerContext.Current.CompanyController.GetLegalRep().ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLegalRep(string Name,
    string Post,
    string AuthorizeOrgan,
    int CretifType,
    string CretifCode,
    string Tel,
    string Phone,
    string Email,
    string Address,
    string Remark)
        {
            // CretifType is an int code whose meaning is defined by the controller; the ten values
            // are forwarded in signature order.
            return PlatformControllerContext.Current.CompanyController.UpdateLegalRep(Name, Post, AuthorizeOrgan, CretifType, CretifCode, Tel, Phone, Email,Address,Remark);
        }

        
    }
}
