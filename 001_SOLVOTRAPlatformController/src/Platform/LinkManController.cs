/*
 * Contact (ComLinkMan) records are read, paged, added, updated and deleted through one
 * EntityObjectAccessor that is created on first use. GetLinkManByKey loads a single entity, and
 * the update and delete methods call it first so they work on the stored record. New records get a
 * key one above the current maximum. Both writes stamp the current login's user key and the
 * current time. The comma-separated delete overload calls the single-key delete once per key and
 * succeeds only if every call does.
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
    public class LinkManController : BaseController
    {
        #region DataAccess
        /// <summary>
        /// 联系人数据访问接口
        /// </summary>
        private EntityObjectAccessor<ComLinkMan> _linkManDal;

        /// <summary>
        /// 联系人数据访问接口
        /// </summary>
        public EntityObjectAccessor<ComLinkMan> LinkManDal
        {
            get
            {
                // The accessor is built on the first read of this property and reused for later
                // calls on the same controller instance.
                if (_linkManDal == null)
                {
                    _linkManDal = new EntityObjectAccessor<ComLinkMan>();
                }
                return _linkManDal;
            }
        }
        #endregion

        #region 实体成员方法

        #region 获取联系人信息
        /// <summary>
        /// 按Key查询联系人信息
        /// </summary>
        public ComLinkMan GetLinkManByKey(int Key)
        {
            // The entity is built from the "Key" column value; the `as` cast yields null instead
            // of throwing when the returned object is not a ComLinkMan.
            ComLinkMan TempLinkMan = LinkManDal.CreateEntity("Key", Key) as ComLinkMan;
            return TempLinkMan;
        }

        /// <summary>
        /// 按页获取联系人信息
        /// </summary>
        public EntityPagingData<ComLinkMan> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The search text is passed as a parameter and wrapped in % on both sides in the SQL,
            // so a name of "an" matches any Name that contains "an". The accessor takes pageSize
            // before pageIndex, the reverse of this method's argument order.
            EntityPagingData<ComLinkMan> TempLinkManData = LinkManDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, new System.Data.Common.DbParameter[] { LinkManDal.Database.CreateParameter("@name", name) });

            return TempLinkManData;
        }

        /// <summary>
        /// 查询联系人信息
        /// </summary>
        public EntityPagingData<ComLinkMan> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int Sex)
        {
            // The "@sex = -1" branch turns the sex filter off: Sex -1 matches rows of every
            // SexKey, while Sex 1 keeps only rows whose SexKey is 1.
            EntityPagingData<ComLinkMan> TempLinkManData = LinkManDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (SexKey = @sex OR @sex = -1 )", pageSize, pageIndex, orderby, new System.Data.Common.DbParameter[] { LinkManDal.Database.CreateParameter("@name", Name), LinkManDal.Database.CreateParameter("@sex", Sex) });

            return TempLinkManData;
        }
        #endregion

        #region 添加
        /// <summary>
        ///  添加联系人信息
        /// </summary>
        public bool AddLinkMan(string Code, string Name, int SexKey, string Tel,
                               string Phone, string Email, string Address,
                               string ZipCode, string QQ, string MSN,
                               int LinkManType)
        {
            ComLinkMan CreateEntity = LinkManDal.EntitiesAccessor.CreateEntity();

            // The key is the current maximum Key plus one; for example, a maximum of 41 gives 42.
            CreateEntity.Key = Convert.ToInt32(LinkManDal.GetMaxValue("Key")) + 1;
            CreateEntity.Code = Code;
            CreateEntity.Name = Name;
            // Convert.ToByte throws OverflowException outside 0..255, so SexKey and LinkManType
            // must fit in a byte.
            CreateEntity.SexKey = Convert.ToByte(SexKey);
            CreateEntity.Tel = Tel;
            CreateEntity.Phone = Phone;
            CreateEntity.Email = Email;
            CreateEntity.Address = Address;
            CreateEntity.ZipCode = ZipCode;
            CreateEntity.QQ = QQ;
            CreateEntity.MSN = MSN;
            CreateEntity.LinkManType = Convert.ToByte(LinkManType);
            CreateEntity.Remark = "";
            // The creator is the current login's user key, converted to int; both dates get the
            // same call time.
            CreateEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CreateEntity.CreateDate = System.DateTime.Now;
            CreateEntity.ModifyDate = System.DateTime.Now;

            int result = LinkManDal.EntitiesAccessor.AddEntity(CreateEntity);

            // AddEntity returns a count, and any value above zero is reported as success.
            return result > 0;
        }

        #endregion

        #region 修改
        /// <summary>
        /// 修改联系人
        /// </summary>
        public bool UpdateLinkMan(int Key, string Code, string Name, int SexKey, string Tel,
                                  string Phone, string Email, string Address,
                                  string ZipCode, string QQ, string MSN,
                                  int LinkManType)
        {
            // The stored record is loaded first, so fields not set below, such as CreateUser and
            // CreateDate, keep their saved values.
            ComLinkMan TempLinkMan = GetLinkManByKey(Key);

            TempLinkMan.Code = Code;
            TempLinkMan.Name = Name;
            TempLinkMan.SexKey = Convert.ToByte(SexKey);
            TempLinkMan.Tel = Tel;
            TempLinkMan.Phone = Phone;
            TempLinkMan.Email = Email;
            TempLinkMan.Address = Address;
            TempLinkMan.ZipCode = ZipCode;
            TempLinkMan.QQ = QQ;
            TempLinkMan.MSN = MSN;
            TempLinkMan.LinkManType = Convert.ToByte(LinkManType);
            // Every update resets Remark to an empty string, whatever was stored before.
            TempLinkMan.Remark = "";
            TempLinkMan.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            TempLinkMan.ModifyDate = System.DateTime.Now;

            int result = LinkManDal.EntitiesAccessor.UpdateEntity(TempLinkMan);
            return result > 0;
        }

        #endregion

        #region 删除
        /// <summary>
        /// 删除联系人信息
        /// </summary>
        public bool DeleteLinkMan(int Key)
        {
            ComLinkMan TempLinkMan = GetLinkManByKey(Key);
            // The entity is loaded only to obtain the PrimaryKey object that DeleteEntity expects.
            IEntityKey LinkManKey = TempLinkMan.PrimaryKey;
            int result = LinkManDal.EntitiesAccessor.DeleteEntity(LinkManKey);
            return result > 0;
        }

        /// <summary>
        ///  批量删除联系人信息
        /// </summary>
        public bool DeleteLinkMan(string Keys)
        {
            // Empty entries are dropped, so "3,,5," deletes keys 3 and 5. A non-numeric entry
            // makes Convert.ToInt32 throw, and any keys before it stay deleted.
            string[] KeyList = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;
            for (int i = 0; i < KeyList.Length; i++)
            {
                bool Temp = DeleteLinkMan(Convert.ToInt32(KeyList[i]));
                if (Temp) result = result + 1;
            }

            // The result is true only when each listed key was deleted. An empty string yields
            // zero keys, so 0 == 0 returns true.
            return result == KeyList.Length;
        }

        #endregion

        #endregion
   }
}
