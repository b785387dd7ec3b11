/*
 * Tests login, logout and the main page's menus and favourites through the services the pages
 * call. The login test drives LoginService directly, against a FakeWeb session that holds the
 * captcha. The other tests log in as admin through the shared helper and read the menus and
 * shortcuts of role 1 and user 1. They restore those shortcuts to empty afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.WebClient.Services.Platform;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient
{
    /// <summary>
    /// Logging in and out, and the main page's menus and favourites, through the services the pages call.
    /// </summary>
    public class ShellJobTests
    {
        public ShellJobTests()
        {
            TestSite.Init();
        }

        [Fact]
        public void Login_WithTheSessionCaptcha_ThenLogout()
        {
            FakeWeb web = new FakeWeb("Login.aspx");
            // ShowCaptcha returns the code it places in the FakeWeb session; four characters are
            // expected.
            string code = ShowCaptcha(web);
            Assert.Equal(4, code.Length);
            LoginService login = new LoginService();

            // Login returns 1 for a wrong password with the right captcha, 2 for the right
            // password with a wrong captcha, and 0 on success; a lower-cased captcha passes, so
            // case is ignored.
            Assert.Equal(1, login.Login("admin", "wrong", code));
            Assert.Equal(2, login.Login("admin", "admin123", code + "#"));
            Assert.Equal("Unlogin", login.LoginStatus());

            Assert.Equal(0, login.Login("admin", "admin123", code.ToLowerInvariant()));
            Assert.Equal("Logined", login.LoginStatus());
            Assert.Equal(1, login.CurrentUserKey());

            Assert.True(login.Logout());
            Assert.NotEqual("Logined", login.LoginStatus());
            Assert.Null(login.CurrentUserKey());
        }

        [Fact]
        public void MainMenus_AreTheMenusOfTheAdministratorsRole()
        {
            Assert.Equal(0, LogIn());
            MenuService menus = new MenuService();

            var roots = Json.Deserialize<List<Dictionary<string, object>>>(menus.GetChildrenMenu(0));
            // The root menus are the children of key 0, and platform menu 11 is among them.
            Assert.Contains(roots, m => (int)m["Key"] == 11 && (string)m["Name"] == "平台管理");

            var platform = Json.Deserialize<List<Dictionary<string, object>>>(menus.GetChildrenMenu(11));
            Assert.Equal(1101, (int)platform[0]["Key"]);
            Assert.Equal("Views/Platform/WorkSpace.aspx", platform[0]["NavigateUrl"]);
            Assert.All(platform, m => Assert.Equal(11, (int)m["ParentKey"]));
            // The child menus come back in ascending Sort order.
            Assert.Equal(platform.Select(m => (int)m["Sort"]).OrderBy(s => s), platform.Select(m => (int)m["Sort"]));
        }

        [Fact]
        public void Favourites_AMenuAddedFromTheMenuTree_ShowsOnceBesideTheRolesShortcuts()
        {
            Assert.Equal(0, LogIn());
            MenuService menus = new MenuService();
            Assert.True(menus.SetShortcutRoleMenuByRoleKey(1, "1101,1104"));
            Assert.True(menus.AddToFavoritesByMenuKey(1104));
            // Adding the same favourite twice still leaves a single user shortcut for 1104.
            Assert.True(menus.AddToFavoritesByMenuKey(1104));
            Assert.Equal(new[] { 1104 }, Rows(menus.GetShortcutUserMenuByUserKey(1)).Select(m => (int)m["MenuKey"]));

            // GetShortcutMenu joins the role's and the user's shortcuts; 1104 is in both lists but
            // is shown only once.
            var shown = Rows(menus.GetShortcutMenu()).Select(m => (int)m["Key"]).ToList();
            Assert.Single(shown, k => k == 1104);
            Assert.Contains(1101, shown);

            // A favourite whose menu has since been deleted is left out.
            Assert.True(menus.AddMenu("Fav 临时", "FavTemp", "Views/Platform/Welcome.aspx", 1, 11, 0, ""));
            int temp = menus.AjaxValidate("Code", "FavTemp");
            Assert.True(menus.AddToFavoritesByMenuKey(temp) && menus.DeleteMenu(temp));
            Assert.DoesNotContain(temp, Rows(menus.GetShortcutMenu()).Select(m => (int)m["Key"]));
            // Clears role 1's and user 1's shortcuts for the other tests.
            Assert.True(menus.SetShortcutRoleMenuByRoleKey(1, "") && menus.SetShortcutUserMenuByUserKey(1, ""));
        }
    }
}
