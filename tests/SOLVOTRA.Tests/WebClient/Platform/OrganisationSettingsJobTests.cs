/*
 * Drives the organisation settings services the way their pages would. Each test adds rows tagged
 * with its own prefix (T12, T13 and so on), checks them through the services' list, lookup and
 * validation calls, and then deletes them. The constructor runs before every test: it initialises
 * the shared test site and expects the parameterless LogIn to return 0, so every service call
 * below acts in that session. Services answer with serialised text, which Obj, Rows and List from
 * ServiceSession turn into dictionaries. Row then picks out the single row whose field equals a
 * given value.
 */
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.WebClient.Services.Platform;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient.Platform
{
    /// <summary>
    /// Organisation settings jobs (company, partitions, departments, positions, data dictionary, logon configuration,
    /// bugs, link-men) through the services their pages call, logged in as the seeded administrator.
    /// </summary>
    public class OrganisationSettingsJobTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this initialisation and login repeat
        /// before every test method.
        /// </summary>
        public OrganisationSettingsJobTests()
        {
            TestSite.Init();
            // An accepted login returns 0; the service objects created in the tests read the
            // session this call sets up.
            Assert.Equal(0, LogIn());
        }

        /// <summary>
        /// Single makes the test fail if no row or more than one row matches. object.Equals
        /// compares the boxed values, so an int key matches only a field that also holds an int,
        /// not a long or a string of the same number.
        /// </summary>
        static Dictionary<string, object> Row(List<Dictionary<string, object>> rows, string field, object value) => rows.Single(r => Equals(r[field], value));

        [Fact]
        public void Company_FirstSaveAddsTheOneRecord_LaterSavesUpdateIt()
        {
            // The company table is emptied through the controller first, so the first
            // UpdateCompany below starts with no record, whatever earlier tests left behind.
            var company = PlatformControllerContext.Current.CompanyController;
            foreach (var row in company.CompanyDal.EntitiesAccessor.QueryAll()) company.CompanyDal.EntitiesAccessor.DeleteEntity(row.PrimaryKey);
            CompanyService s = new CompanyService();
            // With no record, GetCompany answers the literal text "null".
            Assert.Equal("null", s.GetCompany());

            Assert.True(s.UpdateCompany("C01", "ORG1", "甲公司", "甲", "A Co", "注册地", "100000", "办公地", "100001", "a@b.cn", "010-1",
                "BL1", "2030-01-31", "TAX1", 1, 120, 30, 1000.5m, 300m, 45.5m, ""));
            // This call uses the same code C01 with a new name, employee count and validity date.
            // The Single check below shows it updated the one record instead of adding a second.
            Assert.True(s.UpdateCompany("C01", "ORG1", "乙公司", "乙", "B Co", "注册地", "100000", "办公地", "100001", "a@b.cn", "010-1",
                "BL1", "2031-01-31", "TAX1", 1, 125, 30, 1000.5m, 300m, 45.5m, ""));
            Dictionary<string, object> saved = Obj(s.GetCompany());
            Assert.Equal("乙公司", saved["CompName"]);
            Assert.Equal(125, saved["EmpCounts"]);
            // The validity passed as "2031-01-31" comes back as "2031/01/31 00:00:00", so it is
            // stored and returned as a date, not as the text given.
            Assert.Equal("2031/01/31 00:00:00", saved["BusiCretifValidity"]);
            Assert.Single(company.CompanyDal.EntitiesAccessor.QueryAll());

            // The legal representative is saved by its own call and read back through GetLegalRep.
            Assert.True(s.UpdateLegalRep("张三", "董事长", "董事会", 1, "110101", "010-2", "139", "z@b.cn", "北京", ""));
            Assert.Equal("董事长", Obj(s.GetLegalRep())["Post"]);
        }

        [Fact]
        public void Partitions_AddListValidateMoveUpdateDelete()
        {
            PartitionService s = new PartitionService();
            // Both partition names start with "T12 ", the text passed as the last argument of
            // LoadGridData below. The equality check on the codes shows that the list holds just
            // these two.
            Assert.True(s.AddPartition("T12 北京分公司", "京", "T12-BJ", 1, "2020-01-02", "北京", "100000", "010", "bj@x.cn", 0, ""));
            Assert.True(s.AddPartition("T12 上海分公司", "沪", "T12-SH", 1, "2021-03-04", "上海", "200000", "021", "sh@x.cn", 0, ""));
            List<Dictionary<string, object>> rows = Rows(s.LoadGridData(0, 10, "Sort asc", "T12 "));
            Assert.Equal(new[] { "T12-BJ", "T12-SH" }, rows.Select(r => (string)r["Code"]));
            // Under "Sort asc" the partition added first (BJ) is listed first, so the keys are
            // taken by position.
            int bj = (int)rows[0]["Key"], sh = (int)rows[1]["Key"];

            // The forms refuse a Code another partition already has.
            Assert.Equal(sh, s.AjaxValidate("Code", "T12-SH"));
            // AjaxValidate answers the key of the row that holds the value, or -1 when no row
            // does.
            Assert.Equal(-1, s.AjaxValidate("Code", "T12-GZ"));

            // MoveNode(bj, sh) reverses their order: afterwards SH lists before BJ under the same
            // sort.
            Assert.True(s.MoveNode(bj, sh));
            Assert.Equal(new[] { "T12-SH", "T12-BJ" }, Rows(s.LoadGridData(0, 10, "Sort asc", "T12 ")).Select(r => (string)r["Code"]));

            // The update passes every field again; only the changed address is read back.
            Assert.True(s.UpdatePartition(bj, "T12 北京分公司", "京", "T12-BJ", 2, "2020-01-02", "北京海淀", "100000", "010", "bj@x.cn", 0, ""));
            Assert.Equal("北京海淀", Obj(s.GetPartitionByKey(bj))["Address"]);
            Assert.True(s.DeletePartition(bj));
            // Once both are deleted, the T12 filter lists nothing.
            Assert.True(s.DeletePartition(sh));
            Assert.Empty(Rows(s.LoadGridData(0, 10, "Sort asc", "T12 ")));
        }

        [Fact]
        public void Partitions_PagingRefusesAnOrderByThatIsNotAColumn()
        {
            // The third argument is the order-by text. A column name followed by a second
            // statement must make LoadGridData throw ArgumentException instead of returning rows.
            Assert.Throws<System.ArgumentException>(() => new PartitionService().LoadGridData(0, 10, "Sort; DELETE FROM Org_Partition", ""));
        }

        [Fact]
        public void Departments_TreeOfAPartition_MoveNodeAndFunctionRange()
        {
            // Departments belong to a partition, so one is created first; AjaxValidate on its code
            // then gives its key.
            Assert.True(new PartitionService().AddPartition("T13 分区", "", "T13-P", 1, "2020-01-01", "", "", "", "", 0, ""));
            int p = new PartitionService().AjaxValidate("Code", "T13-P");
            DepartmentService s = new DepartmentService();
            // The fourth argument is the parent department (0 for the top level) and the fifth is
            // the partition key.
            Assert.True(s.AddDepartment("T13 研发部", "研", "T13-RD", 0, p, 0, 0, ""));
            int rd = s.AjaxValidate("Code", "T13-RD");
            Assert.True(s.AddDepartment("T13 测试组", "测", "T13-QA", rd, p, 0, 0, ""));
            Assert.True(s.AddDepartment("T13 市场部", "市", "T13-MK", 0, p, 0, 0, ""));
            int qa = s.AjaxValidate("Code", "T13-QA"), mk = s.AjaxValidate("Code", "T13-MK");

            // LoadTreeDataOfPartition answers a plain list, not a paged grid, so List is used. QA
            // has RD as its ParentKey and sits at Level 1.
            Dictionary<string, object> child = Row(List(s.LoadTreeDataOfPartition(p)), "Key", qa);
            Assert.Equal(rd, child["ParentKey"]);
            Assert.Equal(1, child["Level"]);
            // All three departments match the T13 filter in the paged grid, whatever their level.
            Assert.Equal(3, Rows(s.LoadGridData(0, 10, "Key asc", "T13 ")).Count);

            // "bottom" beside its parent lifts the child to the top level; "append" puts it under another department.
            Assert.True(s.MoveNode(rd, qa, "bottom"));
            // Each department is read again after a move, because both ParentKey and Level are
            // rewritten: Level 0 at the top and 1 under a top-level department.
            child = Obj(s.GetDepartmentByKey(qa));
            Assert.Equal(0, child["ParentKey"]);
            Assert.Equal(0, child["Level"]);
            Assert.True(s.MoveNode(mk, qa, "append"));
            child = Obj(s.GetDepartmentByKey(qa));
            Assert.Equal(mk, child["ParentKey"]);
            Assert.Equal(1, child["Level"]);
            // A department's children move with it; none can go under itself or its own child.
            Assert.False(s.UpdateDepartment(mk, "T13 市场部", "市", "T13-MK", qa, p, 0, 0, ""));
            // Moving MK under RD carries QA along with it, so QA's Level becomes 2 (RD 0, MK 1, QA
            // 2).
            Assert.True(s.UpdateDepartment(mk, "T13 市场部", "市", "T13-MK", rd, p, 0, 0, ""));
            Assert.Equal(2, Obj(s.GetDepartmentByKey(qa))["Level"]);

            // The function range is a comma-joined list of department keys. It is returned as the
            // same text, and an empty string clears it.
            Assert.True(s.SetFunctionRange(rd, mk + "," + qa));
            Assert.Equal(mk + "," + qa, s.GetFunctionRange(rd));
            Assert.True(s.SetFunctionRange(rd, ""));
            Assert.Equal("", s.GetFunctionRange(rd));

            // A parent of 0 puts QA back at Level 0, and the rename in the same call is kept.
            Assert.True(s.UpdateDepartment(qa, "T13 测试部", "测", "T13-QA", 0, p, 0, 0, ""));
            Assert.Equal(0, Obj(s.GetDepartmentByKey(qa))["Level"]);
            // The order QA, MK, RD deletes MK before its parent RD; the partition's tree is then
            // empty.
            foreach (int key in new[] { qa, mk, rd }) Assert.True(s.DeleteDepartment(key));
            Assert.Empty(List(s.LoadTreeDataOfPartition(p)));
            Assert.True(new PartitionService().DeletePartition(p));
        }

        [Fact]
        public void Positions_AddListValidateMoveUpdateDelete()
        {
            PositionService s = new PositionService();
            Assert.True(s.AddPosition("T14 工程师", "工", "T14-ENG", ""));
            Assert.True(s.AddPosition("T14 经理", "经", "T14-MGR", ""));
            // Both keys come from AjaxValidate on Code; a code that no position has gives -1.
            int eng = s.AjaxValidate("Code", "T14-ENG"), mgr = s.AjaxValidate("Code", "T14-MGR");
            Assert.Equal(-1, s.AjaxValidate("Code", "T14-CEO"));

            // As with partitions, MoveNode(eng, mgr) puts MGR ahead of ENG in the Sort order.
            Assert.True(s.MoveNode(eng, mgr));
            Assert.Equal(new[] { mgr, eng }, Rows(s.LoadGridData(0, 10, "Sort asc", "T14 ")).Select(r => (int)r["Key"]));
            Assert.True(s.UpdatePosition(eng, "T14 高级工程师", "工", "T14-ENG", "技术"));
            // The new name also shows in LoadTreeData, which takes no paging arguments; Row finds
            // ENG there by its key.
            Assert.Equal("T14 高级工程师", Row(List(s.LoadTreeData()), "Key", eng)["Name"]);
            Assert.True(s.DeletePosition(eng));
            Assert.True(s.DeletePosition(mgr));
            Assert.Empty(Rows(s.LoadGridData(0, 10, "Sort asc", "T14 ")));
        }

        [Fact]
        public void DataDictionary_MasterWithDetails_CannotBeDeletedUntilTheyAreGone()
        {
            DataDictionaryService s = new DataDictionaryService();
            Assert.True(s.AddMasterData("T19 性别", "T19Sex", "", ""));
            // Masters are looked up by code with AjaxValidateMaster, and details with
            // AjaxValidateDetail.
            int m = s.AjaxValidateMaster("Code", "T19Sex");
            // The fifth argument ("1", "2") is the detail's value, which
            // GetDataDictionarySingleRecordByValue uses further down.
            Assert.True(s.AddDetailData(m, "男", "T19Male", "", "1", "", "", "", "", "", "", "", "", ""));
            Assert.True(s.AddDetailData(m, "女", "T19Female", "", "2", "", "", "", "", "", "", "", "", ""));
            // LoadDetailGridData takes the master key as text in its last argument.
            List<Dictionary<string, object>> details = Rows(s.LoadDetailGridData(0, 10, "Sort asc", "", m.ToString()));
            Assert.Equal(new[] { "T19Male", "T19Female" }, details.Select(d => (string)d["Code"]));
            int female = s.AjaxValidateDetail("Code", "T19Female");

            Assert.True(s.UpdateDetailData(female, m, "女性", "T19Female", "", "2", "", "", "", "", "", "", "", "", ""));
            // A lookup by master key and value "2" returns the renamed detail.
            Assert.Equal("女性", Obj(s.GetDataDictionarySingleRecordByValue(m, "2"))["Name"]);
            Assert.False(s.DeleteMasterData(m));
            // DeleteDetailData takes a comma-joined ID list: here the first grid row's ID and the
            // female key, deleted in one call. After that, the master delete succeeds.
            Assert.True(s.DeleteDetailData(details[0]["ID"] + "," + female));
            Assert.True(s.DeleteMasterData(m));
            // Once the master is deleted, its code is free again and the lookup gives -1.
            Assert.Equal(-1, s.AjaxValidateMaster("Code", "T19Sex"));
        }

        [Fact]
        public void DataDictionary_EntriesAddedToASeededDictionary_GetKeysOfTheirOwn()
        {
            DataDictionaryService s = new DataDictionaryService();
            // Master 4 is one of the seeded dictionaries; the details added here carry the values
            // "3" and "4".
            Assert.True(s.AddDetailData(4, "T19 实习", "T19Intern", "", "3", "", "", "", "", "", "", "", "", ""));
            Assert.True(s.AddDetailData(4, "T19 外聘", "T19Hired", "", "4", "", "", "", "", "", "", "", "", ""));
            int intern = s.AjaxValidateDetail("Code", "T19Intern"), hired = s.AjaxValidateDetail("Code", "T19Hired");
            // Each detail has an ID, which AjaxValidateDetail returns, and a separate Key within
            // its dictionary. The two added here get Keys 3 and 4, and
            // GetDataDictionarySingleRecord then finds them by master and Key.
            var keys = new[] { intern, hired }.Select(id => (int)Obj(s.GetDetailDataById(id))["Key"]).ToList();
            Assert.Equal(new[] { 3, 4 }, keys);
            Assert.Equal(new[] { "T19 实习", "T19 外聘" }, keys.Select(k => Obj(s.GetDataDictionarySingleRecord(4, k))["Name"]));
            // Both added details are removed by ID in one call, leaving master 4 as seeded.
            Assert.True(s.DeleteDetailData(intern + "," + hired));
        }

        [Fact]
        public void LogonConfig_AddListUpdateDeleteSeveral()
        {
            LogonConfigService s = new LogonConfigService();
            Assert.True(s.AddLogonConfig("Login", "T20MaxTries", "5", "T20 重试次数", "", ""));
            Assert.True(s.AddLogonConfig("Login", "T20LockMinutes", "30", "T20 锁定分钟", "", ""));
            // Rows are ordered by ID ascending, so the first row is the one added first.
            List<Dictionary<string, object>> rows = Rows(s.LoadGridData(0, 10, "ID asc", "T20 "));
            Assert.Equal(2, rows.Count);
            int tries = (int)rows[0]["ID"], lockMinutes = (int)rows[1]["ID"];

            // The value changes from "5" to "3" and reads back as text.
            Assert.True(s.UpdateLogonConfig(tries, "Login", "T20MaxTries", "3", "T20 重试次数", "", ""));
            Assert.Equal("3", Obj(s.GetLogonConfigByID(tries))["Value"]);
            // DeleteLogonConfig also takes a comma-joined ID list.
            Assert.True(s.DeleteLogonConfig(tries + "," + lockMinutes));
            Assert.Empty(Rows(s.LoadGridData(0, 10, "ID asc", "T20 ")));
        }

        [Fact]
        public void Bugs_AddUpdateDeleteSeveral()
        {
            BugService s = new BugService();
            Assert.True(s.AddBug("T21 保存失败", "点保存无反应", "", 1, 2));
            Assert.True(s.AddBug("T21 页面空白", "", "", 2, 1));
            // This LoadGridData has no filter argument, so a page of up to 1000 rows is read and
            // each bug is found by its title.
            int save = (int)Row(Rows(s.LoadGridData(0, 1000, "Key asc")), "Title", "T21 保存失败")["Key"];
            int blank = (int)Row(Rows(s.LoadGridData(0, 1000, "Key asc")), "Title", "T21 页面空白")["Key"];

            // The last two arguments change from 1, 2 to 1, 3. The reads below show Level as 3 and
            // RepairUser as 1.
            Assert.True(s.UpdateBug(save, "T21 保存失败", "点保存无反应", "已修复", 1, 3));
            Dictionary<string, object> bug = Obj(s.GetBugByKey(save));
            Assert.Equal(3, bug["Level"]);
            Assert.Equal(1, bug["RepairUser"]);
            Assert.True(s.DeleteBug(save + "," + blank));
            // Checking every listed title for the T21 prefix confirms that one delete call removed
            // both bugs.
            Assert.DoesNotContain(Rows(s.LoadGridData(0, 1000, "Key asc")), r => ((string)r["Title"]).StartsWith("T21 "));
        }

        [Fact]
        public void LinkMen_FilterBySex_UpdateDeleteSeveral()
        {
            LinkManService s = new LinkManService();
            Assert.True(s.AddLinkMan("T22-1", "T22 李雷", 1, "010", "139", "l@x.cn", "北京", "100000", "", "", 1));
            Assert.True(s.AddLinkMan("T22-2", "T22 韩梅梅", 2, "021", "138", "h@x.cn", "上海", "200000", "", "", 1));
            // The last argument filters by sex: 1 keeps only the first contact and its total is 1,
            // while -1 below lists both.
            Dictionary<string, object> men = Obj(s.LoadGridDataOfLinkManManage(0, 10, "Key asc", "T22 ", 1));
            Assert.Equal(1, men["total"]);
            List<Dictionary<string, object>> all = Rows(s.LoadGridDataOfLinkManManage(0, 10, "Key asc", "T22 ", -1));
            Assert.Equal(new[] { "T22-1", "T22-2" }, all.Select(r => (string)r["Code"]));
            int lei = (int)all[0]["Key"], han = (int)all[1]["Key"];

            // The phone changes from 139 to 137. The last argument changes too but is not read
            // back.
            Assert.True(s.UpdateLinkMan(lei, "T22-1", "T22 李雷", 1, "010", "137", "l@x.cn", "北京", "100000", "", "", 2));
            Assert.Equal("137", Obj(s.GetLinkManByKey(lei))["Phone"]);
            Assert.True(s.DeleteLinkMan(lei + "," + han));
            // The plain LoadGridData, which has no sex argument, confirms both contacts are gone.
            Assert.Empty(Rows(s.LoadGridData(0, 10, "Key asc", "T22 ")));
        }
    }
}
