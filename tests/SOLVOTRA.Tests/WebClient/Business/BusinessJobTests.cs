/*
 * Drives the business services the way their pages call them. The constructor logs in as admin,
 * each test adds rows through the Add calls, reads their keys back through the name or code
 * validators, and then checks updates, grid lists and delete rules. Each test puts its own prefix
 * (J23 to J30) on every name, so the filtered lists only see that test's rows in the shared
 * database. Answers arrive as JSON strings and are read with the Obj and Rows helpers from
 * ServiceSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.WebClient.Services.Business;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient.Business
{
    /// <summary>
    /// Business jobs (customers, contacts, information systems, plan projects, plan files, follow-ups,
    /// tenders and bids, contracts) through the services their pages call, logged in as admin.
    /// </summary>
    public class BusinessJobTests
    {
        readonly CustomerService customers = new CustomerService();
        readonly PlanProjectService plans = new PlanProjectService();

        public BusinessJobTests()
        {
            TestSite.Init();
            // LogIn shows the captcha on a new request, which becomes HttpContext.Current, and
            // expects 0 from LoginService.Login; the services below then run under that request's
            // session.
            Assert.Equal(0, LogIn());
        }

        /// <summary>
        /// Adds a customer and returns its key through AjaxValidate, which gives the key of the row
        /// with that name, or -1 when no row has it (the first test checks the -1 case).
        /// </summary>
        int Customer(string name)
        {
            Assert.True(customers.AddCustomer(name, "", "", 1, "", 2, "", "", "", "", "", "", "", ""));
            return customers.AjaxValidate("Name", name);
        }

        /// <summary>
        /// Does the same for a plan project under the given customer; this service's validator is
        /// named ajaxAddValid.
        /// </summary>
        int Plan(string name, int customer)
        {
            Assert.True(plans.AddPlanProject(name, "", customer, 0, "", 1, ""));
            return plans.ajaxAddValid("Name", name);
        }

        [Fact]
        public void Customers_AddUpdateList_NameValidator()
        {
            // A -1 before anything is added is the validator's answer for an unknown name.
            Assert.Equal(-1, customers.AjaxValidate("Name", "J23 客户甲"));
            int a = Customer("J23 客户甲"), b = Customer("J23 客户乙");
            // Tests run one at a time, so no other row comes between the two adds and b gets the
            // key a + 1.
            Assert.Equal(a + 1, b);
            Assert.True(customers.UpdateCustomer(b, "J23 客户丙", "丙", "法人", 3, "", 4, "", "", "上海", "", "", "", "", "r"));
            // The renamed customer is found under its old key, so the update changed the row in
            // place instead of adding a new one.
            Assert.Equal(b, customers.AjaxValidate("Name", "J23 客户丙"));
            Assert.Equal("上海", Obj(customers.GetCustomerByKey(b))["Address"]);
            // The grid is filtered by the "J23 " prefix and sorted by Key, which gives a and then
            // b under its new name.
            Assert.Equal(new[] { "J23 客户甲", "J23 客户丙" }, Rows(customers.LoadGridData(0, 10, "Key", "J23 ")).Select(r => (string)r["Name"]));
        }

        [Fact]
        public void Contacts_ValidatedAgainstContactsNotCustomers()
        {
            ContactService contacts = new ContactService();
            int customer = Customer("J24 客户");
            Assert.True(contacts.AddContact("J24 王五", 1, "", "", "139", "", "", "", "", "", customer, "信息部", "主任", ""));
            // The two contacts differ in the type argument (1 and 2), and only 赵六 is given a
            // birthday.
            Assert.True(contacts.AddContact("J24 赵六", 2, "1980-05-06", "", "", "", "", "", "", "", customer, "", "", ""));
            int wang = contacts.AjaxValidate("Name", "J24 王五");
            Assert.NotEqual(-1, wang);
            // A customer's name is not found by the contact validator, so the validator searches
            // the contacts alone.
            Assert.Equal(-1, contacts.AjaxValidate("Name", "J24 客户"));
            // A contact saved without a birthday shows none (not the stored 1753 placeholder).
            Assert.Equal("", Obj(contacts.GetContactByKey(wang))["Birthday"]);
            // The last argument, 2, filters on contact type, which leaves only 赵六.
            Assert.Equal(new[] { "J24 赵六" }, Rows(contacts.LoadGridDataOfRecordManage(0, 10, "Key", "J24 ", 2)).Select(r => (string)r["Name"]));
            // The customer key is passed as a string, and both of that customer's contacts come
            // back.
            Assert.Equal(2, Rows(contacts.LoadGridDataOfRecordManageByKey(0, 10, "Key", customer.ToString())).Count);
        }

        [Fact]
        public void InfoSystems_AndTheirEvaluationRecords_GoTogether()
        {
            InfoSystemService systems = new InfoSystemService();
            int customer = Customer("J25 客户");
            Assert.True(systems.AddInfoSystem("J25 调度系统", "", customer, 3, 3, 2, 1, "", "", ""));
            int system = systems.AjaxValidate("Name", "J25 调度系统");
            Assert.True(systems.AddInfoSystemEvaluateRecord(system, "J25-EV1", 1, 3, "2024-03-01", "", "", "", "中心"));
            Assert.True(systems.AddInfoSystemEvaluateRecord(system, "J25-EV2", 1, 3, "2025-03-01", "", "", "", ""));
            int record = systems.AjaxEvaluateRecordValidate("Code", "J25-EV2");
            Assert.True(systems.UpdateInfoSystemEvaluateRecord(record, system, "J25-EV2", 2, 3, "2025-04-01", "复测", "", "", "中心"));
            // The date goes in as "2025-04-01" and is read back in the form "2025/04/01 00:00:00".
            Assert.Equal("2025/04/01 00:00:00", Obj(systems.GetInfoSystemEvaluateRecordByKey(record))["EvaluateDate"]);
            Assert.Equal(2, Rows(systems.LoadGridDataOfEvaluateRecord(0, 10, "Key", system)).Count);
            // An empty evaluation date is rejected with a FormatException thrown out of the
            // service, not with a false result.
            Assert.Throws<FormatException>(() => systems.AddInfoSystemEvaluateRecord(system, "J25-EV3", 1, 3, "", "", "", "", ""));

            // Delete takes its keys as a string, and the system's evaluation records go with it,
            // as the empty grid that follows shows.
            Assert.True(systems.DeleteInfoSystem(system.ToString()));
            Assert.Empty(Rows(systems.LoadGridDataOfEvaluateRecord(0, 10, "Key", system)));
        }

        [Fact]
        public void PlanProjects_ByCustomer_AndACustomerWithThemStays()
        {
            int customer = Customer("J26 客户");
            int a = Plan("J26 一期", customer), b = Plan("J26 二期", customer);
            Assert.True(plans.UpdatePlanProject(b, "J26 二期改", "", customer, 0, "周", 2, ""));
            // Filter value 2 is the one b was updated to (a keeps the 1 it was added with), so
            // only the renamed plan is listed, while -1 lists both plans of the customer.
            Assert.Equal(new[] { "J26 二期改" }, Rows(plans.LoadGridDataOfProjectManage(0, 10, "Key", "", 2, customer)).Select(r => (string)r["Name"]));
            Assert.Equal(2, Rows(plans.LoadGridDataOfProjectManage(0, 10, "Key", "", -1, customer)).Count);

            // A customer that still has plan projects is not deleted; once both plans are deleted
            // (keys joined by a comma), the customer can be deleted.
            Assert.False(customers.DeleteCustomer(customer.ToString()));
            Assert.True(plans.DeletePlanProject(a + "," + b));
            Assert.True(customers.DeleteCustomer(customer.ToString()));
            Assert.Equal(-1, customers.AjaxValidate("Name", "J26 客户"));
        }

        [Fact]
        public void ProjectPlanFiles_ReviewStatusAndCode()
        {
            ProjectPlanFileService files = new ProjectPlanFileService();
            int plan = Plan("J27 计划", Customer("J27 客户"));
            Assert.True(files.AddProjectPlanFile("J27-PF1", "J27 方案书", plan, 0, 0, "", ""));
            Assert.True(files.AddProjectPlanFile("J27-PF2", "J27 计划书", plan, 0, 1, "", ""));
            int file = files.AjaxValidate("Code", "J27-PF1");
            Assert.True(files.UpdateProjectPlanFile(file, "J27-PF1", "J27 方案书v2", plan, 0, 7, "", "r"));
            // The review status of 7 set by the update reads back as a number, and the grid's
            // status filter then finds only this file.
            Assert.Equal(7, Obj(files.GetProjectPlanFileByKey(file))["ReviewStatus"]);
            Assert.Equal(new[] { "J27 方案书v2" }, Rows(files.LoadGridData(0, 10, "Key", "J27 ", 7)).Select(r => (string)r["Name"]));
            // The list by plan-project key, passed as a string, holds both files of the plan.
            Assert.Equal(2, Rows(files.LoadGridDataOfRecordManageByPlanProjectKey(0, 10, "Key", plan.ToString())).Count);
        }

        [Fact]
        public void BusinessFollows_NewestFirst_ByCustomer()
        {
            BusinessFollowService follows = new BusinessFollowService();
            int customer = Customer("J28 客户"), plan = Plan("J28 计划", customer);
            Assert.True(follows.AddBusinessFollow(customer, plan, "2024-02-01", "1", "J28 王五", "", 0, 0, "初访", "", "", "", ""));
            Assert.True(follows.AddBusinessFollow(customer, 0, "2024-03-05", "2", "J28 赵六", "", 0, 0, "交流", "", "", "", ""));
            // An empty contact date throws a FormatException, as the empty evaluation date does.
            Assert.Throws<FormatException>(() => follows.AddBusinessFollow(customer, 0, "", "1", "J28 x", "", 0, 0, "", "", "", "", ""));

            // Sorting by ContactDate descending puts the March follow-up ahead of the February
            // one; a plan value of -1 lists all of the customer's follow-ups, while plan lists
            // only the one added with it.
            var rows = Rows(follows.LoadGridData(0, 10, "ContactDate desc", customer, -1));
            Assert.Equal(new[] { "J28 赵六", "J28 王五" }, rows.Select(r => (string)r["ContactMan"]));
            Assert.Single(Rows(follows.LoadGridData(0, 10, "Key", customer, plan)));
            // This deletes the newest follow-up, the first row of the sorted list, which leaves
            // one.
            Assert.True(follows.DeleteBusinessFollow(rows[0]["Key"].ToString()));
            Assert.Single(Rows(follows.LoadGridData(0, 10, "Key", customer, -1)));
        }

        [Fact]
        public void TendersAndBids_DeletingATenderDeletesItsBids()
        {
            TenderInfoService tenders = new TenderInfoService();
            BiddingService bids = new BiddingService();
            int plan = Plan("J29 计划", Customer("J29 客户"));
            Assert.True(tenders.AddTenderInfo("J29 招标", "中心", "代理", "2024-04-01", "2024-04-10", "上海", plan, 1, 0, "500000", "", "", ""));
            int tender = tenders.AjaxValidate("Name", "J29 招标");
            Assert.True(tenders.UpdateTenderInfo(tender, "J29 招标", "中心", "代理", "2024-04-01", "2024-04-15", "上海", plan, 1, 1, "300000.50", "", "", ""));
            // The total is passed as the string "300000.50" and read back as the decimal 300000.5.
            Assert.Equal(300000.5m, Obj(tenders.GetTenderInfoByKey(tender))["TenderTotal"]);
            Assert.Contains(Rows(tenders.LoadGridData(0, 10, "Key", "J29")), r => (int)r["Key"] == tender);

            // Both bids belong to the tender and the plan; the update below changes the second
            // bid's date, address and amount.
            Assert.True(bids.AddBidding("J29 投标一", "2024-04-10", "", "480000", tender, 0, plan, 1, ""));
            Assert.True(bids.AddBidding("J29 投标二", "2024-04-11", "", "470000", tender, 0, plan, 0, ""));
            int bid = bids.AjaxValidate("Name", "J29 投标二");
            Assert.True(bids.UpdateBidding(bid, "J29 投标二", "2024-04-12", "杭州", "465000", tender, 0, plan, 2, ""));
            Assert.Equal("杭州", Obj(bids.GetBiddingByKey(bid))["BiddingAddress"]);
            Assert.Equal(2, Rows(bids.LoadGridDataByTenderKey(0, 10, "Key", tender)).Count);

            // Deleting the tender removes its bids too: the bid grid is empty and the first bid's
            // name no longer validates.
            Assert.True(tenders.DeleteTenderInfo(tender.ToString()));
            Assert.Empty(Rows(bids.LoadGridDataByTenderKey(0, 10, "Key", tender)));
            Assert.Equal(-1, bids.AjaxValidate("Name", "J29 投标一"));
        }

        [Fact]
        public void Contracts_AddUpdateList_AndTheyGoWithTheirBid()
        {
            ContractService contracts = new ContractService();
            BiddingService bids = new BiddingService();
            // This bid has 0 for its tender and plan keys, so it stands alone and the contract
            // below can hang from it.
            Assert.True(bids.AddBidding("J30 投标", "2024-04-10", "", "1000", 0, 0, 0, 0, ""));
            int bid = bids.AjaxValidate("Name", "J30 投标");
            Assert.True(contracts.AddContract("J30-HT1", "J30 合同一", bid, 0, "GD", "2024-06-01", 1, "1000", 0, 0, "2024-05-20", "1000", 0, 0, 0, "2024-06-01", "2024-12-31", 1, 0, "", ""));
            Assert.True(contracts.AddContract("J30-HT2", "J30 合同二", 0, 0, "", "2024-06-01", 2, "0", 0, 0, "2024-05-20", "0", 0, 0, 0, "2024-06-01", "2024-12-31", 0, 0, "", ""));
            // An amount with cents is taken.
            Assert.True(contracts.AddContract("J30-HT3", "J30 合同三", 0, 0, "", "2024-06-01", 1, "2500.50", 0, 0, "2024-05-20", "2500.50", 0, 0, 0, "2024-06-01", "2024-12-31", 0, 0, "", ""));
            int first = contracts.ajaxAddValid("Code", "J30-HT1");
            // The update sets the two flags before the two trailing strings to 1 and 1 (the add
            // gave 1 and 0), and both read back as true booleans.
            Assert.True(contracts.UpdateContract(first, "J30-HT1", "J30 合同一", bid, 0, "GD", "2024-06-01", 1, "1000", 0, 0, "2024-05-20", "1000", 0, 0, 0, "2024-06-01", "2024-12-31", 1, 1, "", "盖章"));
            var stored = Obj(contracts.GetContractByKey(first));
            Assert.Equal(true, stored["IsValid"]);
            Assert.Equal(true, stored["IsArchive"]);
            // Filter value 2 matches the type argument of HT2 (HT1 and HT3 use 1), with -1 passed
            // for the last filter.
            Assert.Equal(new[] { "J30 合同二" }, Rows(contracts.LoadGridDataOfContractManage(0, 10, "Key", "J30 ", 2, -1)).Select(r => (string)r["Name"]));

            // Deleting the bid removes HT1, which is tied to it, but leaves HT2, which was added
            // with bid 0.
            Assert.True(bids.DeleteBidding(bid.ToString()));
            Assert.Equal(-1, contracts.ajaxAddValid("Code", "J30-HT1"));
            Assert.NotEqual(-1, contracts.ajaxAddValid("Code", "J30-HT2"));
        }
    }
}
