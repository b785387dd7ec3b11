/*
 * Provides tender (标书) record operations on top of two lazily created entity accessors, one for
 * tender rows and one for bidding rows. Reads go through key lookup, full listing or paged queries
 * whose SQL treats -1 as "any value" for numeric filters and wraps text filters in LIKE wildcards.
 * Add and update take mostly string inputs, convert them to the entity's date, byte and decimal
 * types, and stamp the current user from PlatformContext. Deleting a tender first removes its row
 * and, only when that succeeds, removes each bidding row whose TenderKey points at it through
 * BiddingController.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Business
{
    /// <summary>
    /// 标书信息业务逻辑处理类
    /// </summary>
    public class TenderInfoController : BaseController
    {
        /// <summary>
        /// Backs TenderInfoDal and stays null until that property is first read, so code should go
        /// through the property rather than this field.
        /// </summary>
        private Data.EntityObjectAccessor<Data.Entities.BusiTenderInfo> tenderInfoDal;
        /// <summary>
        /// Backs BiddingDal; within this class it is read only when a tender is deleted, to find
        /// that tender's biddings.
        /// </summary>
        private Data.EntityObjectAccessor<Data.Entities.BusiBidding> biddingDal;
        /// <summary>
        /// Created with each controller instance so that bidding rows are removed through
        /// DeleteBidding rather than by a direct row delete here.
        /// </summary>
        BiddingController biddingcontrol = new BiddingController();
        /// <summary>
        /// 标书信息数据访问类
        /// </summary>
        public Data.EntityObjectAccessor<Data.Entities.BusiTenderInfo> TenderInfoDal
        {
            get
            {
                // Lazy creation: the accessor is built once per controller instance and reused by
                // every later call.
                if (tenderInfoDal == null)
                {
                    tenderInfoDal = new Data.EntityObjectAccessor<Data.Entities.BusiTenderInfo>();
                }
                return tenderInfoDal;
            }
        }

        /// <summary>
        /// 报价信息数据访问类
        /// </summary>
        public Data.EntityObjectAccessor<Data.Entities.BusiBidding> BiddingDal
        {
            get
            {
                if (biddingDal == null)
                {
                    biddingDal = new Data.EntityObjectAccessor<Data.Entities.BusiBidding>();
                }
                return biddingDal;
            }
        }

        /// <summary>
        /// 获取标书信息
        /// </summary>
        /// <param name="Key">外部标识</param>
        /// <returns>返回标书信息</returns>
        public Data.Entities.BusiTenderInfo GetTenderInfoByKey(int Key)
        {
            // The column is named by the string "Key", so it must match the mapped column name
            // exactly.
            return TenderInfoDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 根据标书名称获取分页标书信息
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">行数</param>
        /// <param name="orderby">排序依据</param>
        /// <param name="name">名称</param>
        /// <returns>返回分页标书信息</returns>
        public ORM.Engine.Common.EntityPagingData<Data.Entities.BusiTenderInfo> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is bound as a parameter and joined to % inside the SQL, so "road" becomes
            // LIKE '%road%' and an empty name matches every non-null Name. QueryPaging takes
            // pageSize before pageIndex, the reverse of this method's parameter order.
            ORM.Engine.Common.EntityPagingData<Data.Entities.BusiTenderInfo> obj = this.TenderInfoDal.EntitiesAccessor.QueryPaging
                (
                    "Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, this.TenderInfoDal.Database.CreateParameter("@name", name)
                );
            return obj;
        }


        /// <summary>
        /// 根据计划工程主键获取分页标书信息
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">行数</param>
        /// <param name="orderby">排序依据</param>
        /// <param name="PlanProjectKey">计划工程主键</param>
        /// <returns>返回分页标书信息</returns>
        public ORM.Engine.Common.EntityPagingData<Data.Entities.BusiTenderInfo> GetPagingDataByKey(int pageIndex, int pageSize, string orderby, int PlanProjectKey)
        {
            // Passing -1 disables the filter: with @planProjectKey = -1 the second OR term is true
            // for every row, while a value such as 12 returns only rows whose PlanProjectKey is
            // 12.
            ORM.Engine.Common.EntityPagingData<Data.Entities.BusiTenderInfo> obj = this.TenderInfoDal.EntitiesAccessor.QueryPaging
                (
                    "PlanProjectKey = @planProjectKey OR @planProjectKey = -1 ", pageSize, pageIndex, orderby, this.TenderInfoDal.Database.CreateParameter("@planProjectKey", PlanProjectKey)
                );
            return obj;
        }


        /// <summary>
        /// 条件获取分页标书信息
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">行数</param>
        /// <param name="orderby">排序依据</param>
        /// <param name="Name">标书名称</param>
        /// <param name="TenderStatus">标书状态</param>
        /// <param name="TenderType">招标方式</param>
        /// <param name="ProxyOran">代理机构</param>
        /// <returns>返回分页标书信息</returns>
        public ORM.Engine.Common.EntityPagingData<Data.Entities.BusiTenderInfo> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int TenderStatus, int TenderType, string ProxyOran)
        {
            // Four filters are joined with AND: TenderStatus and TenderType are skipped when -1,
            // and Name and ProxyOran are substring matches. Example: Name "", TenderStatus -1,
            // TenderType 2 and ProxyOran "" return every type-2 tender whose Name and ProxyOran
            // are non-null.
            ORM.Engine.Common.EntityPagingData<Data.Entities.BusiTenderInfo> obj = this.TenderInfoDal.EntitiesAccessor.QueryPaging
                (
                    "Name like N'%'+@name+N'%' and (TenderStatus = @tenderStatus OR @tenderStatus = -1 ) and (TenderType = @tenderType OR @tenderType = -1 ) and ProxyOran like N'%'+@proxyOran+N'%' ", pageSize, pageIndex, orderby,
                    this.TenderInfoDal.Database.CreateParameter("@name", Name),
                    this.TenderInfoDal.Database.CreateParameter("@tenderStatus", TenderStatus),
                    this.TenderInfoDal.Database.CreateParameter("@tenderType", TenderType),
                    this.TenderInfoDal.Database.CreateParameter("@proxyOran", ProxyOran)
                );
            return obj;
        }
        
      
        /// <summary>
        /// 获取所有标书信息
        /// </summary>
        /// <returns>返回所有标书信息</returns>
        public IList<Data.Entities.BusiTenderInfo> GetAllTenderInfo()
        {
            // Loads every tender row with no paging or filter.
            return TenderInfoDal.EntitiesAccessor.QueryAll();
        }


        /// <summary>
        /// 添加标书信息
        /// </summary>
        /// <param name="Name">标书名称</param>
        /// <param name="TenderCenter">代理机构</param>
        /// <param name="OffDate">报价日期</param>
        /// <param name="BidOpenDate">开标日期</param>
        /// <param name="TenderAddress">开标地点</param>
        /// <param name="PlanProjectKey">对应工程</param>
        /// <param name="TenderType">招标方式</param>
        /// <param name="TenderStatus">标书状态</param>
        /// <param name="TenderTotal">投资总额(元)</param>
        /// <param name="ContactName">联系人姓名</param>
        /// <param name="ContactMode">联系方式</param>
        /// <param name="Summary">摘要</param>
        /// <returns>添加成功返回true,否则返回false</returns>
        public bool AddTenderInfo(string Name, string TenderCenter, string ProxyOran, string OffDate, string BidOpenDate, string TenderAddress, int PlanProjectKey, 
            int TenderType, int TenderStatus, string TenderTotal, string ContactName, string ContactMode, string Summary)
        {
            // A fresh entity from the accessor is filled column by column before a single
            // AddEntity call.
            Data.Entities.BusiTenderInfo entity = this.TenderInfoDal.EntitiesAccessor.CreateEntity();
            // The new key is the current maximum Key plus one, computed in memory before
            // insertion; a maximum of 41 gives 42, and a null maximum converts to 0, giving 1.
            entity.Key = Convert.ToInt32(this.TenderInfoDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            // Code mirrors the numeric key as text, so key 42 gets Code "42".
            entity.Code = Convert.ToString(entity.Key);
            entity.TenderCenter = TenderCenter;
            entity.ProxyOran = ProxyOran;
            // Convert.ToDateTime parses with the current culture: a null string gives
            // DateTime.MinValue, and unparsable text throws FormatException before anything is
            // saved.
            entity.OffDate = Convert.ToDateTime(OffDate);
            entity.BidOpenDate = Convert.ToDateTime(BidOpenDate);
            entity.TenderAddress = TenderAddress;
            entity.PlanProjectKey = PlanProjectKey;
            // Convert.ToByte throws OverflowException outside 0–255, so TenderType and
            // TenderStatus must fit in a byte.
            entity.TenderType = Convert.ToByte(TenderType);
            entity.TenderStatus = Convert.ToByte(TenderStatus);
            // A null TenderTotal converts to 0, and non-numeric text throws FormatException.
            entity.TenderTotal = Convert.ToDecimal(TenderTotal);
            entity.ContactName = ContactName;
            entity.ContactMode = ContactMode;
            entity.Summary = Summary;
            entity.Remark = "";
            // The creator is the logged-in user from PlatformContext; CreateDate and ModifyDate
            // each take their own DateTime.Now reading.
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            // Success is judged solely by the affected-row count reported by AddEntity.
            int result = this.TenderInfoDal.EntitiesAccessor.AddEntity(entity);
            return result > 0;
        }

        /// <summary>
        /// 修改标书信息
        /// </summary>
        /// <param name="Key">主键</param>
        /// <param name="Name">标书名称</param>
        /// <param name="TenderCenter">代理机构</param>
        /// <param name="OffDate">报价日期</param>
        /// <param name="BidOpenDate">开标日期</param>
        /// <param name="TenderAddress">开标地点</param>
        /// <param name="PlanProjectKey">对应工程</param>
        /// <param name="TenderType">招标方式</param>
        /// <param name="TenderStatus">标书状态</param>
        /// <param name="TenderTotal">投资总额(元)</param>
        /// <param name="ContactName">联系人姓名</param>
        /// <param name="ContactMode">联系方式</param>
        /// <param name="Summary">摘要</param>
        /// <returns>修改成功返回true,否则返回false</returns>
        public bool UpdateTenderInfo(int Key, string Name, string TenderCenter, string ProxyOran, string OffDate, string BidOpenDate, string TenderAddress, int PlanProjectKey, 
            int TenderType, int TenderStatus, string TenderTotal, string ContactName, string ContactMode, string Summary)
        {
            // The stored row is loaded first, so fields not set below, such as CreateUser and
            // CreateDate, keep their stored values.
            Data.Entities.BusiTenderInfo entity = GetTenderInfoByKey(Key);
            entity.Name = Name;
            // Code is re-derived from the key, following the same key-as-text rule as
            // AddTenderInfo.
            entity.Code = Convert.ToString(Key);
            entity.TenderCenter = TenderCenter;
            entity.ProxyOran = ProxyOran;
            entity.OffDate = Convert.ToDateTime(OffDate);
            entity.BidOpenDate = Convert.ToDateTime(BidOpenDate);
            entity.TenderAddress = TenderAddress;
            entity.PlanProjectKey = PlanProjectKey;
            entity.TenderType = Convert.ToByte(TenderType);
            entity.TenderStatus = Convert.ToByte(TenderStatus);
            entity.TenderTotal = Convert.ToDecimal(TenderTotal);
            entity.ContactName = ContactName;
            entity.ContactMode = ContactMode;
            entity.Summary = Summary;
            // Remark is cleared to an empty string on every update, whatever value was stored.
            entity.Remark = "";
            // Only ModifyUser and ModifyDate are stamped; the creation fields stay as loaded.
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            int result = this.TenderInfoDal.EntitiesAccessor.UpdateEntity(entity);
            return result > 0;
        }

        /// <summary>
        /// 批量删除标书信息
        /// </summary>
        /// <param name="Keys">标书主键</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public bool DeleteTenderInfo(string Keys)
        {
            // Keys is a comma-separated list with empty entries dropped, so "3,,7," yields the two
            // keys 3 and 7.
            string[] arr_keys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int j = 0;
            for (int i = 0; i < arr_keys.Length; i++)
            {
                // Each key is deleted independently, and a failed delete does not stop the loop; a
                // non-numeric entry throws FormatException, and keys already deleted stay deleted.
                bool was_one = DeleteTenderInfo(Convert.ToInt32(arr_keys[i]));
                if (was_one)
                    j++;
            }
            // True only when every listed key was deleted, so 2 out of 3 gives false; an empty or
            // comma-only string yields zero keys and returns true.
            return j == arr_keys.Length;
        }

        /// <summary>
        /// 删除标书信息
        /// </summary>
        /// <param name="Key">标书主键</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public bool DeleteTenderInfo(int Key)
        {
            // The entity is loaded for its PrimaryKey object, which DeleteEntity takes, and its
            // Key is kept in memory for the bidding lookup after the row is gone.
            Data.Entities.BusiTenderInfo entity = GetTenderInfoByKey(Key);
            SOLVOTRA.ORM.Engine.IEntityKey entityKey = entity.PrimaryKey;
            int result = this.TenderInfoDal.EntitiesAccessor.DeleteEntity(entityKey);
            if (result > 0)
            {
                // Biddings are looked up only after the tender delete reports success, matched on
                // TenderKey through a bound parameter.
                IList<Data.Entities.BusiBidding> listbidding = BiddingDal.EntitiesAccessor.Query(" TenderKey = @tenderkey",this.BiddingDal.Database.CreateParameter("@tenderkey",entity.Key));
                for (int i = 0; i < listbidding.Count; i++)
                {
                    // Each bidding is removed by its own Key, and DeleteBidding's return value
                    // does not affect this method's result.
                    biddingcontrol.DeleteBidding(listbidding[i].Key);
                }
                // result is already positive on this branch, so this returns true.
                return result > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ajax验证
        /// </summary>
        /// <param name="DbField">数据库字段</param>
        /// <param name="Value">值</param>
        /// <returns>返回标书信息个数</returns>
        public int AjaxValidate(string DbField, string Value)
        {
            // DbField and Value are handed straight to Query. The method returns the Key of the
            // first matching tender, or -1 when none match, rather than a count.
            IList<Data.Entities.BusiTenderInfo> entityList = this.TenderInfoDal.EntitiesAccessor.Query(DbField, Value);
            if (entityList.Count > 0)
            {
                return entityList[0].Key;
            }
            else
                return -1;
        }
    }


}
