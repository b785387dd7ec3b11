/*
 * Checks fixed behaviours of the controllers: how ToJson writes times, lists and strings, the
 * sub-project role employee lookup, the Sort numbers given to new portlets and trades. Each test
 * seeds rows through a DAL's EntitiesAccessor, or sets a user key in a FakeWeb session, then calls
 * the controller and checks the result. The constructor runs TestSite.Init before every test,
 * since xUnit builds a new instance for each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.LoreLibs;
using SOLVOTRA.Platform.Controller.Platform;
using SOLVOTRA.Platform.Controller.Project;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Tests.Support;
using Xunit;

namespace SOLVOTRA.Tests.Controller
{
    /// <summary>
    /// The plain slips mended in the controllers (each of these failed before its mend).
    /// </summary>
    public class SlipTests
    {
        public SlipTests()
        {
            TestSite.Init();
        }

        [Fact]
        public void ToJson_WritesTimesOnThe24HourClock()
        {
            // EndsWith checks only the time and the closing quote, so 13:05 must come out as
            // 13:05:00, not 01:05:00, whatever the date part looks like.
            Assert.EndsWith(" 13:05:00\"", ((object)new DateTime(2020, 1, 2, 13, 5, 0)).ToJson());
        }

        [Fact]
        public void ToJson_WritesACollectionElementByElement_AndAStringAsAString()
        {
            ComIcon icon = new ComIcon { Key = 7, Code = "c", Name = "n" };
            // The list's JSON must be the element's own JSON inside "[ " and " ]", and a string
            // must be a quoted string rather than a list of characters.
            Assert.Equal("[ " + icon.ToJson() + " ]", ((object)new List<ComIcon> { icon }).ToJson());
            Assert.Equal("\"abc\"", ((object)"abc").ToJson());
        }

        [Fact]
        public void GetSubProjRoleEmpBySubProjKey_MatchesTheSubProjectKey()
        {
            MappingController mapping = new MappingController();
            ProjSubProjectRoleMapping role = mapping.SubProjectRoleMappingDal.EntitiesAccessor.CreateEntity();
            role.Key = 9501;
            role.SubProjectKey = 9502;
            role.RoleKey = 9503;
            mapping.SubProjectRoleMappingDal.EntitiesAccessor.AddEntity(role);
            ProjSubProjectRoleEmployeeMapping employee = mapping.SubProjectRoleEmployeeMappingDal.EntitiesAccessor.CreateEntity();
            employee.Key = 9504;
            employee.SubProjectRoleMappingKey = 9501;
            employee.EmployeeKey = 9505;
            mapping.SubProjectRoleEmployeeMappingDal.EntitiesAccessor.AddEntity(employee);

            // 9503 is the role's RoleKey and 9502 its SubProjectKey; the one employee row links to
            // the role through key 9501, so exactly one result is expected.
            Assert.Single(mapping.GetSubProjRoleEmpBySubProjKey(9503, 9502));
        }

        [Fact]
        public void AddUserPortlets_CountsSortInTheTargetColumn()
        {
            // The session's user key 9601 is the user whose column is queried below.
            new FakeWeb().Session["userKey"] = 9601;
            WorkSpaceController workspace = new WorkSpaceController();
            Assert.True(workspace.AddUserPortlets(9701, 0));
            Assert.True(workspace.AddUserPortlets(9702, 1));

            // The first portlet goes to column 0 and the second to column 1, so column 1 holds one
            // portlet with Sort 1; the portlet in column 0 must not raise that number.
            Assert.Equal(1, workspace.GetUserPortletsInColumn(9601, 1).Single().Sort);
        }

        [Fact]
        public void AddTrade_SortsAfterTheTrades()
        {
            new FakeWeb().Session["userKey"] = 1;
            NormController norm = new NormController();
            foreach (int key in new[] { 9801, 9802 })
            {
                LibsItem item = norm.LibsItemDal.EntitiesAccessor.CreateEntity();
                item.Key = key;
                item.Name = "item";
                norm.LibsItemDal.EntitiesAccessor.AddEntity(item);
            }
            // Taken after the items are added and before AddTrade, so the new trade must sort
            // exactly one past the highest existing Sort.
            int last = norm.LibsTradeDal.EntitiesAccessor.QueryAll().Max(t => t.Sort);

            Assert.Equal(last + 1, norm.GetTradeByKey(norm.AddTrade("trade")).Sort);
        }
    }
}
