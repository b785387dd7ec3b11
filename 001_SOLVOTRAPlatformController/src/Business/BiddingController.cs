/*
 * Manages bidding records: paged searches, lookup by key, create, update and delete, plus a lookup
 * that returns the first matching key. Two lazily created ORM accessors serve the bidding and
 * contract tables. Adding and updating stamp the current user from PlatformContext, and new keys
 * are the table's current maximum Key plus one. After a bidding row is deleted, each contract
 * whose BiddingKey points at it is passed to a shared ContractController.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Business
{
    public class BiddingController : BaseController
    {
        /// <summary>
        /// Created on first read of BiddingDal. Methods that use this field directly rely on the
        /// property having been read earlier in the same call, as happens in Add, Update and
        /// Delete.
        /// </summary>
        private EntityObjectAccessor<BusiBidding> biddingDal;
        public EntityObjectAccessor<BusiBidding> BiddingDal
        {
            get
            {
                if (biddingDal == null)
                {
                    biddingDal = new EntityObjectAccessor<BusiBidding>();
                }
                return biddingDal;
            }
        }
        private EntityObjectAccessor<BusiContract> contractDal;
        public EntityObjectAccessor<BusiContract> ContractDal
        {
            get
            {
                if (contractDal == null)
                {
                    contractDal = new EntityObjectAccessor<BusiContract>();
                }
                return contractDal;
            }
        }
        /// <summary>
        /// Loads one bidding by matching the Key column. Update and Delete both start here, which
        /// also makes sure the accessor field exists.
        /// </summary>
        public BusiBidding GetBiddingByKey(int Key)
        {
            return BiddingDal.CreateEntity("Key", Key);
        }

        public EntityPagingData<BusiBidding> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is matched as a substring through a parameter, so 'road' finds 'Main road
            // works'. The orderby text and paging values go to QueryPaging unchanged.
            EntityPagingData<BusiBidding> list = BiddingDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, BiddingDal.Database.CreateParameter("@name", name));
            return list;
        }

        public EntityPagingData<BusiBidding> GetPagingDataByPlanProjectKey(int pageIndex, int pageSize, string orderby, int PlanProjectKey)
        {
            // Passing -1 switches the filter off because '@planProjectKey = -1' is then true for
            // every row: -1 returns all biddings, while 7 returns only those with PlanProjectKey
            // 7.
            EntityPagingData<BusiBidding> list = BiddingDal.EntitiesAccessor.QueryPaging("PlanProjectKey = @planProjectKey OR @planProjectKey = -1 ", pageSize, pageIndex, orderby, BiddingDal.Database.CreateParameter("@planProjectKey", PlanProjectKey));
            return list;
        }

        public EntityPagingData<BusiBidding> GetPagingDataByTenderKey(int pageIndex, int pageSize, string orderby, int TenderKey)
        {
            EntityPagingData<BusiBidding> list = BiddingDal.EntitiesAccessor.QueryPaging("TenderKey = @tenderKey OR @tenderKey = -1 ", pageSize, pageIndex, orderby, BiddingDal.Database.CreateParameter("@tenderKey", TenderKey));
            return list;
        }

        public EntityPagingData<SOLVOTRA.Platform.Data.Entities.BusiBidding> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int BiddingStatus, int PlanProjectKey)
        {
            // The three conditions are joined with AND, and each integer filter can be turned off
            // on its own with -1. For example, status -1 with project 7 lists every status within
            // project 7.
            EntityPagingData<BusiBidding> list = BiddingDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (BiddingStatus = @biddingStatus OR @biddingStatus = -1 ) and (PlanProjectKey = @planProjectKey OR @planProjectKey = -1 ) ", pageSize, pageIndex, orderby,
                BiddingDal.Database.CreateParameter("@name", Name),
                BiddingDal.Database.CreateParameter("@biddingStatus", BiddingStatus),
                BiddingDal.Database.CreateParameter("@planProjectKey", PlanProjectKey));
            return list;
        }

        public IList<BusiBidding> GetAllBidding()
        {
            return BiddingDal.EntitiesAccessor.QueryAll();
        }
        public bool AddBidding(string Name, string BiddingDate, string BiddingAddress, string BiddingTotal, int TenderKey, int EmployeeKey, int PlanProjectKey, int BiddingStatus, string Summary)
        {
            SOLVOTRA.Platform.Data.Entities.BusiBidding entity = BiddingDal.EntitiesAccessor.CreateEntity();
            // The key is the current maximum plus one, and Code reuses it as text: with a largest
            // Key of 41, the new row gets Key 42 and Code "42".
            entity.Key = Convert.ToInt32(BiddingDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            entity.Code = Convert.ToString(entity.Key);
            // Date and amount arrive as strings and are parsed with the current culture, so
            // unparsable text throws FormatException. Convert.ToByte throws OverflowException for
            // a status outside 0 to 255.
            entity.BiddingDate = Convert.ToDateTime(BiddingDate);
            entity.BiddingAddress = BiddingAddress;
            entity.PlanProjectKey = PlanProjectKey;
            entity.TenderKey = TenderKey;
            entity.EmployeeKey = EmployeeKey;
            entity.BiddingStatus = Convert.ToByte(BiddingStatus);
            entity.BiddingTotal = Convert.ToDecimal(BiddingTotal);
            entity.Summary = Summary;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            int max = biddingDal.EntitiesAccessor.AddEntity(entity);
            return max > 0;//新增大于0表示增加成功
        }

        public bool UpdateBidding(int Key, string Name, string BiddingDate, string BiddingAddress, string BiddingTotal, int TenderKey, int EmployeeKey, int PlanProjectKey, int BiddingStatus, string Summary)
        {
            // Every editable field is overwritten and Remark is reset. Only ModifyUser and
            // ModifyDate change among the audit fields, so CreateUser and CreateDate keep their
            // loaded values.
            SOLVOTRA.Platform.Data.Entities.BusiBidding entity = GetBiddingByKey(Key);
            entity.Name = Name;
            entity.BiddingDate = Convert.ToDateTime(BiddingDate);
            entity.BiddingAddress = BiddingAddress;
            entity.PlanProjectKey = PlanProjectKey;
            entity.TenderKey = TenderKey;
            entity.EmployeeKey = EmployeeKey;
            entity.BiddingStatus = Convert.ToByte(BiddingStatus);
            entity.BiddingTotal = Convert.ToDecimal(BiddingTotal);
            entity.Summary = Summary;
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            int max = biddingDal.EntitiesAccessor.UpdateEntity(entity);
            return max > 0;//修改大于0表示修改成功
        }

        /// <summary>
        /// One ContractController per BiddingController, used here only to delete the contracts of
        /// a deleted bidding.
        /// </summary>
        ContractController contractcontrol = new ContractController();

        public bool DeleteBidding(string Keys)
        {
            // Each key is deleted on its own, so earlier deletions stay when a later one fails.
            // "3,,5" yields two keys and returns true only if both succeed. A non-numeric entry
            // makes Convert.ToInt32 throw partway through the list.
            string[] array = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);//传入的keys,英文逗号分隔
            int DelradCount = 0;//'删除成功统计
            for (int i = 0; i < array.Length; i++)
            {
                bool r = DeleteBidding(Convert.ToInt32(array[i]));
                if (r) DelradCount++;
            }
            return DelradCount == array.Length;
        }

        public bool DeleteBidding(int Key)
        {
            SOLVOTRA.Platform.Data.Entities.BusiBidding entity = GetBiddingByKey(Key);
            IEntityKey key = entity.PrimaryKey;
            int b = biddingDal.EntitiesAccessor.DeleteEntity(key);//删除招标
            if (b > 0)
            {
                #region 删除招标同时删除对应合同信息
                // Contracts are found by the key read before deletion, once the bidding row is
                // gone. DeleteContract results are not checked, so the return value reflects the
                // bidding row alone.
                IList<BusiContract> lstItem = ContractDal.EntitiesAccessor.Query(" BiddingKey = @biddingkey", ContractDal.Database.CreateParameter("@biddingkey", entity.Key));//获取对应合同信息
                for (int i = 0; i < lstItem.Count; i++)
                {
                    contractcontrol.DeleteContract(lstItem[i].Key);
                }
                #endregion
                return (b > 0);
            }
            else
            {
                return false;
            }
        }

        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the Key of the first row the query yields, or -1 when it yields none.
            IList<BusiBidding> lstSys = BiddingDal.EntitiesAccessor.Query(DBField, Value);
            if (lstSys.Count > 0)
            {
                return lstSys[0].Key;
            }
            return -1;
        }

    }
}
