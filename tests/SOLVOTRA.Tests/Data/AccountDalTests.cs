using System;
using SOLVOTRA.Platform.Data.Account;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.Tests.Support;
using Xunit;

namespace SOLVOTRA.Tests.Data
{
    public class AccountDalTests
    {
        public AccountDalTests()
        {
            TestSite.Init();
        }

        [Theory]
        [InlineData("admin", "admin123", true)]
        [InlineData("admin", "admin", false)]
        [InlineData("nobody", "admin123", false)]
        public void VerifyLogin_ChecksThePasswordOfTheLoginCode(string loginCode, string password, bool expected)
        {
            Assert.Equal(expected, new AccountDal().VerifyLogin(loginCode, password));
        }

        [Fact]
        public void GetUser_ReturnsTheSeededAdministrator_ThatCanBeSaved()
        {
            AccountDal dal = new AccountDal();
            ComUserView user = dal.GetUser("admin");
            Assert.Equal(1, user.Key);
            Assert.Equal(1, user.RoleKey);
            Assert.True(user.IsValid && !user.IsLocked);

            DateTime loginDate = new DateTime(2021, 3, 4, 5, 6, 7);
            user.LoginDate = loginDate;
            Assert.True(user.Save());
            Assert.Equal(loginDate, dal.GetUser(1).LoginDate);
        }
    }
}
