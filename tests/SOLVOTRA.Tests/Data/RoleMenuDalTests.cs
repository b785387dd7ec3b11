using System.Linq;
using SOLVOTRA.Platform.Data.Menus;
using SOLVOTRA.Tests.Support;
using Xunit;

namespace SOLVOTRA.Tests.Data
{
    public class RoleMenuDalTests
    {
        public RoleMenuDalTests()
        {
            TestSite.Init();
        }

        [Fact]
        public void MenuViews_AreTheSeededMenusMappedToTheRole()
        {
            RoleMenuDal dal = new RoleMenuDal();

            Assert.Equal(new[] { 11, 12, 13, 14, 15 }, dal.GetRootMenuViews(1).Select(m => m.Key));
            Assert.Equal("Views/Platform/WorkSpace.aspx", dal.GetMenuViews(1, 11).First().NavigateUrl);
            Assert.Equal(1101, dal.GetMenuView(1, 1101).Key);
            Assert.Empty(dal.GetMenuViews(2));
            Assert.Null(dal.GetMenuView(2, 1101));
        }
    }
}
