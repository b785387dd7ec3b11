/*
 * Runs the project, sub-project, staffing, role, power and closing operations through the
 * web-client services, with each test using its own code prefix (J35 to J47) so that the filtered
 * grid queries see only that test's rows. The constructor resets the test site and logs in before
 * each fact. NewProject and NewSubProject add a record and then read its key back by code. Grid
 * and record results come back as JSON strings, which the Rows, Obj and Json helpers turn into
 * dictionaries, and the tests check both each write's boolean result and the state read back
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.WebClient.Services.Project;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient.Project
{
    /// <summary>
    /// Project jobs (projects, closing them, sub-projects through their stages, staffing,
    /// project roles and powers, finishing a sub-project) through the services their pages call, logged in as admin.
    /// </summary>
    public class ProjectJobTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so every test starts from TestSite.Init and
        /// a fresh login, and it stops at once unless LogIn returns 0.
        /// </summary>
        public ProjectJobTests()
        {
            TestSite.Init();
            Assert.Equal(0, LogIn());
        }

        /// <summary>
        /// ajaxAddValid serves as a key lookup here: it returns the key of the row holding that
        /// code, or -1 once none exists, as the delete check below shows. isApproval defaults to 1,
        /// so projects are approved unless a test passes 0.
        /// </summary>
        static int NewProject(ProjectService projects, string code, int isApproval = 1)
        {
            Assert.True(projects.AddProject(code, code + " 项目", 0, 1, 1, isApproval, "2024-01-01", "2024-12-31", 0, ""));
            return projects.ajaxAddValid("Code", code);
        }

        /// <summary>
        /// The default stage 1 and start date 2024-01-01 matter to the J37 test, which gives its
        /// second sub-project stage 3 and a March start so that the filters can tell the two apart.
        /// </summary>
        static int NewSubProject(SubProjectService subs, string code, int projectKey, int stage = 1, string start = "2024-01-01")
        {
            Assert.True(subs.AddSubProject(code, code + " 子项目", projectKey, 0, start, "2024-06-30", stage, 0, ""));
            return subs.ajaxAddValid("Code", code);
        }

        [Fact]
        public void Projects_AddUpdateDelete_CodeKeptUnique_OnlyEmptyProjectsDeleted()
        {
            ProjectService projects = new ProjectService();
            int a = NewProject(projects, "J35-A"), b = NewProject(projects, "J35-B");
            // The count of 2 holds only because the "J35-" prefix matches this test's two projects
            // and nothing else.
            Assert.Equal(2, Rows(projects.LoadGridDataOfProjectManage(0, 100, "Key", "J35-", -1)).Count);

            // Giving b the code a already holds is refused, while a keeping its own code passes,
            // so the uniqueness check leaves out the row being updated.
            Assert.False(projects.ajaxUpdateValid(b, "Code", "J35-A"));
            Assert.True(projects.ajaxUpdateValid(a, "Code", "J35-A"));
            Assert.True(projects.UpdateProject(a, "J35-A", "J35 改名", 0, 1, 1, 1, "2024-02-01", "2024-11-30", 1, "d"));
            Assert.Equal("J35 改名", Obj(projects.GetProjectByKey(a))["Name"]);
            Assert.True(projects.IsManager(1));
            Assert.False(projects.IsManager(2));

            NewSubProject(new SubProjectService(), "J35-S", a);
            // The sub-project attached to a blocks its deletion, while b has none and is removed,
            // after which its code no longer resolves to a key.
            Assert.False(projects.DeleteProject(a.ToString()));
            Assert.True(projects.DeleteProject(b.ToString()));
            Assert.Equal(-1, projects.ajaxAddValid("Code", "J35-B"));
        }

        [Fact]
        public void ClosingLists_ApprovedProjectsOnly_AndStoresTheClosingNote()
        {
            ProjectService projects = new ProjectService();
            int approved = NewProject(projects, "J36-A"), draft = NewProject(projects, "J36-B", 0);
            List<Dictionary<string, object>> rows = Rows(projects.LoadGridDataOfFinish(0, 100, "Key", "J36-", -1));
            // The draft created with isApproval 0 is left out, so only the approved key appears in
            // the closing list.
            Assert.Equal(new[] { approved }, rows.Select(r => (int)r["Key"]));

            Assert.True(projects.FinishProject(approved, 2, "已收尾"));
            Dictionary<string, object> closed = Obj(projects.GetProjectByKey(approved));
            Assert.Equal(2, closed["ProgressKey"]);
            Assert.Equal("已收尾", closed["ClosedDetail"]);
            // The last argument 2 filters on the ProgressKey that FinishProject just set, leaving
            // the one closed project.
            Assert.Single(Rows(projects.LoadGridDataOfFinish(0, 100, "Key", "J36-", 2)));
        }

        [Fact]
        public void SubProjects_ListedByProjectStageAndDate_AndKeptUnique()
        {
            SubProjectService subs = new SubProjectService();
            int project = NewProject(new ProjectService(), "J37-P");
            int a = NewSubProject(subs, "J37-A", project), b = NewSubProject(subs, "J37-B", project, 3, "2024-03-01");

            Assert.Equal(new[] { a, b }, Rows(subs.LoadGridDataOfSubProjManageByKey(0, 10, "Key", project)).Select(r => (int)r["Key"]));
            // Stage 3 together with the parent code "J37-P" narrows the list to b alone.
            Assert.Equal(new[] { b }, Rows(subs.LoadGridDataOfSubProjectManage(0, 10, "Key", "J37-", 3, -1, "J37-P")).Select(r => (int)r["Key"]));
            // Empty dates leave the date filters off (they used to fail to parse).
            Assert.Equal(2, Rows(subs.LoadGridDataOfProjectManage(0, 10, "Key", "J37-", -1, -1, "", "")).Count);
            // A start date of 2024-03-01 drops a, which starts on 2024-01-01, and keeps b.
            Assert.Equal(new[] { b }, Rows(subs.LoadGridDataOfProjectManage(0, 10, "Key", "J37-", -1, -1, "2024-03-01", "")).Select(r => (int)r["Key"]));

            Assert.False(subs.ajaxUpdateValid(a, "Code", "J37-B"));
            Assert.True(subs.UpdateSubProject(a, "J37-A", "J37 改名", project, 1, "2024-01-01", "2024-06-30", 2, 1, "r"));
            Assert.Equal(2, Obj(subs.GetSubProjectByKey(a))["StageType"]);
            Assert.True(subs.DeleteSubProject(b.ToString()));
            Assert.Single(Rows(subs.LoadGridDataOfSubProjManageByKey(0, 10, "Key", project)));
        }

        [Fact]
        public void Staffing_RolesReplaced_PeopleSetPerRole_AndReadPerSubProject()
        {
            SubProjectService subs = new SubProjectService();
            int project = NewProject(new ProjectService(), "J38-P");
            int a = NewSubProject(subs, "J38-A", project), b = NewSubProject(subs, "J38-B", project);
            Assert.True(subs.SetSubProjRoles(a, "1,2"));
            Assert.True(subs.SetSubProjRoles(b, "1"));
            Assert.Equal("1,2", subs.GetSubProjRoles(a));

            // SetSubProjRoleEmp takes the key of the mapping row linking sub-project a to role 1,
            // not the role key itself, so that key is looked up from a's team first.
            var team = Json.Deserialize<List<Dictionary<string, object>>>(new SubProjectRoleMappingService().GetAllSubProjectRoleMappingBySubProjKey(a));
            int role1 = (int)team.Single(m => (int)m["RoleKey"] == 1)["Key"];
            Assert.True(subs.SetSubProjRoleEmp(role1, "1,2"));
            Assert.Equal("1,2", subs.GetSubProjRoleEmp(role1));
            var people = Json.Deserialize<List<Dictionary<string, object>>>(subs.GetSubProjRoleEmpBySubProjKey(1, a));
            Assert.Equal(new[] { 1, 2 }, people.Select(p => (int)p["SpRSPEMKey"]));
            // b also has role 1 but no people set on its own mapping, so a's staffing does not
            // leak into b's list.
            Assert.Empty(Json.Deserialize<List<object>>(subs.GetSubProjRoleEmpBySubProjKey(1, b)));

            // Setting roles again replaces the earlier list rather than adding to it: a goes from
            // "1,2" to "2".
            Assert.True(subs.SetSubProjRoles(a, "2"));
            Assert.Equal("2", subs.GetSubProjRoles(a));
        }

        [Fact]
        public void RolesAndPowers_RoleStartsWithItsPower_PowersReplaced_CodesUnique()
        {
            PowerService powers = new PowerService();
            RoleService roles = new RoleService();
            Assert.True(powers.AddPower("J39-view", "查看", ""));
            Assert.True(powers.AddPower("J39-edit", "编辑", ""));
            int view = powers.ajaxAddValid("Code", "J39-view"), edit = powers.ajaxAddValid("Code", "J39-edit");
            Assert.False(powers.ajaxUpdateValid(edit, "Code", "J39-view"));

            // AddRole1 takes a starting power key, so the new role's power list begins as that
            // single key.
            Assert.True(roles.AddRole1("J39-R", "测评师", "", view));
            int role = roles.ajaxAddValid("Code", "J39-R");
            Assert.Equal(view.ToString(), roles.GetRolePowers(role));
            // SetRolePowers replaces the whole list with the given comma-separated keys.
            Assert.True(roles.SetRolePowers(role, view + "," + edit));
            Assert.Equal(view + "," + edit, roles.GetRolePowers(role));
            Assert.True(roles.UpdateRole(role, "J39-R", "测评组长", "r"));
            Assert.True(roles.ajaxUpdateValid(role, "Code", "J39-R"));

            Assert.True(roles.DeleteRole(role.ToString()));
            Assert.Equal(-1, roles.ajaxAddValid("Code", "J39-R"));
            // After the delete, reading the role's powers gives an empty string.
            Assert.Equal("", roles.GetRolePowers(role));
        }

        [Fact]
        public void StageAcceptedOnce_AndProjectReadyWhenEverySubProjectIsFinished()
        {
            SubProjectService subs = new SubProjectService();
            int project = NewProject(new ProjectService(), "J47-P");
            int a = NewSubProject(subs, "J47-A", project, 4), b = NewSubProject(subs, "J47-B", project, 0);

            // Confirming stage 4 moves the sub-project to stage 5, so a second confirmation of
            // stage 4 no longer matches and is refused. Confirming stage 0 on b is refused as
            // well.
            Assert.True(subs.ConfirmStageFinish(a, 4));
            Assert.False(subs.ConfirmStageFinish(a, 4));
            Assert.Equal(5, Obj(subs.GetSubProjectByKey(a))["StageType"]);
            Assert.False(subs.ConfirmStageFinish(b, 0));

            Assert.True(subs.FinishSubProject(a, 2, "完成"));
            // CheckSubProjectState stays false while b is unfinished and turns true only once both
            // sub-projects have been finished.
            Assert.False(subs.CheckSubProjectState(project));
            Assert.True(subs.FinishSubProject(b, 2, ""));
            Assert.True(subs.CheckSubProjectState(project));
            Assert.Equal("完成", Obj(subs.GetSubProjectByKey(a))["ClosedDetail"]);
        }
    }
}
