/*
 * Runs the evaluation services against fixture rows. Entities with fixed keys in the 93xx range
 * are written with TestSite.Add, survey workbooks are built in memory with NPOI and posted through
 * a fake multipart request, and generated Word documents are downloaded and read back as text. The
 * constructor runs before every test, but the static seeded flag lets it write the shared
 * customer, project and two sub-projects, and import a workbook into each, only once per process.
 * Most tests use sub-project keys of their own, so their rows stay apart from the shared ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.Extractor;
using NPOI.XWPF.UserModel;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.WebClient.Services.Project;
using SOLVOTRA.Platform.WebClient.Services.Project.Office;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;
using static SOLVOTRA.Tests.Support.TestSite;

namespace SOLVOTRA.Tests.WebClient.Project
{
    /// <summary>
    /// Evaluation jobs (survey tables, solution, work instructions and field records, report,
    /// statistics, rectification templates and records, Word templates) through the services their pages call.
    /// Sub-projects 9301 (solution) and 9302 (work instructions) hang from a seeded customer (trade 93) and
    /// project, and get the survey workbook below imported once.
    /// </summary>
    public class EvaluationJobTests
    {
        /// <summary>
        /// Static, so it outlives the per-test instances xUnit creates. It is set before seeding,
        /// so later constructors skip the whole block.
        /// </summary>
        static bool seeded;

        public EvaluationJobTests()
        {
            TestSite.Init();
            // Every test still gets a fresh login, even when seeding is skipped.
            Assert.Equal(0, LogIn());
            if (seeded) return;
            seeded = true;
            Add(new BusiCustomer { Key = 9301, Name = "J41 客户", IndustryType = 93 });
            Add(new BusiPlanProject { Key = 9301, CustomerKey = 9301, Name = "J41 计划项目" });
            Add(new ProjProject { Key = 9301, PlanProjKey = 9301, Name = "J41 项目", Code = "P-9301" });
            Add(new ProjSubProject { Key = 9301, ProjectKey = 9301, Name = "J41 子项目", Code = "S-9301", StartDate = DateTime.Today, StopDate = DateTime.Today });
            Add(new ProjSubProject { Key = 9302, ProjectKey = 9301, Name = "J42 子项目", Code = "S-9302", StartDate = DateTime.Today, StopDate = DateTime.Today });
            Import(9301, Workbook());
            Import(9302, Workbook());
        }

        /// <summary>
        /// Survey data nests its lists as ArrayList; this turns one into row dictionaries. Inside
        /// this class it hides the List imported from ServiceSession.
        /// </summary>
        static List<Dictionary<string, object>> List(object list) => ((ArrayList)list).Cast<Dictionary<string, object>>().ToList();

        /// <summary>
        /// Single makes the test fail unless exactly one row has the value, and the cast expects
        /// the Key to be an int.
        /// </summary>
        static int KeyOf(List<Dictionary<string, object>> rows, string field, string value) => (int)rows.Single(r => (string)r[field] == value)["Key"];

        /// <summary>The survey workbook: a sheet per section, first row the property names, unnamed columns "".</summary>
        static byte[] Workbook(bool unitSheet = true)
        {
            var workbook = new XSSFWorkbook();
            Action<string, Type, Dictionary<string, string>[]> sheet = (name, entity, rows) =>
            {
                // The sheet's columns are the entity's string properties that carry
                // ColumnAttribute, in the order GetProperties returns them; properties of other
                // types get no column.
                var columns = entity.GetProperties().Where(p => p.PropertyType == typeof(string) && p.IsDefined(typeof(ColumnAttribute), true)).Select(p => p.Name).ToList();
                ISheet s = workbook.CreateSheet(name);
                // r runs up to rows.Length inclusive. Row 0 holds the property names and rows 1..n
                // the data, so one data row gives two sheet rows.
                for (int r = 0; r <= rows.Length; r++)
                {
                    IRow row = s.CreateRow(r);
                    for (int c = 0; c < columns.Count; c++)
                        row.CreateCell(c).SetCellValue(r == 0 ? columns[c] : rows[r - 1].TryGetValue(columns[c], out string v) ? v : "");
                }
            };
            // A shortcut for a data row with two named cells.
            Func<string, string, string, string, Dictionary<string, string>> cells = (k1, v1, k2, v2) => new Dictionary<string, string> { { k1, v1 }, { k2, v2 } };
            // With unitSheet false the unit sheet is left out of the workbook entirely.
            if (unitSheet) sheet("单位基本信息", typeof(ProjSTUnitBaseInfo), new[] { cells("UnitFullName", "某市政务局", "UnitMgr", "王五") });
            // Two systems are listed; tests find the portal's key by its SystemName.
            sheet("信息系统安全管理情况", typeof(ProjSTInfoSystemSafeManageSituation), new[] {
                new Dictionary<string, string> { { "SystemName", "门户网站" }, { "BusiSafeLevel", "3" }, { "SystemSafeLevel", "二" } },
                new Dictionary<string, string> { { "SystemName", "OA系统" }, { "BusiSafeLevel", "2" }, { "SystemSafeLevel", "2" } } });
            sheet("信息系统主机房情况", typeof(ProjSTPhysicalEnvironmentSituation), new[] { cells("Name", "主机房", "Location", "3楼") });
            sheet("网络设备情况", typeof(ProjSTNetDevSituation), new[] { cells("NetDevName", "核心交换机", "ImportanceC", "3") });
            // Two servers, Web01 then DB01, an order the tests expect the import to keep.
            sheet("服务器情况", typeof(ProjSTServerDevSituation), new[] { cells("ServerDevName", "Web01", "Type", "X86"), cells("ServerDevName", "DB01", "ImportanceI", "2.46") });
            sheet("制度文档", typeof(ProjSTManageDocumentSituation), new[] { cells("DocumentName", "安全管理制度", "Remark", "") });
            var stream = new MemoryStream();
            // With false, Write closes the stream; MemoryStream.ToArray still returns the bytes
            // after closing.
            workbook.Write(stream, false);
            return stream.ToArray();
        }

        /// <summary>The page's form post: SubProjKey and the workbook.</summary>
        static void Import(int subProjKey, byte[] workbook)
        {
            // The import reads the current request, so the session logs in again with a multipart
            // post carrying the workbook and the SubProjKey form field.
            Assert.Equal(0, LogIn(web: FakeWeb.Multipart("Services/Project/SubProjectSurtableService.asmx", "----j40", "调研表.xlsx", "application/octet-stream", workbook,
                ("SubProjKey", subProjKey))));
            new SubProjectSurtableService().ImportSurveyTableFile();
        }

        static Dictionary<string, object> Survey(int subProjKey) => Obj(new SubProjectSurtableService().GetSurveyTableData(subProjKey));

        [Fact]
        public void SurveyTables_ImportThenSaveSections_SystemsKeepTheirKeys()
        {
            SubProjectSurtableService s = new SubProjectSurtableService();
            // Sub-project 9303 belongs to this test alone; the test writes no sub-project row for
            // it before importing.
            Import(9303, Workbook());
            var data = Survey(9303);
            Assert.Equal("某市政务局", ((Dictionary<string, object>)data["UnitBaseInfo"])["UnitFullName"]);
            Assert.Equal(new[] { "Web01", "DB01" }, List(data["ServerDevSituation"]).Select(r => r["ServerDevName"]));
            // The portal's key is taken before the save, to compare with its key afterwards.
            int portal = KeyOf(List(data["InfoSystemSafeManageSituation"]), "SystemName", "门户网站");

            Assert.True(s.SaveUnitBaseInfo(9303, "某市政务服务局", "", "", "", "", "", "", "", "王五", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""));
            // Net topology is cleared before saving, so only the saved row remains for the Single
            // check below.
            Assert.True(s.DeleteNetTopology(9303));
            Assert.True(s.SaveNetTopology(9303, "政务外网", ""));
            // Systems are saved over the ones there, so their relations hold.
            Assert.True(s.DeleteInfoSystemSafeManageSituation(9303));
            Assert.True(s.SaveInfoSystemSafeManageSituation(9303, "门户网站", "三级", "3", "三", "", "", "", "全市", ""));

            data = Survey(9303);
            Assert.Equal("某市政务服务局", ((Dictionary<string, object>)data["UnitBaseInfo"])["UnitFullName"]);
            Assert.Equal("政务外网", List(data["NetTopology"]).Single()["NetName"]);
            Assert.Equal(portal, KeyOf(List(data["InfoSystemSafeManageSituation"]), "SystemName", "门户网站"));
        }

        [Fact]
        public void SurveyImport_WithoutTheUnitSheet_ReplacesTheSavedUnitInfo()
        {
            Import(9310, Workbook());
            // A second import into the same sub-project, this time without the unit sheet.
            // UnitFullName reads back empty, while the servers are still the two from the
            // workbook, not four.
            Import(9310, Workbook(unitSheet: false));
            var data = Survey(9310);
            Assert.Equal("", ((Dictionary<string, object>)data["UnitBaseInfo"])["UnitFullName"]);
            Assert.Equal(new[] { "Web01", "DB01" }, List(data["ServerDevSituation"]).Select(r => r["ServerDevName"]));
        }

        [Fact]
        public void Solution_RelationsSelectedObjects_BuiltDocumentDownloads()
        {
            SubProjectSolutionService s = new SubProjectSolutionService();
            // The relation tree is JSON with a text and an id for each system; the portal's id is
            // used as its key.
            var systems = Json.Deserialize<List<Dictionary<string, object>>>(s.GetSystemRelationTree(9301));
            int portal = (int)systems.Single(x => (string)x["text"] == "门户网站")["id"];
            // In the relation object list, the server is named Web01(X86).
            int web = KeyOf(Rows(s.GetRelationObject(9301, portal, 3, "")), "ObjectName", "Web01(X86)");
            // Object keys are passed as comma-joined text, here a single key.
            Assert.True(s.SetSystemRelation(9301, portal, 3, web.ToString()));

            // Objects are chosen under a tier below 服务器设备 (5); only objects related to a system are offered.
            LibsControllerContext.Current.NormController.AddTier("J41 主机", 5);
            int tier = LibsControllerContext.Current.NormController.AjaxValidateTier("Name", "J41 主机");
            // Only Web01, the related object, is offered, and here its name takes the form
            // Web01(型号：X86).
            Assert.Equal(new[] { "Web01(型号：X86)" }, Rows(s.GetSelectObject(9301, tier, "")).Select(r => r["ObjectName"]));
            Assert.True(s.SetSelectObject(9301, tier, web.ToString()));

            // CreateSolution builds a Word document, and its DocumentFileKey is downloaded and
            // read with NPOI's Word extractor.
            Assert.True(s.CreateSolution(9301, "FA-01", "等级测评"));
            var solution = Rows(s.LoadSolutionGridData(0, 10, "Key ASC", 9301)).Single();
            string text = new XWPFWordExtractor(new XWPFDocument(new MemoryStream(Download((int)solution["DocumentFileKey"])))).Text;
            Assert.Contains("FA-01", text);
            // The tier name and the object come out tab-separated on one line of the extracted
            // text.
            Assert.Contains("J41 主机\tWeb01", text);
            Assert.True(s.DeleteSolution((int)solution["Key"]));
            // Once the solution is deleted, GetSubProjectSolution answers an empty string.
            Assert.Equal("", s.GetSubProjectSolution(9301));
        }

        [Fact]
        public void WorkInstructions_BuiltFromTheSelection_FieldRecordsSavedAndReported()
        {
            SubProjectSolutionService s = new SubProjectSolutionService();
            SubProjectWorkInstructionService record = new SubProjectWorkInstructionService();
            var norm = LibsControllerContext.Current.NormController;
            // Uses sub-project 9302, so the relation and selection made here stay apart from the
            // solution test's on 9301.
            int portal = KeyOf(List(Survey(9302)["InfoSystemSafeManageSituation"]), "SystemName", "门户网站");
            int web = KeyOf(Rows(s.GetRelationObject(9302, portal, 3, "")), "ObjectName", "Web01(X86)");
            Assert.True(s.SetSystemRelation(9302, portal, 3, web.ToString()));
            norm.AddTier("J42 主机", 5);
            int tier = norm.AjaxValidateTier("Name", "J42 主机");
            Assert.True(s.SetSelectObject(9302, tier, web.ToString()));
            // The customer's trade (93) and the system's levels pick the norm units.
            norm.AddUnit(93, tier, "J42 身份鉴别", "S", 3, "", "检查", "服务器");
            // The unit just added is the only one for trade 93 and this tier, so Single finds it,
            // and the item is added under its key.
            norm.AddItem((int)norm.GetUnitByTradeKeyAndTierKey(93, tier, -1).Single().Key, "J42 口令复杂度", "查看", "已启用");

            Assert.True(s.CreateWorkInstru(9302));
            var instruction = Rows(s.LoadWorkInstruGridData(0, 20, "Key ASC", 9302))[0];
            // The first instruction is for Web01, and its record file downloads as non-empty
            // bytes.
            Assert.Equal(new[] { "服务器设备作业指导书", "Web01(X86)" }, new[] { instruction["Name"], instruction["ObjectName"] });
            Assert.NotEmpty(Download((int)instruction["RecordFileKey"]));

            int key = (int)instruction["Key"];
            // Item rows have keys of the form Item_<id>; Substring(5) drops the five-character
            // prefix to leave the id.
            var item = Rows(record.GetWorkInstrJsonData(key)).Single(r => ((string)r["Key"]).StartsWith("Item_"));
            Assert.Equal("J42 口令复杂度", item["Name"]);
            // Accord 2 and a description with spaces around it. Read back, the description is
            // trimmed and Accord is the text "2".
            Assert.True(record.SaveReportSubProjectItem(int.Parse(((string)item["Key"]).Substring(5)), "口令6位", 2, "  口令长度不足 "));
            Assert.True(record.SetReportStatus(key));
            var saved = Rows(record.GetWorkInstrJsonData(key)).Single(r => r["Key"].Equals(item["Key"]));
            Assert.Equal(new object[] { "口令6位", "2", "口令长度不足" }, new[] { saved["Scene"], saved["Accord"], saved["Description"] });
            // After SetReportStatus, the instruction's Status reads 1 in the grid.
            Assert.Equal(1, Rows(s.LoadWorkInstruGridData(0, 20, "Key ASC", 9302))[0]["Status"]);
        }

        [Fact]
        public void Report_AssetsAndProblemsImported_LinkedToThreats()
        {
            SubProjectReportService s = new SubProjectReportService();
            // Fixture rows for sub-project 9304 are written straight to the tables: a network
            // device, a server related to system 9304 as object type 3, and an instruction with
            // one unit.
            Add(new ProjSTNetDevSituation { Key = 9304, SubProjectKey = 9304, NetDevName = "J43 交换机", ImportanceC = "3", ImportanceI = "2.46", ImportanceA = "" });
            Add(new ProjSTServerDevSituation { Key = 9304, SubProjectKey = 9304, ServerDevName = "J43 服务器", ImportanceC = "4" });
            Add(new ProjInfoSystemRelation { Key = 9304, SubProjectKey = 9304, RelateSystemKey = 9304, ObjectTypeKey = 3, ObjectKey = 9304 });
            Add(new ProjSubProjectWorkInstruction { Key = 9304, SubProjectKey = 9304, TierKey = 5, Name = "J43 指导书", ObjectName = "J43 服务器", ObjectTypeKey = 3, ObjectKey = 9304 });
            Add(new ProjWorkInstrUnit { Key = 9304, InstrKey = 9304, Name = "J43 单元" });
            int item = 9304;
            // Four items: two share a description at accord 2, one is at 3 and one at 1. The
            // problem import below keeps one row per repeated description and leaves out the
            // accord-1 item.
            foreach (var found in new[] { Tuple.Create(2, "J43 口令过短"), Tuple.Create(3, "J43 未审计"), Tuple.Create(2, "J43 口令过短"), Tuple.Create(1, "J43 符合") })
                Add(new ProjWorkInstrItem { Key = item++, UnitKey = 9304, Name = "检查项", Accord = found.Item1, Description = found.Item2 });
            // Knowledge rows under node 31: one master with four detail values through mapping
            // 9304. GetRelationThreaten below finds this threat by the name J43 篡改.
            Add(new LibsLoreNodeFieldMapping { Key = 9304, NodeKey = 31, MappingName = "J43" });
            Add(new LibsLoreMaster { Key = 9304, NodeKey = 31 });
            foreach (string value in new[] { "J43 篡改", "人为", "篡改数据", "3" })
                Add(new LibsLoreDetail { MainKey = 9304, MappingKey = 9304, Value = value });

            // Assets: the sub-project's network devices and the servers related to the system, and one added.
            Assert.True(s.ImportProperty(9304, 9304));
            Assert.True(s.AddProperty(9304, 9304, "J43 数据库", "4", "3.14", ""));
            var assets = Rows(s.LoadPropertyGridData(0, 10, "Key ASC", 9304, 9304));
            // Ordered by Key, the list shows the two imported assets and then the one added by
            // hand.
            Assert.Equal(new[] { "J43 交换机", "J43 服务器", "J43 数据库" }, assets.Select(r => r["Name"]));
            int db = KeyOf(assets, "Name", "J43 数据库");

            // Problems: items not (2) or partly (3) in accord, each description once.
            Assert.True(s.ImportProblem(9304, 9304));
            var problems = Rows(s.LoadProblemGridData(0, 10, "Key ASC", 9304, 9304));
            Assert.Equal(new[] { "J43 口令过短", "J43 未审计" }, problems.Select(r => r["Name"]));
            int problem = (int)problems[0]["Key"];

            // Links the first problem to the added asset; threats then attach to the link row's
            // key.
            Assert.True(s.AddProblemPropertyMapping(problem, db));
            int threat = KeyOf(Rows(s.GetRelationThreaten()), "Name", "J43 篡改");
            int link = (int)Rows(s.LoadProblemPropertyGridData(problem)).Single()["Key"];
            Assert.True(s.AddThreatenMapping(link, threat));
            Assert.Equal("J43 篡改", Rows(s.LoadProblemPropertyGridData(problem)).Single()["Threaten"]);
            // Deleting the asset takes its link to the problem, and the link's threats, with it.
            Assert.True(s.DeleteProperty(db.ToString()));
            Assert.Empty(Rows(s.LoadProblemPropertyGridData(problem)));
            // The threat mappings are checked through the controller, because the deleted link no
            // longer shows in the grid.
            Assert.Empty(ProjectControllerContext.Current.SubProjectReportController.GetThreatenMappings(link));
        }

        [Fact]
        public void Statistics_CountItemsByAccord()
        {
            // Instruction 9305 has six items with accord 1, 1, 2, 3, 4 and 0.
            Add(new ProjSubProjectWorkInstruction { Key = 9305, SubProjectKey = 9305, Name = "J44 指导书" });
            Add(new ProjWorkInstrUnit { Key = 9305, InstrKey = 9305, Name = "J44 单元" });
            int item = 9315;
            foreach (int accord in new[] { 1, 1, 2, 3, 4, 0 })
                Add(new ProjWorkInstrItem { Key = item++, UnitKey = 9305, Name = "检查项", Accord = accord });
            // A second instruction under the same sub-project, with no units.
            Add(new ProjSubProjectWorkInstruction { Key = 9306, SubProjectKey = 9305, Name = "J44 空指导书" });

            var rows = Json.Deserialize<List<Dictionary<string, object>>>(new SubProjectWorkInstructionService().ReportDataStatistics(9305));
            // The first row gives the instruction's _Name and its counts for accord 1 (2 items), 2
            // (1) and 3 (1); the items at 4 and 0 fall in none of these counts.
            Assert.Equal(new object[] { "J44 指导书", 2, 1, 1 }, new[] { rows[0]["_Name"], rows[0]["accord"], rows[0]["notaccord"], rows[0]["partaccord"] });
            // Called with 9306, ReportDataStatistics answers an empty JSON list.
            Assert.Empty(Json.Deserialize<List<object>>(new SubProjectWorkInstructionService().ReportDataStatistics(9306)));
        }

        [Fact]
        public void RectificationTemplates_MainsAndFields_NamesCheckedAndInUseKept()
        {
            SubRectificationService s = new SubRectificationService();
            // ajaxAddValid checks template titles, ajaxAddValid1 main titles and ajaxAddValid2
            // field names, each answering the key or -1.
            Assert.Equal(-1, s.ajaxAddValid("Title", "J45 模板"));
            Assert.True(s.AddSubProjectRectTemplate("J45 模板", "", 1));
            int template = s.ajaxAddValid("Title", "J45 模板");
            Assert.True(s.UpdateSubProjectRectTemplate(template, "J45 模板", "整改", 2));
            Assert.Equal("整改", Obj(s.GetSubProjectRectTemplateByKey(template))["Description"]);

            Assert.True(s.AddSubProjectRectMain(template, "J45 问题", 1, 1, "", 1));
            Assert.True(s.AddSubProjectRectMain(template, "J45 措施", 1, 2, "", 2));
            int main = s.ajaxAddValid1("Title", "J45 问题");
            // Filtering by 2 returns only 措施, the main added with 2 as its fourth argument.
            Assert.Equal(new[] { "J45 措施" }, Rows(s.LoadGridDataOfMainByKey(0, 10, "Sort ASC", "", 2, template)).Select(r => r["Title"]));
            Assert.True(s.UpdateSubProjectRectMain(main, template, "J45 问题", 1, 1, "发现", 1));

            Assert.True(s.AddSubProjectRectField(main, "J45 描述", "", 1));
            Assert.True(s.AddSubProjectRectField(main, "J45 等级", "", 2));
            int field = s.ajaxAddValid2("Name", "J45 等级");
            Assert.True(s.UpdateSubProjectRectField(field, main, "J45 风险等级", "", 2));
            // Both fields are listed in Sort order, with the second under its new name.
            Assert.Equal(new[] { "J45 描述", "J45 风险等级" }, Rows(s.LoadGridDataOfFieldByKey(0, 10, "Sort ASC", "", main)).Select(r => r["Name"]));

            // A template with mains, or a main with fields, is not deleted.
            Assert.False(s.DeleteSubProjectRectTemplate(template.ToString()));
            Assert.False(s.DeleteSubProjectRectMain(main.ToString()));
            Assert.True(s.DeleteSubProjectRectField(field.ToString()));
            // GetAllRectField answers JSON; one field remains after the other is deleted.
            Assert.Single(Json.Deserialize<List<object>>(s.GetAllRectField(main)));
        }

        [Fact]
        public void RectificationRecords_PerSubProject_RowsAfterADeletedOneStay()
        {
            SubRectificationService s = new SubRectificationService();
            // These setup calls are not asserted; the keys are looked up afterwards by title and
            // name.
            s.AddSubProjectRectTemplate("J46 模板", "", 1);
            int template = s.ajaxAddValid("Title", "J46 模板");
            s.AddSubProjectRectMain(template, "J46 问题", 1, 1, "", 1);
            int main = s.ajaxAddValid1("Title", "J46 问题");
            s.AddSubProjectRectField(main, "J46 描述", "", 1);
            int field = s.ajaxAddValid2("Name", "J46 描述");

            // Before any content exists, sub-project 9307 has no template and the answer is -1.
            // Once content is added under this template's field, it answers the template key.
            Assert.Equal(-1, s.GetRectRectiMasterKey(9307));
            // Rows 0, 1 and 2 each get one content value under the one field, and sub-project 9308
            // gets its own row 0.
            for (int row = 0; row < 3; row++) Assert.True(s.AddSubProjectRectContent(9307, field, "第" + row + "行", row));
            Assert.True(s.AddSubProjectRectContent(9308, field, "别的子项目", 0));
            Assert.Equal(template, s.GetRectRectiMasterKey(9307));
            // The key of row 1's record for the field, used for the update below.
            int record = s.GetRectRecordKey(9307, field, 1);
            Assert.True(s.UpdateSubProjectRectContent(record, "改过"));
            // Deleting row 0 empties its cell but keeps rows 1 and 2 in place, which gives "", 改过,
            // 第2行.
            Assert.True(s.DeleteSubProjectRectContent(9307, 0));

            var table = Obj(s.GetSubProjectRecordMultyTableByTemplateKey(main, 9307));
            // Each row's cells are keyed by the field key as text.
            Assert.Equal(new[] { "", "改过", "第2行" }, List(table["rows"]).Select(r => r[field.ToString()]));
            Assert.Equal("别的子项目", List(Obj(s.GetSubProjectRecordMultyTableByTemplateKey(main, 9308))["rows"]).Single()[field.ToString()]);
            // Quotes and backslashes in a record come back as written.
            Assert.True(s.AddSubProjectRectContent(9309, field, "5'6\" \\ <b>", 0));
            Assert.Equal("5'6\" \\ <b>", List(Obj(s.GetSubProjectRecordMultyTableByTemplateKey(main, 9309))["rows"]).Single()[field.ToString()]);
        }

        [Fact]
        public void WordTemplates_SavedAndOpenedThroughTheHandler_ListedAndDeleted()
        {
            byte[] first = { 1, 2, 3 }, second = { 4, 5 };
            // A post with an empty templateKey adds the template and answers 添加成功 as UTF-8 text.
            Assert.Equal("添加成功", Encoding.UTF8.GetString(Handler("", "J48 模版", first)));
            var documents = new DocumentService();
            int key = KeyOf(Rows(documents.LoadGridData(0, 100, "Key ASC")), "Name", "J48 模版");
            // A request with only the key returns the stored bytes unchanged.
            Assert.Equal(first, Handler(key.ToString(), null, null));
            // Posting with a key edits the template, replacing both its name and its file.
            Assert.Equal("编辑成功", Encoding.UTF8.GetString(Handler(key.ToString(), "J48 模版二", second)));
            Assert.Equal(second, Handler(key.ToString(), null, null));
            Assert.True(documents.DeleteTemplates(key.ToString()));
            Assert.DoesNotContain(Rows(documents.LoadGridData(0, 100, "Key ASC")), r => (int)r["Key"] == key);
        }

        /// <summary>The Office control's calls: a form post of the file saves (answering text), a plain request opens.</summary>
        static byte[] Handler(string templateKey, string templateName, byte[] file)
        {
            string page = "Services/Project/Office/_DocumentTemplateHandler.ashx";
            // Without a file the request is plain, with templateKey in the query. With a file it
            // is a multipart post carrying templateKey and templateName.
            FakeWeb web = file == null ? new FakeWeb(page, "templateKey=" + templateKey)
                : FakeWeb.Multipart(page, "----j48", "t.doc", "application/msword", file, ("templateKey", templateKey), ("templateName", templateName));
            // The session's userKey is set to 1 before the handler runs.
            web.Session["userKey"] = 1;
            // In classic ASP.NET, Response.End ends the request with ThreadAbortException.
            // Catching it and calling ResetAbort lets the test go on to read the response bytes.
            try { new _DocumentTemplateHandler().ProcessRequest(web.Context); } catch (ThreadAbortException) { Thread.ResetAbort(); }
            return web.ResponseBytes();
        }
    }
}
