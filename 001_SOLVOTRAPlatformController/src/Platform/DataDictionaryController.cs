/*
 * Manages data dictionary masters and their detail rows through two ORM accessors that are created
 * on first use and kept for the life of the controller. A new master gets Key and Sort from the
 * current column maximums plus one. A new detail numbers its Key, IntValue and Sort from the
 * largest Key under the same master. Deleting a master is refused while any detail still points at
 * it, and deleting a detail renumbers IntValue on the remaining siblings. Create and modify stamps
 * come from the logged-in user in PlatformContext and from DateTime.Now.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine.Common;
using System.Transactions;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 数据字典控制器
    /// </summary>
    public class DataDictionaryController : BaseController
    {
        #region properties

        private EntityObjectAccessor<SysDataDictMaster> dataDicMasterDal;

        /// <summary>
        /// 得到数据字典实体操作对象
        /// </summary>
        public EntityObjectAccessor<SysDataDictMaster> DataDicMasterDal
        {
            get
            {
                // Lazy creation: the first read builds the accessor, and every later read on this
                // controller reuses the same instance.
                if (null == dataDicMasterDal)
                {
                    dataDicMasterDal = new EntityObjectAccessor<SysDataDictMaster>();
                }
                return dataDicMasterDal;
            }
        }

        private EntityObjectAccessor<SysDataDictDetail> dataDictDetailDal;
        /// <summary>
        /// 得到数据字典实体操作对象
        /// </summary>
        public EntityObjectAccessor<SysDataDictDetail> DataDictDetailDal
        {
            get
            {
                // Same lazy pattern as DataDicMasterDal, giving one detail accessor per controller
                // instance.
                if (null == dataDictDetailDal)
                {
                    dataDictDetailDal = new EntityObjectAccessor<SysDataDictDetail>();
                }
                return dataDictDetailDal;
            }
        }

        #endregion

        /// <summary>
        /// 按主键获得字典主表
        /// </summary>
        /// <param name="Key">关键字</param>
        /// <returns>返回字典主表</returns>
        public SysDataDictMaster GetDataDictMasterByKey(int Key)
        {
            // Looks the master up by its Key column; UpdateDataDictMaster, DeleteDataDictMaster
            // and MoveMasterData all load masters through here.
            return DataDicMasterDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 获取字典主表所有值
        /// </summary>
        /// <returns>返回字典主表</returns>
        public IList<SysDataDictMaster> GetAllDataDictMaster()
        {
            // Returns every master row, with no filter or paging.
            return DataDicMasterDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// 插入字典主表
        /// </summary>
        /// <param name="Name">描述</param>
        /// <param name="Code">驱动字段</param>
        /// <param name="Summary">摘要</param>
        /// <param name="Description">详细描述</param>
        /// <returns>操作是否成功</returns>
        public bool AddDataDictMaster(string Name, string Code, string Description, string Summary)
        {
            //创建实体
            SysDataDictMaster dataDictMaster = DataDicMasterDal.EntitiesAccessor.CreateEntity();
            // The new Key is the current largest Key plus one. If GetMaxValue returns null,
            // Convert.ToInt32 gives 0 and the first master gets Key 1; for example, a largest Key
            // of 12 gives 13.
            dataDictMaster.Key = Convert.ToInt32(DataDicMasterDal.GetMaxValue("Key")) + 1;
            dataDictMaster.Name = Name;
            dataDictMaster.Code = Code;
            dataDictMaster.Description = Description;
            // Sort is derived separately from Key, using the largest Sort, so a new master lands
            // at the end of the order; a largest Sort of 4 gives 5 even if Key became 13.
            dataDictMaster.Sort = Convert.ToInt32(DataDicMasterDal.GetMaxValue("Sort")) + 1;
            dataDictMaster.Summary = Summary;
            // CurrentUserKey must hold a value Convert.ToInt32 accepts. Only CreateUser is set
            // here; ModifyUser is not assigned on insert.
            dataDictMaster.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            dataDictMaster.CreateDate = DateTime.Now;
            dataDictMaster.ModifyDate = DateTime.Now;
            // Remark is not a parameter and is always stored as an empty string.
            dataDictMaster.Remark = "";
            //保存实体数据到数据库
            int rValue = DataDicMasterDal.EntitiesAccessor.AddEntity(dataDictMaster);

            // AddEntity's integer result counts as success only when it is positive.
            return rValue > 0;
        }

        /// <summary>
        /// 更新数据字典主表
        /// </summary>
        /// <param name="Key">关键字</param>
        /// <param name="Name">描述</param>
        /// <param name="Code">驱动字段</param>
        /// <param name="Summary">摘要</param>
        /// <param name="Description">详细描述</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateDataDictMaster(int Key, string Name, string Code, string Description, string Summary)
        {
            // Key and Sort are left untouched, so an update never changes a master's identity or
            // its position; only the descriptive fields and modify stamps change.
            SysDataDictMaster dataDictMaster = GetDataDictMasterByKey(Key);
            dataDictMaster.Name = Name;
            dataDictMaster.Code = Code;
            dataDictMaster.Description = Description;
            dataDictMaster.Summary = Summary;
            dataDictMaster.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            dataDictMaster.ModifyDate = DateTime.Now;
            // Remark is reset to an empty string on every update, replacing whatever was stored.
            dataDictMaster.Remark = "";
            int rValue = DataDicMasterDal.EntitiesAccessor.UpdateEntity(dataDictMaster);
            return rValue > 0;
        }

        /// <summary>
        /// 按关键字删除字典主表
        /// </summary>
        /// <param name="Key">关键字</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteDataDictMaster(int Key)
        {
            // The master is loaded before the detail check so that its PrimaryKey can be passed to
            // DeleteEntity.
            SysDataDictMaster dataDictMaster = GetDataDictMasterByKey(Key);
            IEntityKey pKey = dataDictMaster.PrimaryKey;
            int nValue = 0;
            // Looks for details whose MainKey equals this master's Key. Any match means the master
            // is still referenced, so nValue stays 0, the delete is skipped and false is returned.
            if (DataDictDetailDal.EntitiesAccessor.Query("MainKey=@mainKey",
                    DataDictDetailDal.Database.CreateParameter("@mainKey", Key)
                ).Count > 0)
            {
                nValue = 0;
            }
            else
            {
                nValue = 1;
            }
            //删除实体 Detail数量大于0是不能删除
            if (nValue > 0)
            {
                // nValue is reused to hold DeleteEntity's result, so the method returns true only
                // when the delete reports a positive count.
                nValue = DataDicMasterDal.EntitiesAccessor.DeleteEntity(pKey);
            }
            return nValue > 0;
        }

        #region 附属业务

        /// <summary>
        /// 获取数据字典明细单条记录
        /// </summary>
        /// <param name="Id">Id关键字</param>
        /// <returns>返回数据字典明细单条记录</returns>
        public SysDataDictDetail GetDataDictDetailById(int Id)
        {
            // Details are looked up by their ID column, whereas masters use Key.
            return DataDictDetailDal.CreateEntity("ID", Id);
        }

        /// <summary>
        /// 获取数据字典明细单条记录
        /// </summary>
        /// <param name="MainKey">字段</param>
        /// <param name="Key">关键字</param>
        /// <returns>返回数据字典明细单条记录</returns>
        public SysDataDictDetail GetDataDictionarySingleRecord(int MainKey, int Key)
        {
            // Detail Keys are numbered per master in AddDataDictDetail, so the lookup matches the
            // MainKey and Key pair; the brackets quote the column name.
            IList<SysDataDictDetail> list = DataDictDetailDal.EntitiesAccessor.Query(
                "(MainKey = @mainKey AND [Key] = @key )",
                DataDictDetailDal.Database.CreateParameter("@mainKey", MainKey),
                DataDictDetailDal.Database.CreateParameter("@key", Key));
            SysDataDictDetail dataDictDetail = null;
            // If several rows match, only the first one returned is used. No match yields null, so
            // callers must check for null.
            if (list.Count > 0)
            {
                dataDictDetail = list[0];
            }
            return dataDictDetail;
        }

        /// <summary>
        /// 获取数据字典明细单条记录
        /// </summary>
        /// <param name="MainKey">字段</param>
        /// <param name="Value">关键字</param>
        /// <returns>返回数据字典明细单条记录</returns>
        public SysDataDictDetail GetDataDictionarySingleRecordByValue(int MainKey, string Value)
        {
            // Same first-or-null lookup as GetDataDictionarySingleRecord, but it matches the
            // detail's Value text within one master.
            IList<SysDataDictDetail> list = DataDictDetailDal.EntitiesAccessor.Query(
                "(MainKey = @mainKey AND [Value] = @value )",
                DataDictDetailDal.Database.CreateParameter("@mainKey", MainKey),
                DataDictDetailDal.Database.CreateParameter("@value", Value));
            SysDataDictDetail dataDictDetail = null;
            if (list.Count > 0)
            {
                dataDictDetail = list[0];
            }
            return dataDictDetail;
        }

        /// <summary>
        /// 获取数据字典明细单条记录
        /// </summary>
        /// <param name="MainKey">字段</param>
        /// <param name="Name">关键字</param>
        /// <returns>返回数据字典明细单条记录</returns>
        public SysDataDictDetail GetDataDictionarySingleRecordByName(int MainKey, string Name)
        {
            // Same first-or-null lookup, matching the detail's Name within one master.
            IList<SysDataDictDetail> list = DataDictDetailDal.EntitiesAccessor.Query(
                "(MainKey = @mainKey AND [Name] = @name )",
                DataDictDetailDal.Database.CreateParameter("@mainKey", MainKey),
                DataDictDetailDal.Database.CreateParameter("@name", Name));
            SysDataDictDetail dataDictDetail = null;
            if (list.Count > 0)
            {
                dataDictDetail = list[0];
            }
            return dataDictDetail;
        }

        /// <summary>
        /// 按字典主表关键字查询字典明细表
        /// </summary>
        /// <param name="MainKey">字典主表关键字</param>
        /// <returns>返回字典明细表集合</returns>
        public IList<SysDataDictDetail> GetDataDictDetailByMainKey(int MainKey)
        {
            // Uses the field-name/value form of Query instead of a where clause; AddDataDictDetail
            // reads this list to find the next Key.
            return DataDictDetailDal.EntitiesAccessor.Query("MainKey", MainKey);
        }

        /// <summary>
        /// 字段明细表分页查询
        /// </summary>
        /// <param name="pageIndex">当前页索引</param>
        /// <param name="pageSize">当前页大小</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="name">描述</param>
        /// <param name="masterKey">主表ID</param>
        /// <returns>返回</returns>
        public EntityPagingData<SysDataDictDetail> GetDataDictDetailPagingData(int pageIndex, int pageSize, string orderby,string name,string masterKey)
        {
            // Name is matched as a substring by wrapping the parameter in % wildcards, so an empty
            // name matches every non-null Name. A masterKey of -1 turns the master filter off and
            // returns details of every master; any other value keeps only rows whose MainKey
            // equals it. QueryPaging takes pageSize before pageIndex, the reverse of this method's
            // parameter order.
            EntityPagingData<SysDataDictDetail> paging = DataDictDetailDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (MainKey = @masterKey OR @masterKey = -1)",
                pageSize, pageIndex, orderby,
                DataDictDetailDal.Database.CreateParameter("@name", name),
                DataDictDetailDal.Database.CreateParameter("@masterKey", masterKey));
            return paging;
        }

        /// <summary>
        /// 插入数据字典明细
        /// </summary>
        /// <param name="MainKey">主表关键字</param>
        /// <param name="Name">名称</param>
        /// <param name="Code">编码</param>
        /// <param name="Label">标签</param>
        /// <param name="Value">值</param>
        /// <param name="Value1">关联值1</param>
        /// <param name="Value2">关联值2</param>
        /// <param name="Value3">关联值3</param>
        /// <param name="Value4">关联值4</param>
        /// <param name="Value5">关联值5</param>
        /// <param name="Value6">关联值6</param>
        /// <param name="Description">描述</param>
        /// <param name="Summary">摘要</param>
        /// <param name="Remark">备注</param>
        /// <returns>操作是否成功</returns>
        public bool AddDataDictDetail(int MainKey,
          string Name,
          string Code,
          string Label,
          string Value,
          string Value1,
          string Value2,
          string Value3,
          string Value4,
          string Value5,
          string Value6,
          string Description,
          string Summary,
          string Remark)
        {
            SysDataDictDetail dataDictDetail = DataDictDetailDal.CreateEntity();
            dataDictDetail.MainKey = MainKey;
            // The next number is the largest Key among this master's details plus one, and
            // DefaultIfEmpty makes it 1 for a master with no details. For example, existing Keys
            // 1, 2 and 5 give 6, which becomes Key, IntValue and Sort alike.
            int num = GetDataDictDetailByMainKey(MainKey).Select(d => (int)d.Key).DefaultIfEmpty().Max() + 1;
            // Convert.ToByte throws OverflowException once num exceeds 255, so this path cannot
            // create a detail Key above 255.
            dataDictDetail.Key = Convert.ToByte(num);
            dataDictDetail.Name = Name;
            dataDictDetail.Code = Code;
            dataDictDetail.Label = Label;
            dataDictDetail.Value = Value;
            // IntValue starts out equal to Key, but SortDictDeatail renumbers it from 0 after any
            // deletion, so the two can drift apart.
            dataDictDetail.IntValue = Convert.ToByte(num);
            dataDictDetail.Value1 = Value1;
            dataDictDetail.Value2 = Value2;
            dataDictDetail.Value3 = Value3;
            dataDictDetail.Value4 = Value4;
            dataDictDetail.Value5 = Value5;
            dataDictDetail.Value6 = Value6;
            dataDictDetail.Sort = num;
            dataDictDetail.Description = Description;
            dataDictDetail.Summary = Summary;
            dataDictDetail.Remark = Remark;
            dataDictDetail.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            dataDictDetail.CreateDate = DateTime.Now;
            dataDictDetail.ModifyDate = DateTime.Now;
            int rValue = DataDictDetailDal.EntitiesAccessor.AddEntity(dataDictDetail);

            return rValue > 0;
        }

        /// <summary>
        /// 更新数据字典明细
        /// </summary>
        /// <param name="Id">Id关键字</param>
        /// <param name="MainKey">主表关键字</param>
        /// <param name="Name">名称</param>
        /// <param name="Code">编码</param>
        /// <param name="Label">标签</param>
        /// <param name="Value">值</param>
        /// <param name="Value1">关联值1</param>
        /// <param name="Value2">关联值2</param>
        /// <param name="Value3">关联值3</param>
        /// <param name="Value4">关联值4</param>
        /// <param name="Value5">关联值5</param>
        /// <param name="Value6">关联值6</param>
        /// <param name="Description">描述</param>
        /// <param name="Summary">摘要</param>
        /// <param name="Remark">备注</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateDataDictDetail(int Id,
            int MainKey,
             string Name,
             string Code,
             string Label,
             string Value,
             string Value1,
             string Value2,
             string Value3,
             string Value4,
             string Value5,
          string Value6,
          string Description,
          string Summary,
          string Remark)
        {
            SysDataDictDetail dataDictDetail = GetDataDictDetailById(Id);
            // MainKey can change here, but Key, IntValue and Sort keep their old values, so a
            // detail moved to another master carries its previous numbering with it.
            dataDictDetail.MainKey = MainKey;
            dataDictDetail.Name = Name;
            dataDictDetail.Code = Code;
            dataDictDetail.Label = Label;
            dataDictDetail.Value = Value;
            dataDictDetail.Value1 = Value1;
            dataDictDetail.Value2 = Value2;
            dataDictDetail.Value3 = Value3;
            dataDictDetail.Value4 = Value4;
            dataDictDetail.Value5 = Value5;
            dataDictDetail.Value6 = Value6;
            dataDictDetail.Description = Description;
            dataDictDetail.Summary = Summary;
            dataDictDetail.Remark = Remark;
            // Only the modify stamps are written; CreateUser and CreateDate keep their stored
            // values.
            dataDictDetail.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            dataDictDetail.ModifyDate = DateTime.Now;
            int rValue = DataDictDetailDal.EntitiesAccessor.UpdateEntity(dataDictDetail);
            return rValue > 0;
        }

        /// <summary>
        /// 按Ids关键字批量删除数据字典明细
        /// </summary>
        /// <param name="Ids">Id关键字集合</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteDataDictDetail(string Ids)
        {
            // Ids is a comma-separated list, and empty entries are dropped, so "3,,5," yields two
            // ids. Each id goes through Convert.ToInt32, which throws FormatException on
            // non-numeric text and stops the loop after the earlier deletions are already done.
            string[] id =  Ids.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);
            int okCount = 0;
            for(int i=0;i< id.Length;i++)
            {
                bool flag = DeleteDataDictDetail(Convert.ToInt32(id[i]));
                if(flag)
                {
                    okCount++;
                }
            }
            // True only when every id was deleted; an empty or all-comma string gives zero ids and
            // therefore true.
            return okCount == id.Length;
        }

        /// <summary>
        /// 按关键字删除数据字典明细
        /// </summary>
        /// <param name="Id">Id关键字</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteDataDictDetail(int Id)
        {
            // The entity is read before deletion because its MainKey is still needed to renumber
            // the siblings afterwards.
            SysDataDictDetail dataDictDetail = GetDataDictDetailById(Id);
            IEntityKey pKey = dataDictDetail.PrimaryKey;
            // Renumbering of the master's remaining details runs after this call whether or not
            // the delete reported success.
            int rValue = DataDictDetailDal.EntitiesAccessor.DeleteEntity(pKey);

            //排序
            SortDictDeatail(dataDictDetail.MainKey);

            return rValue > 0;
        }

        /// <summary>
        /// 数据字典明细排序
        /// </summary>
        public void SortDictDeatail(int MainKey)
        {
            // Reads the master's details after the delete, so a row that was actually removed
            // takes no position.
            IList<SysDataDictDetail> lstDetail = DataDictDetailDal.EntitiesAccessor.Query("MainKey", MainKey);

            // IntValue is rewritten as 0, 1, 2 and so on, in the order Query returns rows, with
            // one UpdateEntity per detail; Key and Sort stay the same. For example, details with
            // IntValue 1, 2 and 3 whose second row is deleted end up as 0 and 1. Convert.ToByte
            // throws once a master has more than 256 details.
            for (int i = 0; i < lstDetail.Count; i++)
            {
                lstDetail[i].IntValue = Convert.ToByte(i);
                DataDictDetailDal.EntitiesAccessor.UpdateEntity(lstDetail[i]);
            }
        }
        #endregion

        /// <summary>
        /// 验证数据字典信息，是否已存在
        /// </summary>
        /// <param name="DBField">数据库字段</param>
        /// <param name="Value">验证值</param>
        /// <returns>操作是否成功</returns>
        public int AjaxValidateMaster(string DBField, string Value)
        {
            // DBField names the master column to test and Value is the candidate. The method
            // returns the Key of the first match, or -1 when nothing matches, so a caller can tell
            // whether the value is taken and by which master.
            IList<SysDataDictMaster> lst = DataDicMasterDal.EntitiesAccessor.Query(DBField, Value);
            if (lst.Count > 0)
            {
                return lst[0].Key;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 验证数据字典信息，是否已存在
        /// </summary>
        /// <param name="DBField">数据库字段</param>
        /// <param name="Value">验证值</param>
        /// <returns>操作是否成功</returns>
        public int AjaxValidateDeltai(string DBField, string Value)
        {
            // Same check against detail rows, but it returns the matching detail's ID, which,
            // unlike a detail Key, is not numbered per master.
            IList<SysDataDictDetail> lst = DataDictDetailDal.EntitiesAccessor.Query(DBField, Value);
            if (lst.Count > 0)
            {
                return lst[0].ID;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="Target">目标主键</param>
        /// <param name="Sourse">源主键</param>
        /// <returns>执行成功，返回true</returns>
        public bool MoveMasterData(int Target, int Sourse)
        {
            try
            {
                // Both masters are loaded before any change, so the swap uses their current Sort
                // values.
                SysDataDictMaster dicMaster = GetDataDictMasterByKey(Target);
                SysDataDictMaster dicMaster1 = GetDataDictMasterByKey(Sourse);

                int t = 0;
                // Swaps the two Sort values: a Target with Sort 3 and a Sourse with Sort 7 end
                // with 7 and 3.
                t = dicMaster.Sort;
                dicMaster.Sort = dicMaster1.Sort;
                dicMaster1.Sort = t;

                // The two updates are separate calls and their return values are ignored, so true
                // means only that no exception was thrown. If the second update throws, the first
                // stays saved and false is returned.
                DataDicMasterDal.EntitiesAccessor.UpdateEntity(dicMaster);
                DataDicMasterDal.EntitiesAccessor.UpdateEntity(dicMaster1);
            }
            catch
            {
                // Any exception, including one from a lookup, is turned into false.
                return false;
            }
            return true;
        }
    }
}
