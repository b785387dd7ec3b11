using System.Collections.Generic;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Data.Account
{
    /// <summary>
    /// User account access: login checks against the password hash kept in Com_UserSecInfo, and the
    /// user views the login controller keeps in session.
    /// </summary>
    public class AccountDal : EntityObjectAccessor<ComUserView>
    {
        /// <summary>
        /// True when a user has the given login code and that user's password equals pwd.
        /// </summary>
        public bool VerifyLogin(string loginCode, string pwd)
        {
            IList<ComUserView> users = EntitiesAccessor.Query("LoginCode", loginCode);
            return users.Count > 0 && VerifyLogin(users[0].Key, pwd);
        }

        /// <summary>
        /// True when the user's security info holds the password pwd (stored as a PasswordHash text).
        /// </summary>
        public bool VerifyLogin(int key, string pwd)
        {
            IList<ComUserSecInfo> infos = GetEntitiesAccessor<ComUserSecInfo>().Query("UserKey", key);
            return infos.Count > 0 && PasswordHash.Verify(infos[0].Password, pwd);
        }

        /// <summary>
        /// The user with the given login code, bound to this factory's database so Save works.
        /// </summary>
        public ComUserView GetUser(string loginCode)
        {
            return CreateEntity("LoginCode", loginCode);
        }

        /// <summary>
        /// The user with the given key, bound to this factory's database so Save works.
        /// </summary>
        public ComUserView GetUser(int key)
        {
            return CreateEntity("Key", key);
        }
    }
}
