/*
 * Provides script-callable web methods that store and return a sub-project's Surtable records, one
 * entity type per section, through ProjectControllerContext.Current.SubProjectSurtableController.
 * ImportSurveyTableFile takes an uploaded file and lets a SurtableReader read every section from
 * it. For each section it deletes the sub-project's existing rows and then adds the rows it read.
 * GetSurveyTableData reads the same sections back and joins them into one hand-built JSON object
 * string. The other methods edit one section at a time: most pair a Delete that clears a section
 * with a Save that adds a single row, while the info-system section and the three document
 * sections update rows in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Text;
using SOLVOTRA.Platform.Document.ExcelReader.Impl;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using System.IO;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// WebService and WebServiceBinding make this an ASMX service that conforms to WS-I Basic
    /// Profile 1.1. ToolboxItem(false) keeps it out of the designer toolbox, and ScriptService lets
    /// browser script call its web methods with JSON. The class declares no fields, so nothing
    /// carries over between calls: every method fetches the controller from
    /// ProjectControllerContext.Current and passes data only through it.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class SubProjectSurtableService : System.Web.Services.WebService
    {
        /// <summary>
        /// Takes its input from the raw request rather than from method parameters, because the
        /// file arrives as a posted upload. It returns nothing, so a client learns of a failure
        /// only through the error response from the exception. Each section runs to the end before
        /// the next begins, in the order read, delete, add, and nothing here groups the sections
        /// into one unit of work. If a read throws in the fifth section, the first four are already
        /// replaced. The fifth section and every later one keep their old rows, because a section's
        /// delete runs only after its read has succeeded.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void ImportSurveyTableFile()
        {
            // Request.Params merges the query string, form fields, cookies and server variables,
            // so SubProjKey may arrive as a form field or in the URL. Convert.ToInt32 turns a
            // missing key (null) into 0, and non-numeric text throws FormatException before
            // anything is read or deleted.
            int subProjKey = Convert.ToInt32(Context.Request.Params["SubProjKey"]);
            // Only the first posted file is used and any further files are ignored. A request with
            // no file throws here, still before any stored data is touched.
            HttpPostedFile file = Context.Request.Files[0];
            Stream stream = file.InputStream;
            // A single reader wraps the upload stream for the whole import, and every section
            // below is read through this same instance in the fixed order shown.
            SurtableReader surtableReader = new SurtableReader(stream);
            #region 单位基本信息
            // Unit base info is read as one object, while every later section is read as a list.
            // Deleting before adding means the stored unit record is replaced instead of sitting
            // next to the new one.
            ProjSTUnitBaseInfo unitBaseInfo = surtableReader.ReadUnitBaseInfo();
            //先清空
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTUnitBaseInfo>(subProjKey);
            //再保存
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTUnitBaseInfo>(subProjKey, unitBaseInfo);
            #endregion
            #region 信息系统安全管理情况
            // The read comes before the delete for the same section, so an exception while reading
            // leaves that section's stored rows as they were. The delete does not depend on the
            // list's contents, so an empty list still clears the section and then hands the empty
            // list to AddSurtable.
            List<ProjSTInfoSystemSafeManageSituation> infoSystemSafelist = surtableReader.ReadInfoSystemSafeManageSituation();
            //先清空
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTInfoSystemSafeManageSituation>(subProjKey);
            //再保存
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, infoSystemSafelist);
            #endregion
            #region 信息系统安全管理人员情况
            // Same read, delete, add sequence as the sections above, keyed by the same subProjKey.
            // This section holds the person rows that DeleteInfoSystemSafeManagePersonSituation
            // and SaveInfoSystemSafeManagePersonSituation edit one by one.
            List<ProjSTInfoSystemSafeManagePersonSituation> infoSystemSafePersonlist = surtableReader.ReadInfoSystemSafeManagePersonSituation();
            //先清空
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTInfoSystemSafeManagePersonSituation>(subProjKey);
            //再保存
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, infoSystemSafePersonlist);
            #endregion
            #region 信息系统主机房情况
            // Physical environment rows are replaced as a whole list. Any rows added earlier
            // through SavePhysicalEnvironmentSituation are removed by this delete too.
            List<ProjSTPhysicalEnvironmentSituation> infoSystemPhysicalEvnlist = surtableReader.ReadPhysicalEnvironmentSituation();
            //先清空
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTPhysicalEnvironmentSituation>(subProjKey);
            //再保存
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, infoSystemPhysicalEvnlist);
            #endregion
            #region 网络结构和网络区域
            //网络拓扑情况
            List<ProjSTNetTopology> netTopologyList = surtableReader.ReadNetTopology();
            // Each DeleteSurtable and AddSurtable pair must name the same entity type. If one type
            // argument changed without the other, the import would clear one table and fill
            // another, leaving duplicates in the second.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetTopology>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, netTopologyList);
            //网络结构情况
            List<ProjSTNetStructureSituation> netStructureList = surtableReader.ReadNetStructureSituation();
            // Network structure rows follow the topology rows. Each list is fetched from the
            // reader just before its own delete and add, never all at once.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetStructureSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, netStructureList);
            //网络区域边界划分情况
            List<ProjSTNetRegionBoundarySituation> netRegionBoundaryList = surtableReader.ReadNetRegionBoundarySituation();
            // Region boundary rows are replaced as a whole list with the same subProjKey as every
            // other section.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetRegionBoundarySituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, netRegionBoundaryList);

            // 网络设备情况
            List<ProjSTNetDevSituation> netDevSituationList = surtableReader.ReadNetDevSituation();
            // From here through application systems, the five device and data sections follow the
            // same pattern, each keyed only by subProjKey and entity type.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetDevSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, netDevSituationList);

            // 网络安全设备情况
            List<ProjSTNetSafeDevSituation> netSafeDevSituationList = surtableReader.ReadNetSafeDevSituation();
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetSafeDevSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, netSafeDevSituationList);

            // 服务器情况
            List<ProjSTServerDevSituation> serverDevSituationList = surtableReader.ReadServerDevSituation();
            // Server rows are replaced together. A failure reading this list leaves both the
            // server rows and every later section unchanged.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTServerDevSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, serverDevSituationList);

            // 终端机情况
            List<ProjSTTerminalDevSituation> terminalDevSituationList = surtableReader.ReadTerminalDevSituation();
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTTerminalDevSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, terminalDevSituationList);

            // 业务数据情况
            List<ProjSTBusinessDataSituation> businessDataSituationList = surtableReader.ReadBusinessDataSituation();
            // Business data rows are replaced as a whole list.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTBusinessDataSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, businessDataSituationList);

            // 应用系统情况
            List<ProjSTApplicationSystemSituation> applicationSystemSituationList = surtableReader.ReadApplicationSystemSituation();
            // Application system rows close the network and system group. The document sections
            // follow.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTApplicationSystemSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, applicationSystemSituationList);
            #endregion
            #region 制度文档保存
            // These three document sections are the only place in this class that adds
            // ProjSTManageDocumentSituation, ProjSTRecordDocumentSituation and
            // ProjSTEvidenceDocumentSituation rows. The matching Save methods further down only
            // update existing rows by key, so these rows must come from an import first.
            List<ProjSTManageDocumentSituation> manageDocList = surtableReader.ReadManageDocumentSituation();
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTManageDocumentSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, manageDocList);
            #endregion
            #region 记录表单保存
            // Record documents are replaced the same way. Their row keys change with each import,
            // so keys held by a client from before the import no longer match.
            List<ProjSTRecordDocumentSituation> recordDocList = surtableReader.ReadRecordDocumentSituation();
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTRecordDocumentSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, recordDocList);
            #endregion
            #region 证据文件保存
            // Evidence documents are the last section, and after it the accessor cache is cleared
            // once. This is the only method in the class that calls ClearAccessorCache, and that
            // call is reached only if every section before it succeeded. The single-section Save
            // and Delete methods below do not call it.
            List<ProjSTEvidenceDocumentSituation> evidenceDocList = surtableReader.ReadEvidenceDocumentSituation();
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTEvidenceDocumentSituation>(subProjKey);
            ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable(subProjKey, evidenceDocList);
            #endregion
            //清除缓存
            ProjectControllerContext.Current.SubProjectSurtableController.ClearAccessorCache();
        }
        /// <summary>
        /// Builds the JSON text by hand instead of serializing one object. Each key name and each
        /// value passes through the ToJson extension, and the braces, colons and commas are
        /// appended as literal text. Every GetSurtable call here passes -1 as its second argument,
        /// where DeleteInfoSystemSafeManageSituation passes 0 and 1. Keys appear in the same order
        /// as the import sections. The result is a string, so a script caller gets JSON text inside
        /// the service's own JSON response and has to parse it a second time.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetSurveyTableData(int SubProjKey)
        {
            // A single builder collects the whole object, and nothing is returned until all
            // sixteen possible keys have been tried.
            StringBuilder jsonBuilder = new StringBuilder();

            // Unit base info is fetched as a list, but only its first element is written to the
            // output and any further elements are ignored.
            IList<ProjSTUnitBaseInfo> unitBaseInfoList = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTUnitBaseInfo>(SubProjKey, -1);
            jsonBuilder.Append("{");
            // When the list is empty, the UnitBaseInfo key is left out entirely and the object
            // starts directly with InfoSystemSafeManageSituation. The trailing comma is correct
            // here because another key always follows it.
            if (unitBaseInfoList.Count > 0) jsonBuilder.AppendFormat("{0}:{1},", "UnitBaseInfo".ToJson(), unitBaseInfoList[0].ToJson());

            // Each list section is always written, even when it is empty, with the list's own
            // ToJson output as the value. Each of these formats ends in a comma because a later
            // key follows it.
            jsonBuilder.AppendFormat("{0}:{1},", "InfoSystemSafeManageSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "InfoSystemSafeManagePersonSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManagePersonSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "PhysicalEnvironmentSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTPhysicalEnvironmentSituation>(SubProjKey, -1).ToJson());

            // The three network sections are fetched and written in the same order the import
            // stores them.
            jsonBuilder.AppendFormat("{0}:{1},", "NetTopology".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTNetTopology>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "NetStructureSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTNetStructureSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "NetRegionBoundarySituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTNetRegionBoundarySituation>(SubProjKey, -1).ToJson());

            // Device, data and application sections follow, one GetSurtable call and one key for
            // each.
            jsonBuilder.AppendFormat("{0}:{1},", "NetDevSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTNetDevSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "NetSafeDevSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTNetSafeDevSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "ServerDevSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTServerDevSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "TerminalDevSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTTerminalDevSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "BusinessDataSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTBusinessDataSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "ApplicationSystemSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTApplicationSystemSituation>(SubProjKey, -1).ToJson());

            // The document sections come last. Their rows carry the Key values that the Save
            // document methods below expect.
            jsonBuilder.AppendFormat("{0}:{1},", "ManageDocumentSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTManageDocumentSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.AppendFormat("{0}:{1},", "RecordDocumentSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTRecordDocumentSituation>(SubProjKey, -1).ToJson());
            // The last entry is the only format with no trailing comma. A key added after it needs
            // a comma added here and none in its own format, or the object stops being valid JSON.
            // For example, with unit info present the output has sixteen keys, from UnitBaseInfo
            // to EvidenceDocumentSituation; without it there are fifteen.
            jsonBuilder.AppendFormat("{0}:{1}", "EvidenceDocumentSituation".ToJson(), ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTEvidenceDocumentSituation>(SubProjKey, -1).ToJson());
            jsonBuilder.Append("}");

            // The whole object is returned as one string, with no escaping beyond what ToJson
            // produced for each part.
            return jsonBuilder.ToString();
        }

        #region 信息系统 - 业务信息
        /// <summary>
        /// Replaces the sub-project's unit base record with one built from the 25 string arguments
        /// after SubProjKey, each copied onto the field of the same name. Nothing is checked,
        /// trimmed or required here, so null or empty strings reach the controller unchanged.
        /// Script callers supply the parameters by name, and ASMX rejects a call that leaves one
        /// out.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveUnitBaseInfo(int SubProjKey, string UnitFullName, string SuperiorDept, string UnitSummary, string UnitAddress, string UnitWebSite, string ZipCode,
            string ResponsibleDept, string OfficeAddress, string UnitMgr, string UnitMgrPosition, string UnitMgrTel, string UnitMgrPhone,
            string InfoMgr, string InfoMgrPosition, string InfoMgrTel, string InfoMgrPhone, string ResponsibleDeptSummary,
            string DeptMgr, string DeptMgrTel, string DeptMgrPhone, string DeptMgrEmail,
            string WorkMgr, string WorkMgrTel, string WorkMgrPhone, string WorkMgrEmail)
        {
            // The delete runs before the new record is built, and its result is not checked. Only
            // AddSurtable's result is returned, so false means the add failed after the delete had
            // already run.
            ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTUnitBaseInfo>(SubProjKey);
            ProjSTUnitBaseInfo unitBaseInfo = new ProjSTUnitBaseInfo();
            unitBaseInfo.UnitFullName = UnitFullName;
            unitBaseInfo.SuperiorDept = SuperiorDept;
            unitBaseInfo.UnitSummary = UnitSummary;
            unitBaseInfo.UnitAddress = UnitAddress;
            unitBaseInfo.UnitWebSite = UnitWebSite;
            unitBaseInfo.ZipCode = ZipCode;
            unitBaseInfo.ResponsibleDept = ResponsibleDept;
            unitBaseInfo.OfficeAddress = OfficeAddress;
            unitBaseInfo.UnitMgr = UnitMgr;
            unitBaseInfo.UnitMgrPosition = UnitMgrPosition;
            unitBaseInfo.UnitMgrTel = UnitMgrTel;
            unitBaseInfo.UnitMgrPhone = UnitMgrPhone;
            unitBaseInfo.InfoMgr = InfoMgr;
            unitBaseInfo.InfoMgrPosition = InfoMgrPosition;
            unitBaseInfo.InfoMgrTel = InfoMgrTel;
            unitBaseInfo.InfoMgrPhone = InfoMgrPhone;
            unitBaseInfo.ResponsibleDeptSummary = ResponsibleDeptSummary;
            unitBaseInfo.DeptMgr = DeptMgr;
            unitBaseInfo.DeptMgrTel = DeptMgrTel;
            unitBaseInfo.DeptMgrPhone = DeptMgrPhone;
            unitBaseInfo.DeptMgrEmail = DeptMgrEmail;
            unitBaseInfo.WorkMgr = WorkMgr;
            unitBaseInfo.WorkMgrTel = WorkMgrTel;
            unitBaseInfo.WorkMgrPhone = WorkMgrPhone;
            unitBaseInfo.WorkMgrEmail = WorkMgrEmail;
            // The explicit type argument matches the delete above, so the record removed and the
            // record added belong to the same entity type.
            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTUnitBaseInfo>(SubProjKey, unitBaseInfo);
        }
        /// <summary>
        /// Clears the info-system section in two passes that treat rows differently. Rows that
        /// GetSurtable returns for second argument 0 are deleted by key, together with their
        /// ProjInfoSystemRelation links. Rows it returns for 1 are kept, but their Flag is set to 0
        /// and they are written back. The results of the individual delete and update calls are
        /// never checked.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteInfoSystemSafeManageSituation(int SubProjKey)
        {
            #region 整理信息系统关系表
            // This first lookup decides which rows are removed outright and have their relations
            // cleaned up.
            IList<ProjSTInfoSystemSafeManageSituation> list1 = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(SubProjKey, 0);
            foreach (ProjSTInfoSystemSafeManageSituation item in list1)
            {
                // The row is deleted before its relations. Its Key stays available on the
                // in-memory item, so the relation query below can still use it.
                ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtableByKey<ProjSTInfoSystemSafeManageSituation>(item.Key);
                //删除表ProjInfoSystemRelation
                IList<ProjInfoSystemRelation> list2 = ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.EntitiesAccessor
                    .Query("(SubProjectKey = @subProjectKey and RelateSystemKey = @relateSystemKey)"
                    , ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", SubProjKey)
                    , ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.Database.CreateParameter("@relateSystemKey", item.Key));
                // The relation query is parameterized on both the sub-project key and this row's
                // key, so only links whose RelateSystemKey points at this row are found. Links of
                // other rows and other sub-projects stay untouched.
                foreach (ProjInfoSystemRelation item_Relation in list2)
                {
                    // Each relation is deleted singly by its own key through the solution
                    // controller, not through the accessor that queried it.
                    ProjectControllerContext.Current.SubProjectSolutionController.DeleteSystemRelation(item_Relation.Key);
                }

            }
            #endregion

            #region 逻辑删除表ProjSTInfoSystemSafeManageSituation
            // Relations are removed only for the rows from the first pass. Rows fetched here keep
            // all their ProjInfoSystemRelation links.
            IList<ProjSTInfoSystemSafeManageSituation> list3 = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(SubProjKey, 1);
            foreach (ProjSTInfoSystemSafeManageSituation item in list3)
            {
                // Flag is the field SaveInfoSystemSafeManageSituation sets to 1 on every save.
                // Here it is cleared to 0 and the row is kept with UpdateSurtable instead of being
                // deleted.
                item.Flag = 0;
                ProjectControllerContext.Current.SubProjectSurtableController.UpdateSurtable<ProjSTInfoSystemSafeManageSituation>(item);
            }
            #endregion

            // Returned whenever nothing throws, so true does not show whether any row existed or
            // whether any controller call reported failure.
            return true;
        }

        /// <summary>
        /// Upserts one info-system row. If GetSurtable with second argument 0 returns any rows, the
        /// first one is overwritten; otherwise a new row is added. Either way all nine string
        /// fields are replaced from the arguments and Flag ends as 1.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveInfoSystemSafeManageSituation(int SubProjKey, string SystemName, string ProtectionLevel, string BusiSafeLevel, string SystemSafeLevel, string SystemSafeManageDeptBuild, string SystemSafeManageDeptOperation, string SystemSafeManageDeptUser, string SystemServiceRange, string ContainChildSystem)
        {
            // This is the same lookup with argument 0 that DeleteInfoSystemSafeManageSituation
            // uses to pick rows to delete, so right after that delete this lookup is the one that
            // decides between update and insert.
            IList<ProjSTInfoSystemSafeManageSituation> list = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(SubProjKey, 0);

            // An empty list, for example a sub-project that has never saved this section, sends
            // the call to the insert branch.
            if (list.Count>0)
            {
                // Only list[0] is changed. If the lookup returns several rows, the others keep
                // their old values and Flag.
                ProjSTInfoSystemSafeManageSituation situation = list[0];
                situation.SystemName = SystemName;
                situation.ProtectionLevel = ProtectionLevel;
                situation.BusiSafeLevel = BusiSafeLevel;
                situation.SystemSafeLevel = SystemSafeLevel;
                situation.SystemSafeManageDeptBuild = SystemSafeManageDeptBuild;
                situation.SystemSafeManageDeptOperation = SystemSafeManageDeptOperation;
                situation.SystemSafeManageDeptUser = SystemSafeManageDeptUser;
                situation.SystemServiceRange = SystemServiceRange;
                situation.ContainChildSystem = ContainChildSystem;
                // Both branches set the same nine fields and Flag. A new field has to be added to
                // both, or updates and inserts will store different data.
                situation.Flag = 1;

                return ProjectControllerContext.Current.SubProjectSurtableController.UpdateSurtable<ProjSTInfoSystemSafeManageSituation>(situation);
            }
            else
            {
                // A new entity gets no Key here and is tied to the sub-project only by the
                // SubProjKey passed to AddSurtable below.
                ProjSTInfoSystemSafeManageSituation situation = new ProjSTInfoSystemSafeManageSituation();
                situation.SystemName = SystemName;
                situation.ProtectionLevel = ProtectionLevel;
                situation.BusiSafeLevel = BusiSafeLevel;
                situation.SystemSafeLevel = SystemSafeLevel;
                situation.SystemSafeManageDeptBuild = SystemSafeManageDeptBuild;
                situation.SystemSafeManageDeptOperation = SystemSafeManageDeptOperation;
                situation.SystemSafeManageDeptUser = SystemSafeManageDeptUser;
                situation.SystemServiceRange = SystemServiceRange;
                situation.ContainChildSystem = ContainChildSystem;
                situation.Flag = 1;

                // The insert path returns AddSurtable's result and the update path returns
                // UpdateSurtable's, so either way the caller gets the controller's bool.
                return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTInfoSystemSafeManageSituation>(SubProjKey, situation);
            }
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteInfoSystemSafeManagePersonSituation(int SubProjKey)
        {
            // Removes every person row of this entity type for the sub-project in one call and
            // returns the controller's result.
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTInfoSystemSafeManagePersonSituation>(SubProjKey);
        }
        /// <summary>
        /// Adds exactly one person row per call and clears nothing first. Nothing here checks for
        /// an existing row with the same values, so replacing the section means calling
        /// DeleteInfoSystemSafeManagePersonSituation first and then saving each row.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveInfoSystemSafeManagePersonSituation(int SubProjKey, string SystemName, string Department, string Name, string WorkContent, string Position, string Tel, string Phone, string Email, string Remark)
        {
            ProjSTInfoSystemSafeManagePersonSituation situation = new ProjSTInfoSystemSafeManagePersonSituation();
            situation.SystemName = SystemName;
            situation.Department = Department;
            situation.Name = Name;
            situation.WorkContent = WorkContent;
            situation.Position = Position;
            situation.Tel = Tel;
            situation.Phone = Phone;
            situation.Email = Email;
            situation.Remark = Remark;
            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTInfoSystemSafeManagePersonSituation>(SubProjKey, situation);
        }
        /// <summary>
        /// Clears all physical environment rows of the sub-project, including any stored by the
        /// last import.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeletePhysicalEnvironmentSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTPhysicalEnvironmentSituation>(SubProjKey);
        }
        /// <summary>
        /// Adds one row with three string fields. RelateSystem is stored as free text, with no
        /// check here against the info-system rows.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SavePhysicalEnvironmentSituation(int SubProjKey, string Name, string Location, string RelateSystem)
        {
            ProjSTPhysicalEnvironmentSituation situation = new ProjSTPhysicalEnvironmentSituation();
            situation.Name = Name;
            situation.Location = Location;
            situation.RelateSystem = RelateSystem;
            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTPhysicalEnvironmentSituation>(SubProjKey, situation);
        }
        #endregion
        #region 信息系统 - 网络与系统安全技术措施状况
        [WebMethod(EnableSession = true)]
        public bool DeleteNetTopology(int SubProjKey)
        {
            // Clears every topology row of the sub-project. The same one-call clear applies to
            // each Delete method in this region.
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetTopology>(SubProjKey);
        }
        /// <summary>
        /// Same add-only pattern as the other list sections: one row per call, with NetName and
        /// Remark copied unchanged.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveNetTopology(int SubProjKey, string NetName, string Remark)
        {
            ProjSTNetTopology topoloy = new ProjSTNetTopology();
            topoloy.NetName = NetName;
            topoloy.Remark = Remark;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTNetTopology>(SubProjKey, topoloy);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteNetStructureSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetStructureSituation>(SubProjKey);
        }
        /// <summary>
        /// ServerQuantity and TerminalQuantity arrive and are stored as strings, so no numeric
        /// parsing or range check happens here. A value such as "twelve" is saved exactly as sent.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveNetStructureSituation(int SubProjKey, string NetRegionName, string MainFunction, string IpRange, string ServerQuantity, string TerminalQuantity, string ConnectedNetRegion, string InterconnectionDev, string ManageDept, string Remark)
        {
            ProjSTNetStructureSituation situation = new ProjSTNetStructureSituation();
            situation.NetRegionName = NetRegionName;
            situation.MainFunction = MainFunction;
            situation.IpRange = IpRange;
            situation.ServerQuantity = ServerQuantity;
            situation.TerminalQuantity = TerminalQuantity;
            situation.ConnectedNetRegion = ConnectedNetRegion;
            situation.InterconnectionDev = InterconnectionDev;
            situation.ManageDept = ManageDept;
            situation.Remark = Remark;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTNetStructureSituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteNetRegionBoundarySituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetRegionBoundarySituation>(SubProjKey);
        }
        /// <summary>
        /// BoundaryDevIP and LineBandwidth are plain strings too, and this method validates neither
        /// an address nor a bandwidth format.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveNetRegionBoundarySituation(int SubProjKey, string RegionName, string BoundaryDevName, string BoundaryDevIP, string ConnectedNetRegion, string ConnectedLineType, string LineBandwidth, string Remark)
        {
            ProjSTNetRegionBoundarySituation situation = new ProjSTNetRegionBoundarySituation();
            situation.RegionName = RegionName;
            situation.BoundaryDevName = BoundaryDevName;
            situation.BoundaryDevIP = BoundaryDevIP;
            situation.ConnectedNetRegion = ConnectedNetRegion;
            situation.ConnectedLineType = ConnectedLineType;
            situation.LineBandwidth = LineBandwidth;
            situation.Remark = Remark;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTNetRegionBoundarySituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteNetDevSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetDevSituation>(SubProjKey);
        }
        /// <summary>
        /// All eleven string fields, including the three Importance fields, are copied as given
        /// with no range or format check.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveNetDevSituation(int SubProjKey, string NetDevName, string Type, string IP, string MainPurpose, string BelongtoNetRegion, string Management, string PhysicalLocation, string IsHotBackup, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            ProjSTNetDevSituation situation = new ProjSTNetDevSituation();
            situation.NetDevName = NetDevName;
            situation.Type = Type;
            situation.IP = IP;
            situation.MainPurpose = MainPurpose;
            situation.BelongtoNetRegion = BelongtoNetRegion;
            situation.Management = Management;
            situation.PhysicalLocation = PhysicalLocation;
            situation.IsHotBackup = IsHotBackup;
            situation.ImportanceC = ImportanceC;
            situation.ImportanceI = ImportanceI;
            situation.ImportanceA = ImportanceA;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTNetDevSituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteNetSafeDevSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTNetSafeDevSituation>(SubProjKey);
        }
        /// <summary>
        /// Takes the same eleven fields as SaveNetDevSituation, but with PhysicalLocation before
        /// BelongtoNetRegion. Script callers that bind by name are unaffected, while a caller
        /// passing arguments by position would swap the two.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveNetSafeDevSituation(int SubProjKey, string NetDevName, string Type, string IP, string MainPurpose, string PhysicalLocation, string BelongtoNetRegion, string Management, string IsHotBackup, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            ProjSTNetSafeDevSituation situation = new ProjSTNetSafeDevSituation();
            situation.NetDevName = NetDevName;
            situation.Type = Type;
            situation.IP = IP;
            situation.MainPurpose = MainPurpose;
            situation.PhysicalLocation = PhysicalLocation;
            situation.BelongtoNetRegion = BelongtoNetRegion;
            situation.Management = Management;
            situation.IsHotBackup = IsHotBackup;
            situation.ImportanceC = ImportanceC;
            situation.ImportanceI = ImportanceI;
            situation.ImportanceA = ImportanceA;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTNetSafeDevSituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteServerDevSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTServerDevSituation>(SubProjKey);
        }
        /// <summary>
        /// The largest of the device savers, with thirteen string fields including SystemVersion
        /// and DataBaseVersion, all stored as given.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveServerDevSituation(int SubProjKey, string ServerDevName, string Type, string IP, string SystemVersion, string DataBaseVersion, string BusinessApplication, string BusinessData, string PhysicalLocation, string BelongtoNetRegion, string IsHotBackup, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            ProjSTServerDevSituation situation = new ProjSTServerDevSituation();
            situation.ServerDevName = ServerDevName;
            situation.Type = Type;
            situation.IP = IP;
            situation.SystemVersion = SystemVersion;
            situation.DataBaseVersion = DataBaseVersion;
            situation.BusinessApplication = BusinessApplication;
            situation.BusinessData = BusinessData;
            situation.PhysicalLocation = PhysicalLocation;
            situation.BelongtoNetRegion = BelongtoNetRegion;
            situation.IsHotBackup = IsHotBackup;
            situation.ImportanceC = ImportanceC;
            situation.ImportanceI = ImportanceI;
            situation.ImportanceA = ImportanceA;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTServerDevSituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteTerminalDevSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTTerminalDevSituation>(SubProjKey);
        }
        /// <summary>
        /// Unlike the network and server savers, this one has no IsHotBackup or Management field,
        /// so the terminal entity receives only the ten values assigned below.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveTerminalDevSituation(int SubProjKey, string TerminalDevName, string Type, string IP, string OperatingSystem, string MainPurpose, string PhysicalLocation, string BelongtoNetRegion, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            ProjSTTerminalDevSituation situation = new ProjSTTerminalDevSituation();
            situation.TerminalDevName = TerminalDevName;
            situation.Type = Type;
            situation.IP = IP;
            situation.OperatingSystem = OperatingSystem;
            situation.MainPurpose = MainPurpose;
            situation.PhysicalLocation = PhysicalLocation;
            situation.BelongtoNetRegion = BelongtoNetRegion;
            situation.ImportanceC = ImportanceC;
            situation.ImportanceI = ImportanceI;
            situation.ImportanceA = ImportanceA;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTTerminalDevSituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteBusinessDataSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTBusinessDataSituation>(SubProjKey);
        }
        /// <summary>
        /// Stores twelve string fields, including BackupCycle, OffsiteSave and DataQuantity, as
        /// text with no parsing.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveBusinessDataSituation(int SubProjKey, string BusinessDataName, string BusinessApplication, string DataQuantity, string DataStorageDev, string BackupMethod, string BackupMode, string BackupCycle, string OffsiteSave, string ImportanceC, string ImportanceI, string ImportanceA, string Remark)
        {
            ProjSTBusinessDataSituation situation = new ProjSTBusinessDataSituation();
            situation.BusinessDataName = BusinessDataName;
            situation.BusinessApplication = BusinessApplication;
            situation.DataQuantity = DataQuantity;
            situation.DataStorageDev = DataStorageDev;
            situation.BackupMethod = BackupMethod;
            situation.BackupMode = BackupMode;
            situation.BackupCycle = BackupCycle;
            situation.OffsiteSave = OffsiteSave;
            situation.ImportanceC = ImportanceC;
            situation.ImportanceI = ImportanceI;
            situation.ImportanceA = ImportanceA;
            situation.Remark = Remark;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTBusinessDataSituation>(SubProjKey, situation);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteApplicationSystemSituation(int SubProjKey)
        {
            return ProjectControllerContext.Current.SubProjectSurtableController.DeleteSurtable<ProjSTApplicationSystemSituation>(SubProjKey);
        }
        /// <summary>
        /// The lower-case csOrbs parameter maps to the entity field of the same name. Renaming
        /// either one breaks callers that send that key.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveApplicationSystemSituation(int SubProjKey, string SystemName, string BusinessData, string MainPurpose, string SoftwareName, string MiddlewareName, string Developers, string csOrbs, string DayRunning, string UserAmount, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            ProjSTApplicationSystemSituation situation = new ProjSTApplicationSystemSituation();
            situation.SystemName = SystemName;
            situation.BusinessData = BusinessData;
            situation.MainPurpose = MainPurpose;
            situation.SoftwareName = SoftwareName;
            situation.MiddlewareName = MiddlewareName;
            situation.Developers = Developers;
            // The value is copied unchanged, like every other field in this method.
            situation.csOrbs = csOrbs;
            situation.DayRunning = DayRunning;
            situation.UserAmount = UserAmount;
            situation.ImportanceC = ImportanceC;
            situation.ImportanceI = ImportanceI;
            situation.ImportanceA = ImportanceA;

            return ProjectControllerContext.Current.SubProjectSurtableController.AddSurtable<ProjSTApplicationSystemSituation>(SubProjKey, situation);
        }
        #endregion
        #region 信息系统 - 相关记录和制度文档准备情况
        /// <summary>
        /// The document methods take a row Key, not SubProjKey. Each loads one existing row,
        /// changes its text fields and writes the whole row back, so it never creates rows.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveManageDocumentSituation(int Key, string DocumentName, string Remark)
        {
            // The row is expected to exist already, normally from the document sections of
            // ImportSurveyTableFile, and it is looked up only by its key.
            ProjSTManageDocumentSituation situation = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTManageDocumentSituation>(Key);
            situation.DocumentName = DocumentName;
            situation.Remark = Remark;
            // Only DocumentName and Remark change. Any other field on the loaded row keeps its
            // stored value because the whole loaded object is written back.
            return ProjectControllerContext.Current.SubProjectSurtableController.UpdateSurtable<ProjSTManageDocumentSituation>(situation);
        }
        /// <summary>
        /// Same load, change, update sequence as SaveManageDocumentSituation, but only DocumentName
        /// is changed.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveRecordDocumentSituation(int Key, string DocumentName)
        {
            ProjSTRecordDocumentSituation situation = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTRecordDocumentSituation>(Key);
            situation.DocumentName = DocumentName;
            return ProjectControllerContext.Current.SubProjectSurtableController.UpdateSurtable<ProjSTRecordDocumentSituation>(situation);
        }
        /// <summary>
        /// Evidence documents follow the same pattern: look up by Key, set DocumentName, then write
        /// back with UpdateSurtable and return its result.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveEvidenceDocumentSituation(int Key, string DocumentName)
        {
            ProjSTEvidenceDocumentSituation situation = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTEvidenceDocumentSituation>(Key);
            situation.DocumentName = DocumentName;
            return ProjectControllerContext.Current.SubProjectSurtableController.UpdateSurtable<ProjSTEvidenceDocumentSituation>(situation);
        }
        #endregion
    }
}
