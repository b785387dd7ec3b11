/*
 * Serves the rectification-template screens to browser script through four groups of calls:
 * templates, template main entries, template fields, and the per-subproject record content rows.
 * Every method takes ProjectControllerContext.Current.SubProjectRectMappingController and forwards
 * its arguments unchanged. The web-method names differ from the controller's: template calls go to
 * the MappingDetail methods, main-entry calls go to MappingMaster, and field calls go to
 * TemplateDetail. Results come back as the controller's bool, int or string, or as ToJson text,
 * and no state is kept between calls.
 */
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// Script calls to methods without a ScriptMethod attribute are still answered in JSON, which
    /// is the default format for a script service.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class SubRectificationService : System.Web.Services.WebService
    {
        #region 整改模板管理

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfTemplate(int pageIndex, int pageSize,
                string orderby, string title)
        {
            // title is the only filter on the template grid, besides paging and ordering.
            var GridData = ProjectControllerContext.Current.SubProjectRectMappingController.GetTemplatePagingData(pageIndex, pageSize, orderby, title);
            return GridData.ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSubProjectRectTemplateByKey(int Key)
        {
            // The cast throws InvalidCastException if the controller returns anything other than
            // an EntityObject.
            var temp = (EntityObject)ProjectControllerContext.Current.SubProjectRectMappingController.GetSubProjectRectTemplateByKey(Key);
            return temp.ToJson();
        }


        [WebMethod(EnableSession = true)]
        public bool AddSubProjectRectTemplate(string Title, string Description, int Sort)
        {
            // A template add goes to AddTemplateMappingDetail; the bool reports the outcome as the
            // controller decides it.
            return ProjectControllerContext.Current.SubProjectRectMappingController.AddTemplateMappingDetail(Title, Description, Sort);
        }

       [WebMethod(EnableSession = true)]
       public bool UpdateSubProjectRectTemplate(int Key, string Title, string Description, int Sort)
        {
            // Key selects the template to change; it goes to UpdateTemplateMappingDetail with the
            // new values.
            return ProjectControllerContext.Current.SubProjectRectMappingController.UpdateTemplateMappingDetail(Key, Title, Description, Sort);
        }

       [WebMethod(EnableSession = true)]
       public bool DeleteSubProjectRectTemplate(string Keys)
        {
            // Keys is handed over as one string, without splitting or checks.
            return ProjectControllerContext.Current.SubProjectRectMappingController.DeleteTemplateMappingDetail(Keys);
        }
        #endregion
        #region 整改模板主表

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfMainByKey(int pageIndex, int pageSize,
                string orderby, string title,int templateType ,int key)
        {
            // title, templateType and key are all forwarded to the controller's paging query for
            // main entries.
            var GridData = ProjectControllerContext.Current.SubProjectRectMappingController.GetMainPagingDataByKey(pageIndex, pageSize, orderby, title, templateType, key);
            return GridData.ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSubProjectRectMainByKey(int Key)
        {
            // Same EntityObject cast rule as GetSubProjectRectTemplateByKey.
            var temp = (EntityObject)ProjectControllerContext.Current.SubProjectRectMappingController.GetSubProjectRectMainByKey(Key);
            return temp.ToJson();
        }


        [WebMethod(EnableSession = true)]
        public bool AddSubProjectRectMain(int MasterKey,string Title, int TemplateType, int TypeKey, string Description, int Sort)
        {
            // A main-entry add goes to AddTemplateMappingMaster; MasterKey, TemplateType and
            // TypeKey are forwarded without checks.
            return ProjectControllerContext.Current.SubProjectRectMappingController.AddTemplateMappingMaster(MasterKey, Title,TemplateType,TypeKey, Description, Sort);
        }

       [WebMethod(EnableSession = true)]
       public bool UpdateSubProjectRectMain(int Key, int MasterKey, string Title, int TemplateType, int TypeKey, string Description, int Sort)
        {
           // Key names the entry to change; the remaining values follow in the same order as in
           // the add.
           return ProjectControllerContext.Current.SubProjectRectMappingController.UpdateTemplateMappingMaster(Key, MasterKey, Title, TemplateType, TypeKey, Description, Sort);
        }

       [WebMethod(EnableSession = true)]
       public bool DeleteSubProjectRectMain(string Keys)
        {
            // Deletes main entries through DeleteTemplateMappingMaster, passing Keys as one
            // unparsed string.
            return ProjectControllerContext.Current.SubProjectRectMappingController.DeleteTemplateMappingMaster(Keys);
        }
        #endregion
        #region 整改模板项

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfFieldByKey(int pageIndex, int pageSize,
                string orderby, string name, int key)
        {
            // name filters the field grid and key narrows it on the controller side.
            var GridData = ProjectControllerContext.Current.SubProjectRectMappingController.GetFieldPagingDataByKey(pageIndex, pageSize, orderby, name, key);
            return GridData.ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllRectField(int TemplateKey)
        {
            // Unpaged: serializes whatever field list the controller returns for TemplateKey.
            return  ProjectControllerContext.Current.SubProjectRectMappingController.GetAllRectField(TemplateKey).ToJson();
         }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSubProjectRectFieldByKey(int Key)
        {
            // The cast throws if the controller returns something other than an EntityObject.
            var temp = (EntityObject)ProjectControllerContext.Current.SubProjectRectMappingController.GetSubProjectRectFieldByKey(Key);
            return temp.ToJson();
        }


        [WebMethod(EnableSession = true)]
        public bool AddSubProjectRectField(int TemplateKey, string Name, string Description, int Sort)
        {
           // A field add goes to AddTemplateDetail, with TemplateKey passed alongside the field
           // values.
           return ProjectControllerContext.Current.SubProjectRectMappingController.AddTemplateDetail(TemplateKey,Name, Description, Sort);
        }

       [WebMethod(EnableSession = true)]
       public bool UpdateSubProjectRectField(int Key, int TemplateKey, string Name,string Description, int Sort)
        {
            // Key picks the field to change and TemplateKey is sent again with it.
            return ProjectControllerContext.Current.SubProjectRectMappingController.UpdateTemplateDetail(Key, TemplateKey, Name, Description, Sort);
        }

       [WebMethod(EnableSession = true)]
       public bool DeleteSubProjectRectField(string Keys)
        {
            // Deletes fields through DeleteTemplateDetail, passing Keys unparsed.
            return ProjectControllerContext.Current.SubProjectRectMappingController.DeleteTemplateDetail(Keys);
        }
        #endregion
        #region 整改记录与正文管理

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSubProjectRecordByTemplateKey(int TemplateKey, int RowIndex)
        {
            // The cast to IList<object> throws if the controller returns another type; RowIndex
            // selects the row to read.
            var temp = (IList<object>)ProjectControllerContext.Current.SubProjectRectMappingController.GetSubProjectRecordByTemplateKey(TemplateKey, RowIndex);
            return temp.ToJson();
        }
        [WebMethod]
        public int GetRectRecordKey(int SubProjKey, int MainKey, int RowIndex)
        {
            // Returns the int record key for one SubProjKey, MainKey and RowIndex combination;
            // UpdateSubProjectRectContent takes this key.
            return ProjectControllerContext.Current.SubProjectRectMappingController.GetRectRecordKey(SubProjKey, MainKey, RowIndex);
        }

        [WebMethod]
        public int GetRectRectiMasterKey(int SubProjKey)
        {
            // Returns an int key worked out from SubProjKey alone.
            return ProjectControllerContext.Current.SubProjectRectMappingController.GetRectRectiMasterKey(SubProjKey);
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSubProjectRecordMultyTableByTemplateKey(int TemplateKey, int SubProjKey)
        {
            // The controller already returns a string, so it goes out without ToJson.
            return ProjectControllerContext.Current.SubProjectRectMappingController.GetSubProjectRecordMultyTableByTemplateKey(TemplateKey, SubProjKey);
        }

        [WebMethod(EnableSession = true)]
        public bool AddSubProjectRectContent(int SubProjKey, int MainKey, string Content, int RowIndex)
        {
            // Content is stored against a subproject, main entry and row index. Later changes go
            // through UpdateSubProjectRectContent, using the key from GetRectRecordKey.
            return ProjectControllerContext.Current.SubProjectRectMappingController.AddTemplateContent(SubProjKey, MainKey, Content, RowIndex);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateSubProjectRectContent(int RecordKey, string Content)
        {
            // Content is identified only by RecordKey, so a caller must first get that key, for
            // example from GetRectRecordKey.
            return ProjectControllerContext.Current.SubProjectRectMappingController.UpdateTemplateContent(RecordKey, Content);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteSubProjectRectContent(int SubProjKey, int RowIndex)
        {
            // Unlike the add, this takes no MainKey; the target is named by SubProjKey and
            // RowIndex alone.
            return ProjectControllerContext.Current.SubProjectRectMappingController.DeleteTemplateContent(SubProjKey, RowIndex);
        }

        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            // The three ajaxAddValid methods differ only in which controller check they call:
            // AjaxValidate, AjaxValidate1 or AjaxValidate2.
            return ProjectControllerContext.Current.SubProjectRectMappingController.AjaxValidate(DBField, Value);
        }

        [WebMethod(EnableSession = true)]
        public int ajaxAddValid1(string DBField, string Value)
        {
            // Forwards to AjaxValidate1; the meaning of the int is set by the controller.
            return ProjectControllerContext.Current.SubProjectRectMappingController.AjaxValidate1(DBField, Value);
        }

        [WebMethod(EnableSession = true)]
        public int ajaxAddValid2(string DBField, string Value)
        {
            // Forwards to AjaxValidate2; the meaning of the int is set by the controller.
            return ProjectControllerContext.Current.SubProjectRectMappingController.AjaxValidate2(DBField, Value);
        }
        #endregion

    }

}
