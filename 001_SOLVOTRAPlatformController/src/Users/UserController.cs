/*
 * Gives access to user views. A single shared instance is returned after the login status check,
 * and GetUser fetches one user view by key through a lazily created UserDal.
 */
using System.Collections;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Users;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Utility;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Engine;
using System.Data.Common;
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Controller.Users
{
    public class UserController : VerifiedLoginStatusController
    {
        private static UserController instance;

        /// <summary>
        /// The login check runs on every call, before the shared instance is created or returned.
        /// </summary>
        public static UserController GetInstance()
        {
            VerifyLoginStatus();
            if (instance == null)
            {
                instance = new UserController();
            }

            return instance;
        }

        private UserDal userDal;

        public UserDal UserDal
        {
            get
            {
                if (userDal == null)
                {
                    userDal = new UserDal();
                }
                return userDal;
            }
        }

        //根据userKey获取ComUserView
        public ComUserView GetUser(int userKey)
        {
            // Returns the first matching view, or null when no user has this key.
            IList<ComUserView> users = UserDal.EntitiesAccessor.Query("Key", userKey);
            ComUserView cv = null;
            if (users.Count > 0)
            {
                cv = users[0];
            }
            return cv;
        }
    }
}
