/*
 * Reads and writes each user's security record through one lazily created entity accessor. The
 * record holds a password hash, an ID card, an email, three question-and-answer pairs and the
 * matching protection flags. Lookups go by the UserKey field, and each write goes through the
 * accessor's add, update or delete call, returning true only when that call reports a count above
 * zero. The current-user methods first load the logged-in user's record and check a supplied
 * password against the stored hash; only then do they change fields and stamp the modifier and
 * time. The methods taking a user key directly do no password check.
 */
using System;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Platform
{
    [Serializable]
    public class SecurityInfoController : BaseController
    {
        #region DataAccess
        /// <summary>
        /// 安全信息访问接口
        /// </summary>
        private EntityObjectAccessor<ComUserSecInfo> _securityInfoDal;

        /// <summary>
        /// 安全信息数据访问接口
        /// </summary>
        public EntityObjectAccessor<ComUserSecInfo> SecurityInfoDal
        {
            get
            {
                // Created on first read and kept in the field, so every method on this controller
                // instance shares the one accessor.
                if (_securityInfoDal == null)
                {
                    _securityInfoDal = new EntityObjectAccessor<ComUserSecInfo>();
                }
                return _securityInfoDal;
            }
        }
        #endregion
        #region 实体成员方法

        #region 安全信息基础功能

        #region 获取安全信息
        /// <summary>
        /// 按Key查询用户安全信息
        /// </summary>
        public ComUserSecInfo GetUserSecurityInfoByKey(int Key)
        {
            // Asks the accessor for the record whose UserKey field equals Key; the as cast yields
            // null when the returned object isn't a ComUserSecInfo.
            ComUserSecInfo UserSecurityInfoCreate = SecurityInfoDal.CreateEntity("UserKey", Key) as ComUserSecInfo;
            return UserSecurityInfoCreate;
        }

        /// <summary>
        /// 获取当前登录用户的安全信息
        /// </summary>
        public ComUserSecInfo GetCurrentUserSecurityInfo()
        {
            // Same lookup as GetUserSecurityInfoByKey, but keyed by the logged-in user's key from
            // PlatformContext, so the result depends on who is signed in at call time. Each
            // current-user protection method below starts from this record.
            ComUserSecInfo CurrentUserSecurityInfoCreate = SecurityInfoDal.CreateEntity("UserKey", PlatformContext.Current.LoginController.CurrentUserKey) as ComUserSecInfo;
            return CurrentUserSecurityInfoCreate;
        }
        #endregion

        #region 添加用户安全信息
        /// <summary>
        /// 添加用户安全信息
        /// </summary>
        public bool AddUserSecurityInfo(int UserKey, string Password)
        {
            // Builds a blank entity from the inner accessor; the code does not check whether a
            // record for UserKey already exists.
            ComUserSecInfo CreateEntity = SecurityInfoDal.EntitiesAccessor.CreateEntity();

            CreateEntity.UserKey = UserKey;
            // Only the hash of Password is kept; the current-user methods later compare against it
            // with PasswordHash.Verify.
            CreateEntity.Password = PasswordHash.Hash(Password);

            // A new record starts with all four protections off; the update methods below switch
            // each one on.
            CreateEntity.IsSetPwdProtect = false;
            CreateEntity.IsSetIDcardProtect = false;
            CreateEntity.IsSetEmailProtect = false;
            CreateEntity.IsSetQuestionProtect = false;

            // Both the password audit pair and the general audit pair name the logged-in user,
            // converted with Convert.ToInt32. Each takes its own DateTime.Now reading, so the
            // stamps can differ by a few ticks.
            CreateEntity.PwdCreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CreateEntity.PwdCreateDate = DateTime.Now;
            CreateEntity.PwdModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CreateEntity.PwdModifyDate = DateTime.Now;
            CreateEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CreateEntity.CreateDate = DateTime.Now;
            CreateEntity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CreateEntity.ModifyDate = DateTime.Now;
            CreateEntity.Remark = "";
            // True only when AddEntity reports a count above zero; zero or a negative value gives
            // false.
            int result = SecurityInfoDal.EntitiesAccessor.AddEntity(CreateEntity);
            return result > 0;
        }
        #endregion

        #region 删除用户安全信息
        /// <summary>
        /// 根据用户主键删除用户安全信息
        /// </summary>
        public bool DeleteUserSecurityInfo(int UserKey)
        {
            // The record is loaded first because DeleteEntity takes the entity's PrimaryKey, not
            // the UserKey. For UserKey 5, the record whose UserKey is 5 is found and its own key
            // is passed on.
            ComUserSecInfo UserSecurityInfo = SecurityInfoDal.CreateEntity("UserKey", UserKey) as ComUserSecInfo;

            IEntityKey CurrentUserSecurityInfoKey = UserSecurityInfo.PrimaryKey;

            int result = SecurityInfoDal.EntitiesAccessor.DeleteEntity(CurrentUserSecurityInfoKey);

            return result > 0;
        }
        #endregion 

        #region 设置用户密码
        /// <summary>
        /// 根据用户主键设置用户密码
        /// </summary>
        public bool SetUserPassword(int UserKey, string Password)
        {
            // No old-password check here, unlike CurrentUserPasswordUpdate; the caller picks any
            // user by key.
            ComUserSecInfo CurrentUserSecurityInfo = GetUserSecurityInfoByKey(UserKey);

            CurrentUserSecurityInfo.Password = PasswordHash.Hash(Password);
            // IsNullPwd is set false whenever a password is written, here and in
            // CurrentUserPasswordUpdate.
            CurrentUserSecurityInfo.IsNullPwd = false;

            // Both the password creation and modification stamps are reset, so after this call
            // PwdCreateDate belongs to this password rather than the first one.
            CurrentUserSecurityInfo.PwdCreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CurrentUserSecurityInfo.PwdCreateDate = DateTime.Now;
            CurrentUserSecurityInfo.PwdModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CurrentUserSecurityInfo.PwdModifyDate = DateTime.Now;

            CurrentUserSecurityInfo.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CurrentUserSecurityInfo.ModifyDate = DateTime.Now;

            // The loaded entity, now changed, is written back; true only for a count above zero.
            int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfo);

            return result > 0;
        }
        #endregion 

        #endregion 

        #region 安全功能保护

        #region 修改密码
        /// <summary>
        /// 修改当前登录用户的登录密码
        /// </summary>
        public bool CurrentUserPasswordUpdate(string OldPwd, string NewPwd)
        {
            // Loads the logged-in user's record, whose stored hash is the reference for the old
            // password.
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            // The stored hash goes first and the plain text second. OldPwd is trimmed, so
            // surrounding spaces are ignored, and a null OldPwd throws NullReferenceException from
            // Trim before anything is written.
            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, OldPwd.Trim()))
            {
                // A wrong old password returns false with nothing written, the same value a failed
                // update gives, so callers can't tell the two apart.
                return false;
            }
            else
            {
                // Stamping matches SetUserPassword, creation stamps included.
                CurrentUserSecurityInfoCreate.Password = PasswordHash.Hash(NewPwd);
                CurrentUserSecurityInfoCreate.IsNullPwd = false;

                CurrentUserSecurityInfoCreate.PwdCreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.PwdCreateDate = DateTime.Now;
                CurrentUserSecurityInfoCreate.PwdModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.PwdModifyDate = DateTime.Now;

                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }
        #endregion

        #region 身份证
        /// <summary>
        /// 更新当前登录用户的身份证
        /// </summary>
        public bool CurrentUserSecurityInfoIDcardUpdate(string NewIDcard, string CheckPwd)
        {
            // Each protection method below follows one pattern: load the current record and verify
            // the trimmed CheckPwd against the stored hash. On a mismatch it returns false;
            // otherwise it changes fields, stamps ModifyUser and ModifyDate, and updates.
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, CheckPwd.Trim()))
            {
                return false;
            }
            else
            {
                CurrentUserSecurityInfoCreate.IDcard = NewIDcard;
                // Storing an ID card turns its protection flag on;
                // CurrentUserSecurityInfoIDcardDelete turns it off again.
                CurrentUserSecurityInfoCreate.IsSetIDcardProtect = true;

                // Only the general audit pair is touched; the password stamps stay as they were.
                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }

        /// <summary>
        /// 删除当前登录用户的身份证
        /// </summary>
        public bool CurrentUserSecurityInfoIDcardDelete(string CheckPwd)
        {
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, CheckPwd.Trim()))
            {
                return false;
            }
            else
            {
                // Cleared to an empty string rather than null, together with the flag, so both
                // show that no ID card is set.
                CurrentUserSecurityInfoCreate.IDcard = "";
                CurrentUserSecurityInfoCreate.IsSetIDcardProtect = false;

                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }
        #endregion

        #region 邮箱
        /// <summary>
        /// 更新当前登录用户的邮箱
        /// </summary>
        public bool CurrentUserSecurityInfoEmailUpdate(string NewEmail, string CheckPwd)
        {
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, CheckPwd.Trim()))
            {
                return false;
            }
            else
            {
                // Email and its flag change together, as with the ID card.
                CurrentUserSecurityInfoCreate.Email = NewEmail;
                CurrentUserSecurityInfoCreate.IsSetEmailProtect = true;

                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }

        /// <summary>
        /// 删除当前登录用户的邮箱
        /// </summary>
        public bool CurrentUserSecurityInfoEmailDelete(string CheckPwd)
        {
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, CheckPwd.Trim()))
            {
                return false;
            }
            else
            {
                // Empty string plus flag off mirrors the ID card removal.
                CurrentUserSecurityInfoCreate.Email = "";
                CurrentUserSecurityInfoCreate.IsSetEmailProtect = false;

                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }
        #endregion

        #region 密码保护问题
        /// <summary>
        /// 更新当前登录用户的密保问题
        /// </summary>
        public bool CurrentUserSecurityInfoQuestionProtectUpdate(string Question1, string Answer1,
                                                                 string Question2, string Answer2,
                                                                 string Question3, string Answer3, string CheckPwd)
        {
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, CheckPwd.Trim()))
            {
                return false;
            }
            else
            {
                // All three question-and-answer pairs are replaced in one update, so no single
                // pair can be changed alone, and the values are stored as passed.
                CurrentUserSecurityInfoCreate.Question1 = Question1;
                CurrentUserSecurityInfoCreate.Answer1 = Answer1;
                CurrentUserSecurityInfoCreate.Question2 = Question2;
                CurrentUserSecurityInfoCreate.Answer2 = Answer2;
                CurrentUserSecurityInfoCreate.Question3 = Question3;
                CurrentUserSecurityInfoCreate.Answer3 = Answer3;
                CurrentUserSecurityInfoCreate.IsSetQuestionProtect = true;

                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }

        /// <summary>
        /// 清空当前登录用户的密保问题
        /// </summary>
        public bool CurrentUserSecurityInfoQuestionProtectDelete(string CheckPwd)
        {
            ComUserSecInfo CurrentUserSecurityInfoCreate = GetCurrentUserSecurityInfo();

            if (!PasswordHash.Verify(CurrentUserSecurityInfoCreate.Password, CheckPwd.Trim()))
            {
                return false;
            }
            else
            {
                // Every question and answer becomes an empty string and the flag goes off, undoing
                // the update above.
                CurrentUserSecurityInfoCreate.Question1 = "";
                CurrentUserSecurityInfoCreate.Answer1 = "";
                CurrentUserSecurityInfoCreate.Question2 = "";
                CurrentUserSecurityInfoCreate.Answer2 = "";
                CurrentUserSecurityInfoCreate.Question3 = "";
                CurrentUserSecurityInfoCreate.Answer3 = "";
                CurrentUserSecurityInfoCreate.IsSetQuestionProtect = false;

                CurrentUserSecurityInfoCreate.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                CurrentUserSecurityInfoCreate.ModifyDate = DateTime.Now;

                // As elsewhere, false covers both a wrong CheckPwd and an update whose reported
                // count is not above zero.
                int result = SecurityInfoDal.EntitiesAccessor.UpdateEntity(CurrentUserSecurityInfoCreate);

                return result > 0;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
