/*
 * Script-callable endpoints for a sub-project's evaluation plan, system relations, selected
 * objects and work instructions. Most methods forward their arguments to
 * SubProjectSolutionController through ProjectControllerContext.Current and return either its
 * string or a ToJson result. The batch setters split a comma-separated key list and report success
 * only when every item succeeded. CreateSolution and CreateWorkInstru build Word documents with
 * the builders under Document.WordBuilder.Impl and save the bytes through DocumentController. They
 * then record the returned document keys on the solution or work-instruction rows, and the two
 * Create...WorkInstructionFile helpers do this for each instruction that CreateWorkInstru adds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    ///  方案管理Service
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class SubProjectSolutionService : System.Web.Services.WebService
    {
        /// <summary>
        /// 获取系统关联树的JSON数据
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSystemRelationTree(int SubProjectKey)
        {
            // Returns the controller's string as it is, with no ToJson, unlike the grid loaders.
            return ProjectControllerContext.Current.SubProjectSolutionController.GetSystemRelationTree(SubProjectKey);
        }

        /// <summary>
        ///  加载测评对象数据表格数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadSolutionGridData(int pageIndex, int pageSize, string orderby,int SubProjectKey)
        {
            // The paging result object is serialized with ToJson; pageIndex, pageSize and orderby
            // go to the controller unchecked.
            return ProjectControllerContext.Current.SubProjectSolutionController.GetSolutionPagingData(pageIndex, pageSize, orderby, SubProjectKey).ToJson();
        }

        /// <summary>
        /// 加载作业指导书数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string LoadWorkInstruGridData(int pageIndex,int pageSize,string orderby,int SubProjectKey)
        {
            // Same paging contract as LoadSolutionGridData, but for the sub-project's
            // work-instruction rows.
            return ProjectControllerContext.Current.SubProjectSolutionController.GetWorkInstruPagingData(pageIndex, pageSize, orderby, SubProjectKey).ToJson();
        }

        /// <summary>
        /// 获取选择对象的树形数据
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetSelectTierTreeData() {
            // Takes no filter: the tree comes from the controller alone and is serialized with
            // ToJson.
            return ProjectControllerContext.Current.SubProjectSolutionController.GetSelectTierTreeData().ToJson();
        }

        
        /// <summary>
        /// 加载选择对象分页数据
        /// </summary>
        /// <param name="pageIndex">所在页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="SubProjectKey">子项目主键</param>
        /// <param name="TierKey">技术分类主键</param>
        /// <returns>Y-分页数据  N-空串</returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string LoadSelectObjectData(int pageIndex,int pageSize,string orderby,int SubProjectKey,int TierKey) {
            // The controller returns an already serialized string, so it is passed through without
            // ToJson.
            return ProjectControllerContext.Current.SubProjectSolutionController.LoadSelectObjectData(pageIndex, pageSize,
                                                                                               orderby, SubProjectKey, TierKey);
        }

        /// <summary>
        /// 加载系统关联分页数据
        /// </summary>
        /// <param name="SubProjectKey">子项目主键</param>
        /// <param name="RelateSystemKey">关系系统</param>
        /// <param name="ObjectTypeKey">对象类型主键</param>
        /// <returns>Y -分页数据  N-空串</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadSystemRelationData(int pageIndex, int pageSize, string orderby, int SubProjectKey, int RelateSystemKey, int ObjectTypeKey) {
            // Rows are filtered by sub-project, related system and object type, and the
            // controller's string is returned directly.
            return ProjectControllerContext.Current.SubProjectSolutionController.LoadSystemRelationData(pageIndex, pageSize,
                                                                                               orderby, SubProjectKey, RelateSystemKey, ObjectTypeKey);
        }

        /// <summary>
        /// 获取系统关联对象
        /// </summary>
        /// <param name="SubProjectKey">子项目主键</param>
        /// <param name="RelateSystemKey">关联系统</param>
        /// <param name="ObjectTypeKey">关联对象类型</param>
        /// <param name="name">对象名称</param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetRelationObject(int SubProjectKey, int RelateSystemKey, int ObjectTypeKey, string name) {
            // The name argument is handed to the controller unchanged, and its string result is
            // returned directly.
            return ProjectControllerContext.Current.SubProjectSolutionController.GetRelationObject(SubProjectKey,RelateSystemKey,ObjectTypeKey,name);
        }

        /// <summary>
        /// 获取对象数据
        /// </summary>
        /// <param name="SubProjectKey">项目主键</param>
        /// <param name="TierKey">技术分类主键</param>
        /// <param name="name">对象名称</param>
        /// <returns>Y- 对象数据集   N-空串</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetSelectObject(int SubProjectKey,int TierKey,string name) {
            // Same pass-through as GetRelationObject, but filtered by tier instead of by related
            // system and object type.
            return ProjectControllerContext.Current.SubProjectSolutionController.GetSelectObject(SubProjectKey, TierKey, name);
        }


        /// <summary>
        /// 保存系统关联
        /// </summary>
        /// <param name="SubProjectKey">子项目主键</param>
        /// <param name="RelateSystemKey">关联系统</param>
        /// <param name="ObjectTypeKey">对象类型主键</param>
        /// <param name="ObjectKeys">对象集合字符串</param>
        /// <returns>Y- 成功  N-失败</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool SetSystemRelation(int SubProjectKey, int RelateSystemKey, int ObjectTypeKey, string ObjectKeys) {
            string strKey = ObjectKeys;
            // Example: "12,15" adds two relations under the same sub-project, system and type; if
            // 15 fails after 12 succeeded, the method returns false and the relation for 12
            // remains.
            string[] arrKey = strKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;
            for (int i = 0; i < arrKey.Length; i++) {
                bool IsAdd = ProjectControllerContext.Current.SubProjectSolutionController.AddSystemRelation(SubProjectKey, RelateSystemKey, ObjectTypeKey, Convert.ToInt32(arrKey[i]));
                if (IsAdd) result++;
            }
            // An empty or all-comma ObjectKeys gives zero keys, and 0 == 0 makes the result true
            // without adding anything.
            if (result == arrKey.Length) return true;
            else return false;
        }

        /// <summary>
        /// 保存选择对象
        /// </summary>
        /// <param name="SubProjectKey">子项目主键</param>
        /// <param name="TierKey">保存对象的技术分类</param>
        /// <param name="ObjectKeys">对象集合字符串</param>
        /// <returns>Y- 成功  N-失败</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool SetSelectObject(int SubProjectKey, int TierKey, string ObjectKeys) {
            string strKey = ObjectKeys;
            // Each key becomes one AddSelectObject call under the same sub-project and tier; a
            // non-numeric entry throws FormatException partway through, after the earlier keys
            // were already added.
            string[] arrKey = strKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;
            for (int i = 0; i < arrKey.Length; i++) {
                bool IsAdd = ProjectControllerContext.Current.SubProjectSolutionController.AddSelectObject(SubProjectKey, TierKey, Convert.ToInt32(arrKey[i]));
                if (IsAdd) result++;
            }
            // Same rule as SetSystemRelation: true only when every add reported success, including
            // the empty-list case.
            if (result == arrKey.Length) return true;
            else return false;
        }

        /// <summary>
        ///  删除系统关联
        /// </summary>
        /// <param name="RelationKey">系统关联主键</param>
        /// <returns>Y- 成功  N-失败</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool DeleteSystemRelation(int RelationKey) {
            // Only the relation row is removed through the controller; its result is returned
            // unchanged.
            return ProjectControllerContext.Current.SubProjectSolutionController.DeleteSystemRelation(RelationKey);
        }

        /// <summary>
        /// 删除选择对象表数据
        /// </summary>
        /// <param name="SelectObjectKey">选择对象主键</param>
        /// <returns>Y- 成功  N-失败</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool DeleteSelectObject(int SelectObjectKey) {
            // Deletes a single row by key, with the result taken straight from the controller.
            return ProjectControllerContext.Current.SubProjectSolutionController.DeleteSelectObject(SelectObjectKey);
        }


        /// <summary>
        /// 加载子项目方案数据
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetSubProjectSolution(int SubProjectKey) {
            // Looked up by sub-project key, not by solution key, and a single solution object
            // comes back.
            ProjSubProjectSolution data = ProjectControllerContext.Current.SubProjectSolutionController.GetSubProjectSolution(SubProjectKey);
            if (data != null) {
                return data.ToJson();
            }
            // The client receives an empty string rather than JSON when no solution exists yet.
            return "";
        }

        /// <summary>
        /// 创建方案
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public bool CreateSolution(int SubProjectKey, string DocumentCode,string ProjType) {
            // 根据传递的编码构造文档，获得文档的二进制数组
            SOLVOTRA.Platform.Document.WordBuilder.Impl.SolutionBuilder builder =
                new Document.WordBuilder.Impl.SolutionBuilder();
            // ReplaceText is called before Create, so the bytes reflect the text filled in for
            // this sub-project, DocumentCode and ProjType.
            builder.ReplaceText(SubProjectKey, DocumentCode,ProjType);
            // The output is in Word .doc format, which matches the ".doc" type stored with the
            // file below.
            byte[] document = builder.Create(Aspose.Words.SaveFormat.Doc);

            // 根据子项目主键获取子项目，从子项目的名称中构造文档的名称
            ProjSubProject SubProject = ProjectControllerContext.Current.SubProjectController.GetSubProjectByKey(SubProjectKey);
            // The name is the sub-project name plus a fixed suffix, so regenerating the plan keeps
            // the same document name.
            string documentName = SubProject.Name+"测评方案";

            // 根据子项目主键，获取测评方案
            ProjSubProjectSolution Solution = ProjectControllerContext.Current.SubProjectSolutionController.GetSubProjectSolution(SubProjectKey);

            // 如果测评方案已经存在，则进行更新
            if (Solution != null) {
                // An existing solution keeps its document row: the file name and body are
                // overwritten under the same DocumentFileKey, and then only the solution's
                // DocumentCode is updated.
                ProjectControllerContext.Current.DocumentController.UpdateDocumentFile(Solution.DocumentFileKey, documentName,
                                                                                       document, ".doc");
                return ProjectControllerContext.Current.SubProjectSolutionController.UpdateSolution(Solution.Key, DocumentCode);
            }
            else { // 如果不存在，则添加文档数据，构造测评方案
                // The file is saved first because AddSolution needs the new document key to link
                // the solution to it.
                int documentFileKey = ProjectControllerContext.Current.DocumentController.AddDocumentFile(documentName, document, ".doc");
                return ProjectControllerContext.Current.SubProjectSolutionController.AddSolution(SubProjectKey, documentName, DocumentCode, documentFileKey);
            }
        }

        /// <summary>
        /// 删除测评方案
        /// </summary>
        /// <param name="SolutionKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public bool DeleteSolution(int SolutionKey) {
            // Looked up by solution key, unlike GetSubProjectSolution, which looks up by
            // sub-project key.
            ProjSubProjectSolution Solution = ProjectControllerContext.Current.SubProjectSolutionController.GetSubProjectSolutionByKey(SolutionKey);
            // The file is deleted only when the solution exists and holds a nonzero document key;
            // the solution delete below runs in every case, even when the lookup found nothing.
            if (!(Solution == null || Solution.DocumentFileKey == 0)) {
                ProjectControllerContext.Current.DocumentController.DeleteDocumentFile(Solution.DocumentFileKey);
            }
            return ProjectControllerContext.Current.SubProjectSolutionController.DeleteSolution(SolutionKey);
        }

        /// <summary>
        /// 【创建作业指导书】创建技术要素作业指导书
        /// </summary>
        /// <param name="work"></param>
        public void CreateTechWorkInstructionFile(ProjSubProjectWorkInstruction work,int tradeKey)
        {
            // The root tier of the instruction's tier gives the field record its name prefix, e.g.
            // root "X" gives "X现场记录表".
            LibsTier TierRoot = LibsControllerContext.Current.NormController.GetRootTierByKey(work.TierKey);
            string name = work.Name;
            string recordName = TierRoot.Name + "现场记录表";
            // 如果填充其他对象名称，如测评对象-子网，则变成 终端服务器(子网1)
            if (!string.IsNullOrWhiteSpace(work.ObjectName))
            {
                name = name + "(" + work.ObjectName + ")";
                recordName = recordName + "(" + work.ObjectName + ")";
            }
            //构造作业指导书
            int documentKey = ProjectControllerContext.Current.SubProjectSolutionController.GetWorkInstructionFile(work, tradeKey);
            // A nonzero key from GetWorkInstructionFile is reused as the instruction document, and
            // only zero leads to building and storing a new one.
            if (documentKey == 0)
            {
                Document.WordBuilder.Impl.TechWorkInstructionBuilder builder =
                    new Document.WordBuilder.Impl.TechWorkInstructionBuilder();
                // The document is built from the work-instruction key, not the sub-project key.
                builder.ReplaceText(work.Key,false);
                byte[] bite = builder.Create(Aspose.Words.SaveFormat.Doc);
                // A new instruction document is named from the work instruction, with the
                // object-name suffix when one was set.
                documentKey = ProjectControllerContext.Current.DocumentController.AddDocumentFile(name, bite, ".doc");
            }
            //构造现场记录表
            Document.WordBuilder.Impl.FieldRecordBuilder builder1 =
                new Document.WordBuilder.Impl.FieldRecordBuilder();
            builder1.ReplaceText(work.Key);
            byte[] bite1 = builder1.Create(Aspose.Words.SaveFormat.Doc);
            // Unlike the instruction document, the field record is always built and stored as a
            // new document, even when the instruction file was reused.
            int documentKey1 = ProjectControllerContext.Current.DocumentController.AddDocumentFile(recordName, bite1, ".doc");
            // Links both document keys to the work-instruction row, so it comes last, after both
            // keys exist.
            ProjectControllerContext.Current.SubProjectSolutionController.SetWorkInstruFileKey(work.Key,documentKey,documentKey1);
        }

        /// <summary>
        /// 【创建作业指导书】创建管理要素作业指导书
        /// </summary>
        /// <param name="work"></param>
        public void CreateManageWorkInstructionFile(ProjSubProjectWorkInstruction work,int tradeKey)
        {
            // Same flow as CreateTechWorkInstructionFile, except that it uses
            // ManageWorkInstructionBuilder and adds no object-name suffix to either name.
            LibsTier TierRoot = LibsControllerContext.Current.NormController.GetRootTierByKey(work.TierKey);
            string name = work.Name;
            string recordName = TierRoot.Name + "现场记录表";
            //构造作业指导书
            int documentKey = ProjectControllerContext.Current.SubProjectSolutionController.GetWorkInstructionFile(work, tradeKey);
            // Same reuse rule as the technical case: only a zero key builds a new document.
            if (documentKey == 0)
            {
                Document.WordBuilder.Impl.ManageWorkInstructionBuilder builder =
                    new Document.WordBuilder.Impl.ManageWorkInstructionBuilder();
                builder.ReplaceText(work.Key,false);
                byte[] bite = builder.Create(Aspose.Words.SaveFormat.Doc);
                documentKey = ProjectControllerContext.Current.DocumentController.AddDocumentFile(name, bite, ".doc");
            }
            //构造现场记录表
            Document.WordBuilder.Impl.FieldRecordBuilder builder1 =
                new Document.WordBuilder.Impl.FieldRecordBuilder();
            builder1.ReplaceText(work.Key);
            byte[] bite1 = builder1.Create(Aspose.Words.SaveFormat.Doc);
            // The field record is again always new, named from the root tier alone.
            int documentKey1 = ProjectControllerContext.Current.DocumentController.AddDocumentFile(recordName, bite1, ".doc");
            // Records both keys on the work instruction once both documents exist.
            ProjectControllerContext.Current.SubProjectSolutionController.SetWorkInstruFileKey(work.Key, documentKey, documentKey1);
        }

        /// <summary>
        /// 批量生成作业指导书【测评对象、测评工具、测评内容、其他过程、体系文档】
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool CreateWorkInstru(int SubProjectKey) {

            // 根据子项目主键： 获取根要素主键-生成作业指导书时添加/获取客户行业 
            ProjSubProject SubProject = ProjectControllerContext.Current.SubProjectController.GetSubProjectByKey(SubProjectKey);

            // The customer is reached through a chain of lookups: sub-project to project, project
            // to plan project, and plan project to customer.
            ProjProject ProjectData = ProjectControllerContext.Current.ProjectController.GetProjectByKey(SubProject.ProjectKey);
            BusiPlanProject PlanProject = BusinessControllerContext.Current.PlanProjectController.GetPlanProjectByKey(ProjectData.PlanProjKey);
            BusiCustomer Customer = BusinessControllerContext.Current.CustomerController.GetCustomerByKey(PlanProject.CustomerKey);

            // The customer's IndustryType becomes tradeKey, which is passed to every AddWorkInstru
            // call and every file helper below.
            int tradeKey = Customer.IndustryType;

            // Read before deletion so that each old row can be removed by its key.
            IList<ProjSubProjectWorkInstruction> WorkInstructions = ProjectControllerContext.Current.SubProjectSolutionController.GetWorkInstructionBySubProjectKey(SubProjectKey);
            
            // 删除原作业指导书
            foreach (ProjSubProjectWorkInstruction one in WorkInstructions) {
                // All existing work instructions of the sub-project are deleted before any new
                // ones are added, so each call rebuilds the full set rather than appending to it.
                ProjectControllerContext.Current.SubProjectSolutionController.DeleteWorkInstr(one.Key);
            }

            // Reused for each added instruction, so it holds only the most recent one.
            ProjSubProjectWorkInstruction work = null;

            // 添加新作业指导书【测评内容】
            IList<ProjSubProjectSelectObject> SelectObject1 = ProjectControllerContext.Current.SubProjectSolutionController.GetSelectObjectByObjectType(SubProjectKey, 1);
            // 测评内容作业指导书
            foreach (ProjSubProjectSelectObject select in SelectObject1)
            {
                // AddWorkInstru returns the new row, and the helper reads its key, tier and object
                // name.
                work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, select.TierKey, tradeKey, select);
                CreateTechWorkInstructionFile(work,tradeKey);
            }

            // 添加新作业指导书【测评对象】
            IList<ProjSubProjectSelectObject> SelectObject2 = ProjectControllerContext.Current.SubProjectSolutionController.GetSelectObjectByObjectType(SubProjectKey, 2);
            // 测评对象作业指导书
            foreach (ProjSubProjectSelectObject select in SelectObject2) {
                work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, select.TierKey,tradeKey, select);
                CreateTechWorkInstructionFile(work,tradeKey);
            }

            // 添加新作业指导书【测评工具】
            IList<ProjSubProjectSelectObject> SelectObject3 = ProjectControllerContext.Current.SubProjectSolutionController.GetSelectObjectByObjectType(SubProjectKey, 3);
            // 测评工具作业指导书
            foreach (ProjSubProjectSelectObject select in SelectObject3) {
                work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, select.TierKey,tradeKey, select);
                CreateTechWorkInstructionFile(work,tradeKey);
            }

             // 添加新作业指导书【测评过程】
            IList<ProjSubProjectSelectObject> SelectObject4 = ProjectControllerContext.Current.SubProjectSolutionController.GetSelectObjectByObjectType(SubProjectKey, 4);
            // 测评过程作业指导书
            foreach (ProjSubProjectSelectObject select in SelectObject4) {
                // Each object of type 4 produces two instructions: one under the object's own tier
                // and one under tier key 7.
                work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, select.TierKey, tradeKey,select);
                CreateTechWorkInstructionFile(work,tradeKey);
                // 添加远程测试作业指导书
                work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, 7, tradeKey, select);
                CreateTechWorkInstructionFile(work, tradeKey);
            }

            // 决定管理要素的等级
            int tempSafeLevel = 0;
            // The -1 argument is passed to GetSurtable as it is, and the rows it returns are
            // scanned for the highest converted BusiSafeLevel.
            IList<ProjSTInfoSystemSafeManageSituation> infoSystem = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(SubProjectKey, -1);
            foreach (ProjSTInfoSystemSafeManageSituation one in infoSystem) {
                int temp = ProjectControllerContext.Current.SubProjectSolutionController.ConvertStringToInt(one.BusiSafeLevel);
                // Keeps the maximum: if the conversions yield 2 and 3, tempSafeLevel ends at 3.
                if (temp > tempSafeLevel) {
                    tempSafeLevel = temp;
                }
            }
            
            // 添加管理要素作业指导书【环境作业指导书】
            work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, 8,tradeKey, tempSafeLevel);
            // The five management instructions use the fixed tier keys 8 to 12 and the overload
            // that takes the safe level instead of a selected object, and each is followed at once
            // by its file build.
            CreateManageWorkInstructionFile(work,tradeKey);

            // 添加管理要素作业指导书【管理作业指导书】
            work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, 9,tradeKey, tempSafeLevel);
            CreateManageWorkInstructionFile(work, tradeKey);

            // 添加管理要素作业指导书【实施作业指导书】
            work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, 10,tradeKey, tempSafeLevel);
            CreateManageWorkInstructionFile(work, tradeKey);

            // 添加管理要素作业指导书【运维作业指导书】
            work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, 11,tradeKey, tempSafeLevel);
            CreateManageWorkInstructionFile(work, tradeKey);

            // 添加管理要素作业指导书【服务作业指导书】
            work = ProjectControllerContext.Current.SubProjectSolutionController.AddWorkInstru(SubProjectKey, 12,tradeKey, tempSafeLevel);
            CreateManageWorkInstructionFile(work, tradeKey);
            // The result is always true when the method completes; it does not reflect the return
            // values of the calls above.
            return true;
        }

        /// <summary>
        /// 根据子项目主键删除作业指导书集合
        /// </summary>
        /// <param name="WorkInstrKeys"></param>
        /// <returns></returns>
        [WebMethod(EnableSession=true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool DeleteWorkInstru(string WorkInstrKeys) {
           // The key string is passed unchanged to DeleteWorkInstrs, and its result is returned.
           return ProjectControllerContext.Current.SubProjectSolutionController.DeleteWorkInstrs(WorkInstrKeys);
        }
    }
}
