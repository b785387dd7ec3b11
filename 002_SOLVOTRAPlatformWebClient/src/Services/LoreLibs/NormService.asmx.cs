/*
 * Exposes the process library (trades, tiers, units, items and work instruction files) as ASMX web
 * methods that client script can call. Each method passes its arguments to
 * LibsControllerContext.Current.NormController. Read methods return the controller's result as
 * JSON text made by ToJson. Add, update, delete, move and copy methods return the controller's
 * bool, and the validators return its int, unchanged. The class keeps no state of its own. Two
 * methods add their own logic: the unit lookup relabels each unit before it is serialized, and the
 * work instruction import reads an uploaded file from the raw request and then either replaces the
 * stored document or creates a new one and links it.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.LoreLibs
{
    /// <summary>
    /// ScriptService lets client script call every web method here, not only the ones marked with
    /// ScriptMethod. Methods that set EnableSession can use the ASP.NET session during the call;
    /// the others run without it.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class NormService : System.Web.Services.WebService
    {
        #region 从缓存
        //读取工序工艺的主键
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetTradeByKey(int Key)
        {
            // Whatever the controller returns for the key is serialized as is, so the controller
            // decides what an unknown key yields.
            return LibsControllerContext.Current.NormController.GetTradeByKey(Key).ToJson();
        }

        //读取工序等级的主键
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetTierByKey(int Key)
        {
            return LibsControllerContext.Current.NormController.GetTierByKey(Key).ToJson();
        }

        //读取工序的主键
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUnitByKey(int Key)
        {
            return LibsControllerContext.Current.NormController.GetUnitByKey(Key).ToJson();
        }

        //读取工艺步骤的主键
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetItemByKey(int Key)
        {
            return LibsControllerContext.Current.NormController.GetItemByKey(Key).ToJson();
        }

        //获取所有工序工艺
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllTrade()
        {
            return LibsControllerContext.Current.NormController.GetAllTrade().ToJson();
        }

        //获取自定义可用的工序工艺
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetTrade()
        {
            return LibsControllerContext.Current.NormController.GetTrade().ToJson();
        }

        //获取所有工序等级
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllTier()
        {
            return LibsControllerContext.Current.NormController.GetAllTier().ToJson();
        }

        //获取某等级的一个层次
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetLevelTier(int Key)
        {
            return LibsControllerContext.Current.NormController.GetLevelTier(Key).ToJson();
        }

        //获取等级的根部
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetRootTier()
        {
            return LibsControllerContext.Current.NormController.GetRootTier().ToJson();
        }

        //根据工序工序主键和工艺主动获取工序
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUnitByTradeKeyAndTierKey(int TradeKey, int TierKey, int Grade)
        {
            // Grade is forwarded as a third filter value beside the trade and tier keys.
            var result = LibsControllerContext.Current.NormController.GetUnitByTradeKeyAndTierKey(TradeKey, TierKey, Grade);
            // Each name gets its category and grade appended so the caller sees one label. For
            // example, Name "Weld", Category "A" and Grade 2 become "Weld(A2)". A null Category
            // adds nothing, because string concatenation treats null as empty.
            foreach (var item in result)
            {
                item.Name = item.Name + "(" + item.Category + item.Grade + ")";
            }
            // Serialization runs after the loop, so the JSON carries the relabelled names.
            return result.ToJson();
        }
        #endregion

        #region 增删改
        //分页获取工艺步骤
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPagingData(int pageIndex, int pageSize, string orderby,int UnitKey)
        {
            // The paging and sort arguments reach the controller untouched, and the result is
            // serialized through the LibsItem-typed ToJson overload.
            return LibsControllerContext.Current.NormController.GetPagingData(pageIndex, pageSize, orderby,UnitKey).ToJson<LibsItem>();
        }

        //新增工艺等级
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool AddTier(string Name, int ParentKey)
        {
            return LibsControllerContext.Current.NormController.AddTier(Name, ParentKey);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool UpdateTier(int Key, string Name, int ParentKey)
        {
            return LibsControllerContext.Current.NormController.UpdateTier(Key, Name, ParentKey);
        }

        //删除工艺等级
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool DeleteTier(int Key)
        {
            return LibsControllerContext.Current.NormController.DeleteTier(Key);
        }

        //添加工序
        [WebMethod(EnableSession = true)]
        public bool AddUnit(int TradeKey, int TierKey, string Name, string Category, int Grade, string Description, string Mode, string Target)
        {
            // AddUnit and UpdateUnit have no ScriptMethod attribute, but the class-level
            // ScriptService still exposes them to script. Each returns the controller's bool as
            // is.
            return LibsControllerContext.Current.NormController.AddUnit(TradeKey, TierKey, Name, Category, Grade, Description, Mode, Target);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateUnit(int Key, int TradeKey, int TierKey, string Name, string Category, int Grade, string Description, string Mode, string Target)
        {
            return LibsControllerContext.Current.NormController.UpdateUnit(Key, TradeKey, TierKey, Name, Category, Grade, Description, Mode, Target);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteUnit(int Key)
        {
            return LibsControllerContext.Current.NormController.DeleteUnit(Key);
        }

        //添加步骤
        [WebMethod(EnableSession = true)]
        public bool AddItem(int UnitKey, string Name, string Process, string Result)
        {
            return LibsControllerContext.Current.NormController.AddItem(UnitKey, Name, Process, Result);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateItem(int Key, int UnitKey, string Name, string Process, string Result)
        {
            return LibsControllerContext.Current.NormController.UpdateItem(Key, UnitKey, Name, Process, Result);
        }

        /// <summary>
        /// Keys is a single string rather than an int, so the controller's parsing decides how
        /// several keys are written in it.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteItem(string Keys)
        {
            return LibsControllerContext.Current.NormController.DeleteItem(Keys);
        }

        //增删该工序工艺
        [WebMethod(EnableSession = true)]
        public bool AddTrade(string Name, int TradeSourseKey)
        {
            // TradeSourseKey is forwarded unchanged here and in UpdateTrade, while RenameTrade
            // passes only the key and the new name.
            return LibsControllerContext.Current.NormController.AddTrade(Name, TradeSourseKey);
        }

        [WebMethod(EnableSession = true)]
        public bool RenameTrade(int TradeKey, string Name)
        {
            return LibsControllerContext.Current.NormController.RenameTrade(TradeKey, Name);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteTrade(int TradeKey)
        {
            return LibsControllerContext.Current.NormController.DeleteTrade(TradeKey);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateTrade(int TradeKey, int TradeSourseKey)
        {
            return LibsControllerContext.Current.NormController.UpdateTrade(TradeKey, TradeSourseKey);
        }
        #endregion

        #region 验证
        //验证工艺等级
        [WebMethod(EnableSession = true)]
        public int AjaxValidateTier(string DBField, string Value)
        {
            // Passes a column name and a candidate value to the controller and returns its int
            // verdict unchanged; the controller sets what each int value means.
            return LibsControllerContext.Current.NormController.AjaxValidateTier(DBField, Value);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidateUnit(string DBField, string Value)
        {
            return LibsControllerContext.Current.NormController.AjaxValidateUnit(DBField, Value);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidateItem(string DBField, string Value)
        {
            return LibsControllerContext.Current.NormController.AjaxValidateItem(DBField, Value);
        }
        #endregion

        //工艺工序复用
        [WebMethod(EnableSession=true)]
        public bool TierItemCopy(int Key, int TradeKey, int SourceKey)
        {
            // Key, TradeKey and SourceKey reach the controller in this order, and the copying
            // itself happens there.
            return LibsControllerContext.Current.NormController.TierItemCopy(Key, TradeKey, SourceKey);
        }

        #region 导入作业指导书
        /// <summary>
        /// 导入作业指导书
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void ImportWorkInstructionFile()
        {

            //工序工艺键
            int tradeKey = Convert.ToInt32(Context.Request.Params["TradeKey"]);
            //工序等级键
            int tierKey = Convert.ToInt32(Context.Request.Params["TierKey"]);

            // The keys come from the request's form or query values rather than from method
            // parameters, because the call carries a file upload. Convert.ToInt32 turns a missing
            // value into 0 and throws FormatException on text that is not a number.
            int grade = Convert.ToInt32(Context.Request.Params["Grade"]);
            
            

            // Only the first posted file is read, so the request must include at least one file;
            // any further files are ignored.
            HttpPostedFile _UploadFile = Context.Request.Files[0];
            System.IO.Stream _Stream = _UploadFile.InputStream;
            // The buffer is sized to the full stream length so the document is stored as one byte
            // array.
            Byte[] FileData = new Byte[_Stream.Length];
            _Stream.Read(FileData, 0, FileData.Length);

            //判断该工序工艺有没有已存在作业指导书
            var model = LibsControllerContext.Current.NormController.GetWorkInstructionFileByTradeTierGrade(tradeKey, tierKey,grade);

            // If a record already exists for this trade, tier and grade, that record is left as is
            // and only the document behind model.FileKey receives the new bytes. No second file is
            // added.
            if (model != null)
            {
                // The extension comes from the uploaded name, so "guide.docx" gives ".docx". The
                // document title is a fixed default string in both branches.
                ProjectControllerContext.Current.DocumentController.UpdateDocumentFile(model.FileKey, "作业指导书默认文档", FileData, System.IO.Path.GetExtension(_UploadFile.FileName));
            }
            else
            {
                // The document must be created first, because the link record stores the key it
                // returns. The method returns nothing, so the client learns of a failure only
                // through an exception.
                int fileKey = ProjectControllerContext.Current.DocumentController.AddDocumentFile("作业指导书默认文档", FileData, System.IO.Path.GetExtension(_UploadFile.FileName));
                LibsControllerContext.Current.NormController.AddWorkInstructionFile(tradeKey, tierKey,grade, fileKey);
            }
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteWorkInstructionFile(int Key)
        {
            return LibsControllerContext.Current.NormController.DeleteWorkInstructionFile(Key);
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetWorkInstructionFilePagingData(int pageIndex, int pageSize, string orderby, int TradeKey, int TierKey)
        {
            // This call takes trade and tier keys but, unlike the import, no grade.
            return LibsControllerContext.Current.NormController.GetWorkInstructionFilePagingData(pageIndex, pageSize, orderby, TradeKey,TierKey).ToJson<LibsWorkInstructionFile>();
        }
        #endregion

        //移动工序
        [WebMethod(EnableSession = true)]
        public bool MoveUnit(int Target, int Sourse)
        {
            // Target and Sourse reach the controller in that order, and the controller decides
            // where the source unit ends up relative to the target.
            return LibsControllerContext.Current.NormController.MoveUnit(Target,Sourse);
        }
    }
}
