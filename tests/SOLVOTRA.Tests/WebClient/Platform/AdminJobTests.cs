/*
 * Exercises the platform administration services against the test site, as admin. Each test logs
 * in, creates its own records with a name prefix unique to that test (J4 to J10), and finds their
 * keys again through AjaxValidate. It then checks reads, ordering and the rules that tie roles,
 * users, menus and shortcuts together, and deletes or clears what it made. An AjaxValidate result
 * of -1 means no row matched, and the tests also use it to confirm a deletion.
 */
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.WebClient.Services.Platform;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient.Platform
{
    /// <summary>
    /// Platform administration jobs (portlets, system menus, role menu rights and shortcuts, user shortcuts,
    /// roles and their users, user accounts, user groups) through the services their pages call, logged in as admin.
    /// </summary>
    public class AdminJobTests
    {
        public AdminJobTests()
        {
            // xUnit builds a new instance for each test, so TestSite.Init runs before every test
            // method.
            TestSite.Init();
        }

        [Fact]
        public void Portlets_AddUpdateDelete_AndTheRolesThatSeeThem()
        {
            // The tests treat a LogIn result of 0 as a successful login, which the service calls
            // below rely on.
            Assert.Equal(0, LogIn());
            PortletsService portlets = new PortletsService();
            // The fifth argument is read back as the Iniframe flag: 1 gives true here, and the
            // update below passes 0, which gives false.
            Assert.True(portlets.AddPortlets("J4 门户甲", 1, "Views/Platform/Welcome.aspx", "200", 1, "甲"));
            Assert.True(portlets.AddPortlets("J4 门户乙", 2, "Views/Platform/BlankTab.aspx", "", 0, ""));
            // Keys are found by title, and the two inserts made one after the other are expected
            // to get consecutive keys, so b equals a + 1.
            int a = portlets.AjaxValidate("Title", "J4 门户甲"), b = portlets.AjaxValidate("Title", "J4 门户乙");
            Assert.NotEqual(-1, a);
            Assert.Equal(b, a + 1);
            Assert.Equal(-1, portlets.AjaxValidate("Title", "J4 none"));
            Assert.Equal(true, Obj(portlets.GetPortletsByKey(a))["Iniframe"]);

            Assert.True(portlets.UpdatePortlets(a, "J4 门户丙", 1, "Views/Platform/Welcome.aspx", "300", 0, "丙"));
            Assert.Equal(a, portlets.AjaxValidate("Title", "J4 门户丙"));
            Assert.Equal(false, Obj(portlets.GetPortletsByKey(a))["Iniframe"]);
            // The page size of 1000 lets the second portlet show up even when the table already
            // holds other rows.
            Assert.Contains(Rows(portlets.GetPagingData(0, 1000, "Key asc")), p => (int)p["Key"] == b);

            // Roles go in as a comma-separated key string and come back in the same form; an empty
            // string leaves the portlet with no roles.
            Assert.True(portlets.SetPortletsRoles(a, "1"));
            Assert.Equal("1", portlets.GetPortletsRoles(a));
            Assert.True(portlets.SetPortletsRoles(a, ""));
            Assert.Equal("", portlets.GetPortletsRoles(a));

            // DeletePortlets takes a comma-separated key list, so one call removes both portlets.
            Assert.True(portlets.DeletePortlets(a + "," + b));
            Assert.Equal(-1, portlets.AjaxValidate("Title", "J4 门户丙"));
        }

        [Fact]
        public void Menus_AddUnderAParent_MoveUpdateAndDelete()
        {
            Assert.Equal(0, LogIn());
            MenuService menus = new MenuService();
            // Both menus go under parent 11 and get Level 1; the second gets the Sort value after
            // the first, so a first Sort of 5 gives the second 6.
            Assert.True(menus.AddMenu("J5 一", "J5One", "Views/Platform/Welcome.aspx", 1, 11, 0, ""));
            Assert.True(menus.AddMenu("J5 二", "J5Two", "Views/Platform/BlankTab.aspx", 1, 11, 0, ""));
            int one = menus.AjaxValidate("Code", "J5One"), two = menus.AjaxValidate("Code", "J5Two");
            var first = Obj(menus.GetMenuByKey(one));
            Assert.Equal(1, first["Level"]);
            Assert.Equal(11, first["ParentKey"]);
            int sort = (int)first["Sort"];
            Assert.Equal(sort + 1, Obj(menus.GetMenuByKey(two))["Sort"]);

            // Moving two to the top of one swaps their Sort values: two takes one's old value and
            // one moves down by one.
            Assert.True(menus.MoveNode(two, one, "top"));
            Assert.Equal(sort + 1, Obj(menus.GetMenuByKey(one))["Sort"]);
            Assert.Equal(sort, Obj(menus.GetMenuByKey(two))["Sort"]);

            // three is made a child of one so that the re-parenting below can be checked for its
            // effect on a child.
            Assert.True(menus.AddMenu("J5 三", "J5Three", "Views/Platform/BlankTab.aspx", 1, one, 0, ""));
            int three = menus.AjaxValidate("Code", "J5Three");

            // Moved to the root: Level 0, and the old parent's children close the gap.
            Assert.True(menus.UpdateMenu(one, "J5 一改", "J5One", "Views/Platform/Welcome.aspx", 2, 0, 0, "根"));
            var moved = Obj(menus.GetMenuByKey(one));
            Assert.Equal(0, moved["Level"]);
            Assert.Equal(0, moved["ParentKey"]);
            Assert.Equal("J5 一改", moved["Name"]);
            // Its child moves up with it; a menu cannot go under its own child.
            Assert.Equal(1, Obj(menus.GetMenuByKey(three))["Level"]);
            Assert.False(menus.UpdateMenu(one, "J5 一改", "J5One", "Views/Platform/Welcome.aspx", 2, three, 0, "根"));

            Assert.True(menus.DeleteMenu(three));
            Assert.True(menus.DeleteMenu(one));
            Assert.True(menus.DeleteMenu(two));
            // The result is wrapped as the value of key m so that a missing menu can be read and
            // checked as a null value.
            Assert.Null(Obj("{\"m\":" + menus.GetMenuByKey(two) + "}")["m"]);
        }

        [Fact]
        public void RoleMenus_AndShortcuts_DroppingAMenuDropsItsShortcuts()
        {
            Assert.Equal(0, LogIn());
            Assert.True(new RoleService().AddRole("J6 角色", "J6", "J6", ""));
            int role = new RoleService().AjaxValidate("Name", "J6 角色");
            UserService users = new UserService();
            // The fifth argument is the role key, which puts this user under the role, so the
            // role's menu changes reach the user's shortcuts.
            Assert.True(users.AddUser("J6U", "j6user", "J6 用户", 0, role, 0, 1, 0));
            int user = users.AjaxValidate("LoginCode", "j6user");
            MenuService menus = new MenuService();

            // Menu keys are passed as a comma-separated string and read back exactly as given.
            Assert.True(menus.SetMenuKeyByRoleKey(role, "11,1101,1102"));
            Assert.Equal("11,1101,1102", menus.GetMenuKeyByRoleKey(role));
            // At this point the role's and the user's shortcuts point only at menus that the role
            // holds.
            Assert.True(menus.SetShortcutRoleMenuByRoleKey(role, "1102,1101"));
            Assert.True(menus.SetShortcutUserMenuByUserKey(user, "1102"));

            // 1102 leaves the role: it leaves the role's and its users' shortcuts too.
            Assert.True(menus.SetMenuKeyByRoleKey(role, "11,1101"));
            // Only 1101 is left among the role's shortcuts, and the user's shortcut list reports a
            // total of 0.
            Assert.Equal(1101, Rows(menus.GetShortcutRoleMenuByRoleKey(role)).Single()["MenuKey"]);
            Assert.Equal(0, Obj(menus.GetShortcutUserMenuByUserKey(user))["total"]);

            // Cleanup deletes the user before the role, since a role that still has users is not
            // deleted, as the roles test shows.
            Assert.True(menus.SetMenuKeyByRoleKey(role, ""));
            Assert.True(users.DeleteUser(user.ToString()));
            Assert.True(new RoleService().DeleteRole(role));
        }

        [Fact]
        public void UserShortcuts_KeepTheGivenOrder()
        {
            Assert.Equal(0, LogIn());
            MenuService menus = new MenuService();
            // Shortcuts are saved for user key 1, the admin account, in the order given; Sort
            // keeps that order, so 1103 comes before 1101 even though its key is larger.
            Assert.True(menus.SetShortcutUserMenuByUserKey(1, "1103,1101"));
            var rows = Rows(menus.GetShortcutUserMenuByUserKey(1));
            Assert.Equal(new[] { 1103, 1101 }, rows.OrderBy(r => (int)r["Sort"]).Select(r => (int)r["MenuKey"]));
            // Clearing the shortcuts again leaves admin with no user shortcuts for the other
            // tests.
            Assert.True(menus.SetShortcutUserMenuByUserKey(1, ""));
            Assert.Equal(0, Obj(menus.GetShortcutUserMenuByUserKey(1))["total"]);
        }

        [Fact]
        public void Roles_AndTheirUsers_ARoleWithUsersIsKept()
        {
            Assert.Equal(0, LogIn());
            RoleService roles = new RoleService();
            UserService users = new UserService();
            Assert.True(roles.AddRole("J8 角色甲", "甲", "J8A", ""));
            Assert.True(roles.AddRole("J8 角色乙", "乙", "J8B", ""));
            int a = roles.AjaxValidate("Name", "J8 角色甲"), b = roles.AjaxValidate("Name", "J8 角色乙");
            Assert.True(roles.UpdateRole(a, "J8 角色甲", "甲甲", "J8A", "说明"));
            Assert.Equal("甲甲", Obj(roles.GetRoleByKey(a))["ShortName"]);
            // The name filter "J8 角色" limits the grid to the two new roles, and sorting by Sort
            // shows them in the order they were created.
            Assert.Equal(new[] { a, b }, Rows(roles.LoadGridData(0, 10, "Sort asc", "J8 角色")).Select(r => (int)r["Key"]));
            // MoveNode(a, b) swaps the order of the two roles in the Sort-ordered grid.
            Assert.True(roles.MoveNode(a, b));
            Assert.Equal(new[] { b, a }, Rows(roles.LoadGridData(0, 10, "Sort asc", "J8 角色")).Select(r => (int)r["Key"]));

            Assert.True(users.AddUser("J8U", "j8user", "J8 用户", 0, a, 0, 1, 0));
            int user = users.AjaxValidate("LoginCode", "j8user");
            Assert.Equal(new[] { user }, Rows(users.LoadGridDataOfRole(0, 10, "Key asc", "", a)).Select(u => (int)u["Key"]));
            Assert.Empty(Rows(users.LoadGridDataOfRole(0, 10, "Key asc", "", b)));

            // While a user still belongs to role a, DeleteRole returns false and the role can
            // still be found by name.
            Assert.False(roles.DeleteRole(a));
            Assert.NotEqual(-1, roles.AjaxValidate("Name", "J8 角色甲"));
            Assert.True(users.DeleteUser(user.ToString()));
            Assert.True(roles.DeleteRole(a));
            Assert.True(roles.DeleteRole(b));
        }

        [Fact]
        public void NewUser_LogsInWithTheLoginCode_UntilTheResetPasswordIsChanged()
        {
            Assert.Equal(0, LogIn());
            UserService users = new UserService();
            Assert.True(users.AddUser("J9U", "j9user", "J9 用户", 0, 1, 0, 1, 0));
            int user = users.AjaxValidate("LoginCode", "j9user");
            Assert.True(users.UpdateUser(user, "J9U", "j9user", "J9 用户改", 0, 1, 0, 1, 0));
            Assert.Equal("J9 用户改", Obj(users.GetUserByKey(user))["Name"]);
            Assert.Contains(Json.Deserialize<List<Dictionary<string, object>>>(users.GetAllUser()), u => (int)u["Key"] == user);

            // The password is set through the controller; the stored value is checked not to
            // contain the plain text.
            Assert.True(PlatformControllerContext.Current.SecurityInfoController.SetUserPassword(user, "changed"));
            Assert.DoesNotContain("changed", new EntityObjectAccessor<ComUserSecInfo>().EntitiesAccessor.Query("UserKey", user).Single().Password);
            // With the password changed, the login code no longer works as the password, and LogIn
            // returns 1.
            Assert.Equal(1, LogIn("j9user", "j9user"));
            Assert.Equal(0, LogIn());
            // ResetUserPassword answers with the string "true", and after the reset the login code
            // works as the password again.
            Assert.Equal("true", new UserService().ResetUserPassword(user));
            Assert.Equal(0, LogIn("j9user", "j9user"));

            // The session is logged in as j9user at this point, so it logs back in as admin before
            // deleting.
            Assert.Equal(0, LogIn());
            Assert.True(users.DeleteUser(user.ToString()));
            Assert.Equal(-1, users.AjaxValidate("LoginCode", "j9user"));
            // Once the user is deleted it cannot log in; any non-zero result is accepted.
            Assert.NotEqual(0, LogIn("j9user", "j9user"));
        }

        [Fact]
        public void UserGroups_CrudAndMove()
        {
            Assert.Equal(0, LogIn());
            UserGroupService groups = new UserGroupService();
            Assert.True(groups.AddUserGroup("J10 组甲", "甲", "J10A", ""));
            Assert.True(groups.AddUserGroup("J10 组乙", "乙", "J10B", ""));
            int a = groups.AjaxValidate("Name", "J10 组甲"), b = groups.AjaxValidate("Name", "J10 组乙");
            Assert.True(groups.UpdateUserGroup(b, "J10 组乙", "乙乙", "J10B", "说明"));
            Assert.Equal("乙乙", Obj(groups.GetUserGroupByKey(b))["ShortName"]);
            // LoadTreeData returns a plain JSON list rather than paged rows, so it is deserialized
            // directly.
            Assert.Contains(Json.Deserialize<List<Dictionary<string, object>>>(groups.LoadTreeData()), g => (int)g["Key"] == a);

            Assert.Equal(new[] { a, b }, Rows(groups.LoadGridData(0, 10, "Sort asc", "J10 组")).Select(g => (int)g["Key"]));
            Assert.True(groups.MoveNode(a, b));
            Assert.Equal(new[] { b, a }, Rows(groups.LoadGridData(0, 10, "Sort asc", "J10 组")).Select(g => (int)g["Key"]));

            Assert.True(groups.DeleteUserGroup(a));
            Assert.True(groups.DeleteUserGroup(b));
            // After both deletes the name filter matches no group.
            Assert.Empty(Rows(groups.LoadGridData(0, 10, "Sort asc", "J10 组")));
        }
    }
}
