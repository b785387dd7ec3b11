/*
 * Script-callable web service for employee records and their photos, delegating to
 * EmployeeController and PhotoController on PlatformControllerContext.Current. Reads come back as
 * JSON strings. Writes arrive as long flat argument lists, either as one full record or split into
 * a basic-info part and a record part, with the split parts found by user key. Photo calls work on
 * the raw request and response: LoadPhoto writes image bytes, while UploadPhoto and DeletePhoto
 * keep the employee's PhotoKey in step with the photo store, with 0 meaning no photo.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class EmployeeService : System.Web.Services.WebService
    {
        #region 员工数据
        /// <summary>
        /// Returns every employee the controller gives back, serialized in one piece without
        /// paging.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetAllEmployee()
        {
            return PlatformControllerContext.Current.EmployeeController.GetAllEmployee().ToJson();
        }

        [WebMethod]
        public string GetEmployeeByKey(int Key)
        {
            // Removes every occurrence of the fixed date-time text from the serialized JSON, so
            // fields holding that value reach the client blanked. The match is plain text, so it
            // depends on ToJson's date format and also hits the same characters anywhere else in
            // the output.
            return PlatformControllerContext.Current.EmployeeController.GetEmployeeByKey(Key).ToJson().Replace("1753/01/01 12:00:00", "");
        }

        [WebMethod(EnableSession = true)]
        public string GetEmployeeByUserKey(int UserKey)
        {
            // Same blanking as GetEmployeeByKey, but the lookup uses the user account key instead
            // of the employee key, and session state is on.
            return PlatformControllerContext.Current.EmployeeController.GetEmployeeByUserKey(UserKey).ToJson().Replace("1753/01/01 12:00:00", "");
        }

        [WebMethod]
        public bool IsAddOrUpdate(int UserKey)
        {
            return PlatformControllerContext.Current.EmployeeController.IsAddOrUpdate(UserKey);
        }
        #endregion

        #region 列表数据
        [WebMethod]
        [ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridDataOfRecordManage(int pageIndex, int pageSize, string orderby, string Name, int Sex)
        {
            // Paged grid read filtered by name and sex through the GetPagingData overload that
            // takes Sex; LoadGridData below uses the name-only overload.
            return PlatformControllerContext.Current.EmployeeController.GetPagingData(pageIndex, pageSize, orderby, Name, Sex).ToJson<EmpEmployee>();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            return PlatformControllerContext.Current.EmployeeController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<EmpEmployee>();
        }
        #endregion

        #region 表数据维护-

        /// <summary>
        /// Full record in one call: the basic-info fields of AddEmployeeBasicInfo followed by the
        /// record fields of AddEmployeeRecordInfo, passed through in the same order. Dates stay
        /// strings for the controller to handle.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddEmployee(int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName, string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey, string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email, string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary, string ArchiveUnitName, string WorkDate, int PostType, string PostEntryDate, string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, string WageBankAccount, int WageBankKey)
        {
            return PlatformControllerContext.Current.EmployeeController.AddEmployee(UserKey, Name, LastName, FirstName, Code, SexKey, FormerName, Birtyday, IDcard, AreaKey, NationKey, ProvinceKey, CityKey, ZipCode, MartalStatusKey, PoliticalStatusKey, PoliticalStatusDate, Phone, Tel, QQ, MSN, Email, Address, HomeTel, HomeZipCode, HomeAddress, Summary, ArchiveUnitName, WorkDate, PostType, PostEntryDate, PostReportDate, PostKey, PostIntoDate, IsEmployment, EmploymentDate, WageBankAccount, WageBankKey);
        }

        /// <summary>
        /// Identifies the row by Key, whereas UpdateEmployeeBasicInfo and UpdateEmployeeRecordInfo
        /// take no Key and rely on UserKey alone.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool UpdateEmployee(int Key, int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName, string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey, string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email, string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary, string ArchiveUnitName, string WorkDate, int PostType, string PostEntryDate, string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, string WageBankAccount, int WageBankKey)
        {
            return PlatformControllerContext.Current.EmployeeController.UpdateEmployee(Key, UserKey, Name, LastName, FirstName, Code, SexKey, FormerName, Birtyday, IDcard, AreaKey, NationKey, ProvinceKey, CityKey, ZipCode, MartalStatusKey, PoliticalStatusKey, PoliticalStatusDate, Phone, Tel, QQ, MSN, Email, Address, HomeTel, HomeZipCode, HomeAddress, Summary, ArchiveUnitName, WorkDate, PostType, PostEntryDate, PostReportDate, PostKey, PostIntoDate, IsEmployment, EmploymentDate, WageBankAccount, WageBankKey);
        }

        [WebMethod(EnableSession = true)]
        public bool AddEmployeeBasicInfo(int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName, string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey, string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email, string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary)
        {
            return PlatformControllerContext.Current.EmployeeController.AddEmployeeBasicInfo(UserKey, Name, LastName, FirstName, Code, SexKey, FormerName, Birtyday, IDcard, AreaKey, NationKey, ProvinceKey, CityKey, ZipCode, MartalStatusKey, PoliticalStatusKey, PoliticalStatusDate, Phone, Tel, QQ, MSN, Email, Address, HomeTel, HomeZipCode, HomeAddress, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateEmployeeBasicInfo(int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName, string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey, string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email, string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary)
        {
            return PlatformControllerContext.Current.EmployeeController.UpdateEmployeeBasicInfo(UserKey, Name, LastName, FirstName, Code, SexKey, FormerName, Birtyday, IDcard, AreaKey, NationKey, ProvinceKey, CityKey, ZipCode, MartalStatusKey, PoliticalStatusKey, PoliticalStatusDate, Phone, Tel, QQ, MSN, Email, Address, HomeTel, HomeZipCode, HomeAddress, Summary);
        }

        /// <summary>
        /// Carries only the archive, post, employment and wage-bank fields. Together with
        /// AddEmployeeBasicInfo it covers the same arguments as AddEmployee.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddEmployeeRecordInfo(int UserKey, string ArchiveUnitName, string WorkDate, int PostType, string PostEntryDate, string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, string WageBankAccount, int WageBankKey)
        {
            return PlatformControllerContext.Current.EmployeeController.AddEmployeeRecordInfo(UserKey, ArchiveUnitName, WorkDate, PostType, PostEntryDate, PostReportDate, PostKey, PostIntoDate, IsEmployment, EmploymentDate, WageBankAccount, WageBankKey);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateEmployeeRecordInfo(int UserKey, string ArchiveUnitName, string WorkDate, int PostType, string PostEntryDate, string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, string WageBankAccount, int WageBankKey)
        {
            return PlatformControllerContext.Current.EmployeeController.UpdateEmployeeRecordInfo(UserKey, ArchiveUnitName, WorkDate, PostType, PostEntryDate, PostReportDate, PostKey, PostIntoDate, IsEmployment, EmploymentDate, WageBankAccount, WageBankKey);
        }

        /// <summary>
        /// Keys is a single string that may name several employees; DeleteEmployee decides how it
        /// is split.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteEmployee(string Keys)
        {
            return PlatformControllerContext.Current.EmployeeController.DeleteEmployee(Keys);
        }

        #endregion

        #region  验证数据有效性
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return PlatformControllerContext.Current.EmployeeController.AjaxValidate(DBField, Value);
        }
        #endregion


        #region 照片加载

        [WebMethod(EnableSession = true)]
        public bool LoadPhoto()
        {
            // Request.Params searches query string, form, cookies and server variables.
            // Convert.ToInt32 turns an absent value into 0, which the next line rejects, and
            // throws on non-numeric text.
            int PhotoKey = Convert.ToInt32(Context.Request.Params["PhotoKey"]);
            if (PhotoKey == 0) return false;

            byte[] PhotoData = PlatformControllerContext.Current.PhotoController.LoadPhoto(PhotoKey);

            // Clearing buffered content first keeps the body to the image bytes alone, and the
            // content type is fixed to JPEG whatever was stored.
            Context.Response.ClearContent();
            Context.Response.ContentType = "image/jpeg";
            Context.Response.BinaryWrite(PhotoData);
            // Response.End stops request processing here, so no return value is serialized and the
            // client receives only the image.
            Context.Response.End();

            return true;
        }

        #endregion

        #region 照片上传
        [WebMethod(EnableSession = true)]
        public bool UploadPhoto()
        {
            // Takes the first posted file and ignores any others; a request without a file fails
            // at this index.
            HttpPostedFile file = Context.Request.Files[0];
            System.IO.Stream stream = file.InputStream;
            // The buffer is sized from the stream length and filled by one Read call.
            byte[] bufferdata = new byte[stream.Length];
            stream.Read(bufferdata, 0, bufferdata.Length);
            int PhotoKey = 0;

            int UserKey = Convert.ToInt32(Context.Request.Params["UserKey"]);
            // The employee's current PhotoKey decides whether the upload creates a new photo or
            // overwrites the existing one.
            EmpEmployee Employee = PlatformControllerContext.Current.EmployeeController.GetEmployeeByUserKey(UserKey);

            // Example: PhotoKey 0 means no photo yet, so AddPhoto stores the bytes and its
            // returned key is used; PhotoKey 7 overwrites photo 7 and keeps 7.
            if (Employee.PhotoKey == 0)
            {
                PhotoKey = PlatformControllerContext.Current.PhotoController.AddPhoto(bufferdata);
            }
            else
            {
                PlatformControllerContext.Current.PhotoController.UpdatePhoto(Employee.PhotoKey, bufferdata);
                PhotoKey = Employee.PhotoKey;
            }

            // Only the add path can leave 0 here, when AddPhoto returns 0. In that case the
            // employee is not touched and false is returned.
            if (PhotoKey == 0)
            {
                return false;
            }

            // 更新照片表

            return PlatformControllerContext.Current.EmployeeController.SetEmployeePhoto(UserKey, PhotoKey);
        }
        #endregion

        #region 照片删除
        /// <summary>
        /// 删除用户照片，都要移除为0
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeletePhoto(int UserKey)
        {
            EmpEmployee Employee = PlatformControllerContext.Current.EmployeeController.GetEmployeeByUserKey(UserKey);

            // With PhotoKey 7, the photo row is deleted, the employee's key is reset to 0, and the
            // result of that reset is returned. With 0 there is nothing to remove, so the call
            // reports true.
            if (Employee.PhotoKey != 0)
            {
                PlatformControllerContext.Current.PhotoController.DeletePhoto(Employee.PhotoKey);
                return PlatformControllerContext.Current.EmployeeController.SetEmployeePhoto(UserKey, 0);
            }

            return true;
        }


        #endregion
    }
}
