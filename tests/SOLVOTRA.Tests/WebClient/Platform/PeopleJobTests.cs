/*
 * Exercises the people services: employee records and the area lookups, a user's own profile and
 * photo, per-employee experience, family and certificate lists, password and email changes, and
 * workspace portlets. The constructor only initialises the test site, so each test logs in itself.
 * It uses either the parameterless LogIn or LogInAsNewUser, which adds a user under that login and
 * then switches the session to the new user. Photo upload and download go through FakeWeb
 * requests. Layout reduces the workspace JSON to a short text of portlet keys per column.
 */
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.WebClient.Services.Platform;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.ServiceSession;

namespace SOLVOTRA.Tests.WebClient.Platform
{
    /// <summary>
    /// People jobs (employees, own profile and photo, experience/family/certificates, account
    /// security, the personal workspace) through the services their pages call.
    /// </summary>
    public class PeopleJobTests
    {
        /// <summary>
        /// No login happens here; each test logs in with the account it needs.
        /// </summary>
        public PeopleJobTests()
        {
            TestSite.Init();
        }

        /// <summary>A new user (password = login code, as UserController sets it), logged in.</summary>
        static int LogInAsNewUser(string loginCode)
        {
            // AddUser needs a logged-in session, so the parameterless login comes first. The
            // second LogIn then switches the session to the new user.
            Assert.Equal(0, LogIn());
            Assert.True(new UserService().AddUser(loginCode, loginCode, loginCode, 0, 1, 0, 1, 0));
            Assert.Equal(0, LogIn(loginCode, loginCode));
            // The key is read from the session that now belongs to the new user.
            return (int)new LoginService().CurrentUserKey();
        }

        /// <summary>
        /// Wraps the long AddEmployee argument list. Only name, code and sex vary, and every other
        /// argument is fixed.
        /// </summary>
        static bool AddEmployee(EmployeeService s, string name, string code, int sex) =>
            s.AddEmployee(0, name, "", "", code, sex, "", "1990-05-01", "", 1, 1, 44, 4403, "", "1", "1", "", "139", "", "", "", "",
                "", "", "", "", "", "", "", 1, "", "", 0, "", 1, "", "", 1);

        [Fact]
        public void Employees_AddFilterUpdateDelete_WithTheAreaLookups()
        {
            Assert.Equal(0, LogIn());
            // The area lookups answer text; the test checks only that a province name and a city
            // name appear in it.
            Assert.Contains("广东", new AreaService().GetProvinceByCountry("1"));
            Assert.Contains("深圳市", new AreaService().GetCityByProvince("44"));

            EmployeeService s = new EmployeeService();
            Assert.True(AddEmployee(s, "J15 甲", "J15A", 1));
            Assert.True(AddEmployee(s, "J15 乙", "J15B", 2));
            int a = s.AjaxValidate("Code", "J15A"), b = s.AjaxValidate("Code", "J15B");
            Assert.NotEqual(-1, a);
            Assert.Equal(-1, s.AjaxValidate("Code", "J15none"));

            // The last argument filters by sex, with -1 meaning no filter: both J15 rows are
            // listed with -1, and only B with 2.
            Assert.Equal(2, (int)Obj(s.LoadGridDataOfRecordManage(0, 10, "Key", "J15", -1))["total"]);
            Assert.Equal(b, (int)Rows(s.LoadGridDataOfRecordManage(0, 10, "Key", "J15", 2)).Single()["Key"]);

            Assert.True(s.UpdateEmployee(a, 0, "J15 丙", "", "", "J15A", 1, "", "1991-06-02", "", 1, 1, 11, 1101, "", "2", "1", "", "", "", "",
                "", "", "", "", "", "", "", "", "", 1, "", "", 0, "", 0, "", "", 1));
            var updated = Obj(s.GetEmployeeByKey(a));
            Assert.Equal("J15 丙", updated["Name"]);
            // The date given as "1991-06-02" reads back as "1991/06/02 00:00:00".
            Assert.Equal("1991/06/02 00:00:00", updated["Birtyday"]);

            // The two employees are deleted by a comma-joined key list, after which the J15 total
            // is 0.
            Assert.True(s.DeleteEmployee(a + "," + b));
            Assert.Equal(0, (int)Obj(s.LoadGridDataOfRecordManage(0, 10, "Key", "J15", -1))["total"]);
        }

        [Fact]
        public void OwnProfile_RecordInfoFirst_ThenBasicInfo_AndPhoto()
        {
            int me = LogInAsNewUser("j16user");
            EmployeeService s = new EmployeeService();
            // IsAddOrUpdate stays false until the user has an employee record.
            Assert.False(s.IsAddOrUpdate(me));
            // A user without a record gets a blank one; its placeholder dates (1753-01-01) come out empty.
            var blank = Obj(s.GetEmployeeByUserKey(me));
            Assert.Equal("", blank["Birtyday"]);
            Assert.Equal("", blank["WorkDate"]);

            // The record info call creates the record. IsAddOrUpdate then turns true, and
            // UpdateEmployeeBasicInfo fills in the same record.
            Assert.True(s.AddEmployeeRecordInfo(me, "档案馆", "2010-07-01", 1, "", "", 0, "", 1, "2011-01-01", "6222", 2));
            Assert.True(s.IsAddOrUpdate(me));
            Assert.True(s.UpdateEmployeeBasicInfo(me, "J16 本人", "", "", "J16C", 2, "", "1988-08-08", "", 1, 1, 31, 3101, "", "1", "3", "",
                "", "", "", "", "j16@x.cn", "", "", "", "", ""));
            // Both calls land on one record: Name comes from the basic info and ArchiveUnitName
            // from the record info.
            var mine = Obj(s.GetEmployeeByUserKey(me));
            Assert.Equal("J16 本人", mine["Name"]);
            Assert.Equal("档案馆", mine["ArchiveUnitName"]);
            Assert.Equal("", mine["PostEntryDate"]);

            // The photo as the page posts it; LoadPhoto writes its bytes, DeletePhoto unbinds it.
            byte[] jpeg = { 0xFF, 0xD8, 7 };
            // UploadPhoto takes no arguments, so the session logs in again with a multipart post
            // that carries the file and the UserKey form field.
            Assert.Equal(0, LogIn("j16user", "j16user", FakeWeb.Multipart("Services/Platform/EmployeeService.asmx", "----j16", "me.jpg", "image/jpeg", jpeg, ("UserKey", me))));
            Assert.True(new EmployeeService().UploadPhoto());
            int photo = (int)Obj(s.GetEmployeeByUserKey(me))["PhotoKey"];
            // LoadPhoto also takes no arguments, so PhotoKey goes in this request's query. The
            // bytes it writes are read back from load and compared byte for byte with those
            // uploaded.
            FakeWeb load = new FakeWeb("EmployeeService.asmx", "PhotoKey=" + photo);
            Assert.True(new EmployeeService().LoadPhoto());
            Assert.Equal(jpeg, load.ResponseBytes());
            Assert.True(s.DeletePhoto(me));
            // After DeletePhoto the record's PhotoKey reads 0.
            Assert.Equal(0, Obj(s.GetEmployeeByUserKey(me))["PhotoKey"]);
        }

        [Fact]
        public void ExperienceFamilyAndCertificates_AreListedByEmployee()
        {
            Assert.Equal(0, LogIn());
            ExperienceService experience = new ExperienceService();
            // Employee keys 9171 and 9172 are used as given. The lists filter on them, so 9171
            // sees two rows and 9172's row stays out.
            Assert.True(experience.AddExperience(9171, "2004-09-01", "2008-07-01", "J17 大学", "广州", 1, ""));
            Assert.True(experience.AddExperience(9171, "2008-07-15", "2015-01-01", "J17 公司", "深圳", 2, ""));
            Assert.True(experience.AddExperience(9172, "2010-01-01", "2012-01-01", "J17 别处", "", 2, ""));
            Assert.Equal(2, (int)Obj(experience.LoadGridData(0, 10, "ID", 9171))["total"]);
            // AjaxValidate on Name finds an experience row's ID.
            int id = experience.AjaxValidate("Name", "J17 公司");
            Assert.True(experience.UpdateExperience(id, "2008-07-15", "2016-01-01", "J17 公司", "上海", 2, ""));
            Assert.Equal("上海", Obj(experience.GetExperienceById(id))["Location"]);
            Assert.True(experience.DeleteExperience(id.ToString()));
            // After the delete, only the university row is left for 9171.
            Assert.Equal("J17 大学", Rows(experience.LoadGridData(0, 10, "ID", 9171)).Single()["Name"]);

            FamilyMemberService family = new FamilyMemberService();
            Assert.True(family.AddFamilyMember(9171, "J17 父", 1, 1, "农场", "123", ""));
            Assert.Equal("J17 父", Rows(family.LoadGridData(0, 10, "ID", 9171)).Single()["Name"]);
            CertificateService certificates = new CertificateService();
            Assert.True(certificates.AddCertificate(9171, "2016-06-01", "J17 CISP", "CNITSEC", ""));
            // Certificates are listed by employee too: 9172 has none, and 9171 has the one just
            // added.
            Assert.Empty(Rows(certificates.LoadGridData(0, 10, "ID", 9172)));
            Assert.Equal("J17 CISP", Rows(certificates.LoadGridData(0, 10, "ID", 9171)).Single()["Name"]);
        }

        [Fact]
        public void AfterAPasswordChange_TheNewPasswordLogsIn_AndTheOldDoesNot()
        {
            LogInAsNewUser("j18user");
            SecurityInfoService security = new SecurityInfoService();
            // The first argument is the current password; with a wrong one the change is refused.
            Assert.False(security.CurrentUserPasswordUpdate("wrong", "N3w-pass"));
            Assert.True(security.CurrentUserPasswordUpdate("j18user", "N3w-pass"));
            // The other changes ask for the (current) password too.
            Assert.False(security.CurrentUserSecurityInfoEmailUpdate("j18@x.cn", "j18user"));
            Assert.True(security.CurrentUserSecurityInfoEmailUpdate("j18@x.cn", "N3w-pass"));
            var info = Obj(security.GetCurrentUserSecurityInfo());
            // Saving the email also sets IsSetEmailProtect to true.
            Assert.Equal(true, info["IsSetEmailProtect"]);
            Assert.Equal("j18@x.cn", info["Email"]);

            // LogIn answers 1 for the old password and 0 for the new one.
            Assert.Equal(1, LogIn("j18user", "j18user"));
            Assert.Equal(0, LogIn("j18user", "N3w-pass"));
        }

        [Fact]
        public void Workspace_AddMoveRemove_AndFewerColumnsFoldTheLastOne()
        {
            LogInAsNewUser("j3user");
            WorkSpaceService w = new WorkSpaceService();
            // A new user starts with three workspace columns.
            Assert.Equal(3, w.GetUserWorkSpaceCols());
            Assert.Contains("Views/Platform/WorkSpacePersonalInfo.aspx", w.GetPortletsForAdd());
            // Arguments are a portlet key and a column index. Portlet 1 is already placed, so
            // adding it again to column 2 fails and the layout is unchanged.
            Assert.True(w.AddUserPortlets(1, 0));
            Assert.True(w.AddUserPortlets(2, 1));
            Assert.True(w.AddUserPortlets(4, 1));
            Assert.False(w.AddUserPortlets(1, 2));
            Assert.Equal("1|2,4|", Layout(w));

            // The move text lists each column's keys comma-joined, with the columns separated by
            // ':'. "4,1:2:" puts 4 and then 1 in the first column, 2 in the second, and nothing in
            // the third.
            Assert.True(w.MoveUserPortlets("4,1:2:"));
            Assert.Equal("4,1|2|", Layout(w));
            Assert.True(w.DelUserPortlets(4));
            // Dropping to one column folds the others into it: after portlet 4 is removed, 1 and 2
            // end up together as "1,2".
            Assert.True(w.SetUserWorkSpaceCols(1));
            Assert.Equal("1,2", Layout(w));
        }

        /// <summary>The user's portlet keys, columns joined by '|'.</summary>
        static string Layout(WorkSpaceService w) =>
            string.Join("|", Json.Deserialize<List<List<Dictionary<string, object>>>>(w.GetUserPortlets())
                .Select(column => string.Join(",", column.Select(p => p["Key"]))));
    }
}
