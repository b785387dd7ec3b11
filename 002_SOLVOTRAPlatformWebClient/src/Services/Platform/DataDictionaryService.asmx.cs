/*
 * Exposes data dictionary operations on master entries and their detail entries as ASMX web
 * methods that client script can call. Every method resolves
 * PlatformControllerContext.Current.DataDictionaryController on each call and forwards its
 * arguments unchanged, so the class holds no state and adds no validation or paging logic of its
 * own. Read methods turn the controller's result into a JSON string with ToJson, while add,
 * update, delete, move and validate methods return the controller's bool or int as is. Session
 * state is enabled on every method, so it stays available to the controller during the call.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// ScriptService lets browser script call these methods; a string result is encoded again as a
    /// JSON string, so script must parse the ToJson text a second time.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class DataDictionaryService : System.Web.Services.WebService
    {
        /// <summary>
        /// Master entries for the tree view; the string is ToJson applied to the controller's full
        /// master list.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadMasterTreeData()
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetAllDataDictMaster().ToJson();
        }

        /// <summary>
        /// Returns the same full master list as LoadMasterTreeData, here for filling a combo box.
        /// </summary>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string LoadMasterComboBoxData()
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetAllDataDictMaster().ToJson();
        }

        /// <summary>
        /// Paging, ordering and the name and masterKey filters all go to
        /// GetDataDictDetailPagingData; this method only serializes the page it gets back.
        /// </summary>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string LoadDetailGridData(int pageIndex, int pageSize, string orderby, string name, string masterKey)
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetDataDictDetailPagingData(pageIndex, pageSize, orderby, name, masterKey).ToJson();
        }

        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string GetMasterDataByKey(int Key)
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetDataDictMasterByKey(Key).ToJson();
        }

        /// <summary>
        /// No key is passed, only field values, and the controller's bool is returned unchanged.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddMasterData(string Name, string Code, string Description, string Summary)
        {
            return PlatformControllerContext.Current.DataDictionaryController.AddDataDictMaster(
                Name, Code, Description, Summary);
        }
        [WebMethod(EnableSession = true)]
        public bool UpdateMasterData(int Key, string Name, string Code, string Description, string Summary)
        {
            return PlatformControllerContext.Current.DataDictionaryController.UpdateDataDictMaster(
                Key, Name, Code, Description, Summary);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteMasterData(int Key)
        {
            return PlatformControllerContext.Current.DataDictionaryController.DeleteDataDictMaster(Key);
        }

        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string GetDetailDataById(int Id)
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetDataDictDetailById(Id).ToJson();
        }

        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string GetDetailDataByMainKey(int MainKey)
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetDataDictDetailByMainKey(MainKey).ToJson();
        }

        /// <summary>
        /// Looks up one detail record by master key plus key; the method below looks it up by Value
        /// instead.
        /// </summary>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string GetDataDictionarySingleRecord(int MainKey,int Key)
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetDataDictionarySingleRecord(MainKey,Key).ToJson();
        }


        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(EnableSession = true)]
        public string GetDataDictionarySingleRecordByValue(int MainKey, string Value)
        {
            return PlatformControllerContext.Current.DataDictionaryController.GetDataDictionarySingleRecordByValue(MainKey, Value).ToJson();
        }

        /// <summary>
        /// The fourteen arguments follow the same order as the controller's parameters; reordering
        /// either list would hand values to the wrong fields.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddDetailData(int MainKey, string Name, string Code, string Label, string Value, string Value1, string Value2, string Value3, string Value4, string Value5, string Value6,  string Description, string Summary, string Remark)
        {
            return PlatformControllerContext.Current.DataDictionaryController.AddDataDictDetail(
                MainKey, Name, Code, Label, Value, Value1, Value2, Value3, Value4, Value5, Value6, Description, Summary, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateDetailData(int Id, int MainKey, string Name, string Code, string Label, string Value, string Value1, string Value2, string Value3, string Value4, string Value5, string Value6, string Description, string Summary, string Remark)
        {
            return PlatformControllerContext.Current.DataDictionaryController.UpdateDataDictDetail(
                Id, MainKey, Name, Code, Label, Value, Value1, Value2, Value3, Value4, Value5, Value6, Description, Summary, Remark);
        }

        /// <summary>
        /// Ids is one string passed unchanged to DeleteDataDictDetail; how several ids are packed
        /// into it is up to the controller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteDetailData(String Ids)
        {
            return PlatformControllerContext.Current.DataDictionaryController.DeleteDataDictDetail(Ids);
        }

        /// <summary>
        /// Target comes first and Sourse second, both in this signature and in the controller call.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool MoveMasterData(int Target, int Sourse)
        {
            return PlatformControllerContext.Current.DataDictionaryController.MoveMasterData(Target, Sourse);
        }
        /// <summary>
        /// DBField names the field to check against Value; the int from AjaxValidateMaster is
        /// returned as is.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidateMaster(string DBField, string Value)
        {
            return PlatformControllerContext.Current.DataDictionaryController.AjaxValidateMaster(DBField, Value);
        }

        /// <summary>
        /// Detail-side counterpart, forwarding to AjaxValidateDeltai with the same two arguments.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidateDetail(string DBField, string Value)
        {
            return PlatformControllerContext.Current.DataDictionaryController.AjaxValidateDeltai(DBField, Value);
        }


    }
}
