/*
 * Stores matrix templates and per-subproject cell records in four tables, each reached through a
 * lazily created entity accessor. The tables form a chain: detail rows are the top level, master
 * rows point at a detail by MasterKey, field rows in the template table point at a master by
 * TemplateKey, and record rows hold one cell's Content for a SubProjKey, a field Key (MainKey) and
 * a RowIndex. Each table gets paged or filtered queries, lookup by key, add, update and delete.
 * Adds take the new Key as the table's current maximum plus one and, except for records, stamp the
 * current user and dates. The read methods join records to fields to build a JSON grid or a flat
 * outer-joined list, or to find the top-level detail row a subproject's records lead back to.
 */
using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System.Linq;
using System.Text;
using System.Data.Common;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// The four accessor fields are the only state. Every method reaches them through the
    /// properties, so no method uses an accessor before it has been created.
    /// </summary>
    public class SubProjectRectMappingController
    {
        /// <summary>
        ///子项目矩阵记录表
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRectiRecord> projSubProjectRectiRecordDal = null;
        /// <summary>
        /// Accessor for the record table. Each record holds one cell's Content, identified by
        /// SubProjKey, MainKey (a field row Key) and zero-based RowIndex.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectRectiRecord> ProjSubProjectRectiRecordDal
        {
            get
            {
                // The accessor is created on the first read of the property and the same instance
                // is returned after that.
                if (projSubProjectRectiRecordDal == null)
                {
                    projSubProjectRectiRecordDal = new EntityObjectAccessor<ProjSubProjectRectiRecord>();
                }
                return projSubProjectRectiRecordDal;
            }
        }

        /// <summary>
        /// 子项目矩阵字段模板表
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRectiTemplate> projSubProjectRectiTemplateDal = null;
        /// <summary>
        /// Accessor for the field table. Its rows belong to a master row through TemplateKey, and
        /// record rows point at them through MainKey.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectRectiTemplate> ProjSubProjectRectiTemplateDal
        {
            get
            {
                // Created on first use and then reused, like the other accessors.
                if (projSubProjectRectiTemplateDal == null)
                {
                    projSubProjectRectiTemplateDal = new EntityObjectAccessor<ProjSubProjectRectiTemplate>();
                }
                return projSubProjectRectiTemplateDal;
            }
        }

        /// <summary>
        /// 矩阵模板子表
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRectiTemplateMappingDetail> projRectiTemplateMappingDetailDal = null;
        /// <summary>
        /// Accessor for the detail table, which is the top of the chain. Master rows point at it
        /// through MasterKey.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectRectiTemplateMappingDetail> ProjRectiTemplateMappingDetailDal
        {
            get
            {
                // Created on first use and then reused.
                if (projRectiTemplateMappingDetailDal == null)
                {
                    projRectiTemplateMappingDetailDal = new EntityObjectAccessor<ProjSubProjectRectiTemplateMappingDetail>();
                }
                return projRectiTemplateMappingDetailDal;
            }
        }

        /// <summary>
        /// 矩阵模板主表
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRectiTemplateMappingMaster> projRectiTemplateMappingMasterDal = null;
        /// <summary>
        /// Accessor for the master table. Its Key is used as TemplateKey by field rows, and its
        /// MasterKey points at a detail row.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectRectiTemplateMappingMaster> ProjRectiTemplateMappingMasterDal
        {
            get
            {
                // Created on first use and then reused.
                if (projRectiTemplateMappingMasterDal == null)
                {
                    projRectiTemplateMappingMasterDal = new EntityObjectAccessor<ProjSubProjectRectiTemplateMappingMaster>();
                }
                return projRectiTemplateMappingMasterDal;
            }
        }

        //矩阵模板子表数据分页显示代码开始
        /// <summary>
        /// 矩阵模板子表数据分页
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序</param>
        /// <param name="title">模板名称</param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectRectiTemplateMappingDetail> GetTemplatePagingData(int pageIndex, int pageSize, string orderby, string title)
        {
            // Title is matched as a substring by wrapping @title in % on both sides, so "ab"
            // matches "xaby". QueryPaging takes pageSize before pageIndex, which is the reverse of
            // this method's parameter order. The orderby text is passed through unchanged.
            EntityPagingData<ProjSubProjectRectiTemplateMappingDetail> customerData = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.QueryPaging("Title like N'%'+@title+N'%'", pageSize, pageIndex, orderby
                , ProjRectiTemplateMappingDetailDal.Database.CreateParameter("@title", title));
            return customerData;
        }
        //矩阵模板子表数据分页显示代码结束

        //根据ID查询矩阵模板子表开始
        /// <summary>
        /// 根据ID得到矩阵模板子表
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns>返回对象</returns>
        public ProjSubProjectRectiTemplateMappingDetail GetSubProjectRectTemplateByKey(int Key)
        {
            // Looks the row up by its Key column. The same CreateEntity pattern gives the entity
            // for updates and deletes below.
            ProjSubProjectRectiTemplateMappingDetail projSubProjectRectiTemplate = ProjRectiTemplateMappingDetailDal.CreateEntity("Key", Key);
            return projSubProjectRectiTemplate;
        }
        //根据ID查询矩阵模板子表结束

        //添加矩阵模板子表开始
        /// <summary>
        /// 增加模板子表
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Description"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public bool AddTemplateMappingDetail(string Title, string Description, int Sort)
        {
            // Starts a new detail entity from the accessor. Every column is filled in below before
            // AddEntity is called.
            ProjSubProjectRectiTemplateMappingDetail projSubProjectRectiTemplateMappingDetail = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.CreateEntity();
            // The new Key is the largest existing Key plus one. For example, if the highest Key is
            // 41, the new row gets 42.
            projSubProjectRectiTemplateMappingDetail.Key = Convert.ToInt32(ProjRectiTemplateMappingDetailDal.GetMaxValue("Key")) + 1;
            projSubProjectRectiTemplateMappingDetail.Title = Title;
            projSubProjectRectiTemplateMappingDetail.Description = Description;
            projSubProjectRectiTemplateMappingDetail.Sort = Sort;
            // Flag and Status always start at 0 for a new row.
            projSubProjectRectiTemplateMappingDetail.Flag = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingDetail.Status = Convert.ToByte(0);
            // The creator is the logged-in user's key from PlatformContext, converted to int.
            projSubProjectRectiTemplateMappingDetail.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            // CreateDate and ModifyDate both take the current local time when the row is added.
            projSubProjectRectiTemplateMappingDetail.CreateDate = DateTime.Now;
            projSubProjectRectiTemplateMappingDetail.ModifyDate = DateTime.Now;
            projSubProjectRectiTemplateMappingDetail.Remark = "";
            // AddEntity returns a row count, and any count above zero is reported as success.
            int success = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.AddEntity(projSubProjectRectiTemplateMappingDetail);
            return success > 0;
        }
        //添加矩阵模板子表结束

        //修改矩阵模板子表开始
        /// <summary>
        /// 修改矩阵模板子表
        /// </summary>
        /// <param name="Key">主键</param>
        /// <param name="Title"></param>
        /// <param name="Description"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public bool UpdateTemplateMappingDetail(int Key, string Title, string Description, int Sort)
        {
            // Reads the existing row first, so CreateUser and CreateDate keep their stored values.
            // Only the columns set below change.
            ProjSubProjectRectiTemplateMappingDetail projSubProjectRectiTemplateMappingDetail = GetSubProjectRectTemplateByKey(Key);
            projSubProjectRectiTemplateMappingDetail.Title = Title;
            projSubProjectRectiTemplateMappingDetail.Description = Description;
            projSubProjectRectiTemplateMappingDetail.Sort = Sort;
            // An update always resets Flag and Status to 0, whatever values they held before.
            projSubProjectRectiTemplateMappingDetail.Flag = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingDetail.Status = Convert.ToByte(0);
            // Only ModifyUser and ModifyDate are refreshed. The creator fields are left as stored.
            projSubProjectRectiTemplateMappingDetail.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projSubProjectRectiTemplateMappingDetail.ModifyDate = DateTime.Now;
            // Returns true when UpdateEntity reports at least one affected row.
            int success = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.UpdateEntity(projSubProjectRectiTemplateMappingDetail);
            return success > 0;
        }
        //修改矩阵模板子表结束

        //删除矩阵模板子表开始
        /// <summary>
        /// 批量删除矩阵模板子表
        /// </summary>
        /// <param name="Keys">根据Keys删除矩阵模板子表</param>
        /// <returns></returns>
        public bool DeleteTemplateMappingDetail(string Keys)
        {
            // Empty pieces are dropped, so "3,,5," becomes ["3","5"]. Each piece is later parsed
            // with Convert.ToInt32, so text that is not a number throws a FormatException. An
            // empty Keys string gives zero pieces, and the method returns true.
            string[] arrayKeys = Keys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < arrayKeys.Length; i++)
            {
                // countMaster is a flag: 0 means some master row still uses this detail Key, and 1
                // means it is free to delete.
                int countMaster = 0;
                // A detail row is deleted only when no master row has MasterKey equal to it. A
                // referenced detail row is left in place.
                if (ProjRectiTemplateMappingMasterDal.EntitiesAccessor.Query("MasterKey=@masterKey", ProjRectiTemplateMappingMasterDal.Database.CreateParameter("@masterKey", Convert.ToInt32(arrayKeys[i]))).Count > 0)
                    countMaster = 0;
                else
                    countMaster = 1;
                if (countMaster > 0)
                {
                    // Calls the int overload, which deletes a single row by primary key.
                    bool temp = DeleteTemplateMappingDetail(Convert.ToInt32(arrayKeys[i]));
                    if (temp) success++;
                }
            }
            // Skipped keys and failed deletes both count against the result. For "4,7" with 7
            // still referenced, 4 is deleted but the method returns false (1 of 2). A repeated key
            // such as "4,4" also returns false, because the second delete finds no row.
            return success == arrayKeys.Length;
        }

        /// <summary>
        /// 根据ID删除矩阵模板子表
        /// </summary>
        /// <param name="Key">ID</param>
        /// <returns></returns>
        public bool DeleteTemplateMappingDetail(int Key)
        {
            // Takes the row's primary key from the looked-up entity and passes that key to
            // DeleteEntity.
            ProjSubProjectRectiTemplateMappingDetail projSubProjectRectiTemplate = ProjRectiTemplateMappingDetailDal.CreateEntity("Key", Key);
            IEntityKey row = projSubProjectRectiTemplate.PrimaryKey;
            int success = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.DeleteEntity(row);
            return success > 0;
        }
        //删除矩阵模板子表结束

        //矩阵模板主表数据分页显示代码开始
        /// <summary>
        /// 矩阵模板主表数据分页(key查询)
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序</param>
        /// <param name="title">模板名称</param>
        /// <param name="templateType">模板类型(字典Key)</param>
        /// <param name="key">模板子表Key</param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectRectiTemplateMappingMaster> GetMainPagingDataByKey(int pageIndex, int pageSize, string orderby, string title, int templateType, int key)
        {
            // Rows are filtered by MasterKey equal to key and by a Title substring. The type test
            // compares the TypeKey column with @templateType, and passing -1 turns that test off:
            // 3 keeps only rows with TypeKey 3, while -1 keeps every type.
            EntityPagingData<ProjSubProjectRectiTemplateMappingMaster> customerData = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.QueryPaging("MasterKey = @key and Title like N'%'+@title+N'%' and (TypeKey=@templateType OR @templateType=-1)", pageSize, pageIndex, orderby
                , ProjRectiTemplateMappingMasterDal.Database.CreateParameter("@key", key), ProjRectiTemplateMappingMasterDal.Database.CreateParameter("@title", title), ProjRectiTemplateMappingMasterDal.Database.CreateParameter("@templateType", templateType));
            return customerData;
        }
        //矩阵模板主表数据分页显示代码结束

        //根据ID查询矩阵模板主表开始
        /// <summary>
        /// 根据ID得到矩阵模板主表
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns>返回对象</returns>
        public ProjSubProjectRectiTemplateMappingMaster GetSubProjectRectMainByKey(int Key)
        {
            // Looks a master row up by its Key column. Updates and single deletes use this.
            ProjSubProjectRectiTemplateMappingMaster projSubProjectRectiTemplate = ProjRectiTemplateMappingMasterDal.CreateEntity("Key", Key);
            return projSubProjectRectiTemplate;
        }
        //根据ID查询矩阵模板主表结束

        //添加矩阵模板主表开始
        /// <summary>
        /// 增加矩阵模板主表
        /// </summary>
        /// <param name="MasterKey">模板子表主键</param>
        /// <param name="Title">模板名称</param>
        /// <param name="TemplateType">模板类型(字典Key)</param>
        /// <param name="TypeKey">类型Key</param>
        /// <param name="Description">描述</param>
        /// <param name="Sort">排序</param>
        /// <returns></returns>
        public bool AddTemplateMappingMaster(int MasterKey, string Title, int TemplateType, int TypeKey, string Description, int Sort)
        {
            // New master entity. MasterKey links it to the detail row it belongs to.
            ProjSubProjectRectiTemplateMappingMaster projSubProjectRectiTemplateMappingMaster = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.CreateEntity();
            // The Key is the maximum existing master Key plus one, the same rule the other adds
            // use.
            projSubProjectRectiTemplateMappingMaster.Key = Convert.ToInt32(ProjRectiTemplateMappingMasterDal.GetMaxValue("Key")) + 1;
            projSubProjectRectiTemplateMappingMaster.MasterKey = MasterKey;
            projSubProjectRectiTemplateMappingMaster.Title = Title;
            // Convert.ToByte throws an OverflowException for values outside 0 to 255, for
            // TemplateType here and TypeKey on the next line.
            projSubProjectRectiTemplateMappingMaster.TemplateType = Convert.ToByte(TemplateType);
            projSubProjectRectiTemplateMappingMaster.TypeKey = Convert.ToByte(TypeKey);
            projSubProjectRectiTemplateMappingMaster.Description = Description;
            projSubProjectRectiTemplateMappingMaster.Sort = Sort;
            projSubProjectRectiTemplateMappingMaster.Flag = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingMaster.Status = Convert.ToByte(0);
            // Creator and dates are stamped the same way as for detail rows. Flag and Status start
            // at 0.
            projSubProjectRectiTemplateMappingMaster.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projSubProjectRectiTemplateMappingMaster.CreateDate = DateTime.Now;
            projSubProjectRectiTemplateMappingMaster.ModifyDate = DateTime.Now;
            projSubProjectRectiTemplateMappingMaster.Remark = "";
            // Returns true when AddEntity reports at least one added row.
            int success = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.AddEntity(projSubProjectRectiTemplateMappingMaster);
            return success > 0;
        }
        //添加矩阵模板主表结束

        //修改矩阵模板主表开始
        /// <summary>
        /// 修改矩阵模板主表
        /// </summary>
        /// <param name="Key">主键</param>
        /// <param name="MasterKey">模板子表主键</param>
        /// <param name="Title">模板名称</param>
        /// <param name="TemplateType">模板类型(字典Key)</param>
        /// <param name="TypeKey">类型Key</param>
        /// <param name="Description">描述</param>
        /// <param name="Sort">排序</param>
        /// <returns></returns>
        public bool UpdateTemplateMappingMaster(int Key, int MasterKey, string Title, int TemplateType, int TypeKey, string Description, int Sort)
        {
            // Reads the current row so that only the columns assigned below change. Assigning
            // MasterKey can move the row under a different detail row.
            ProjSubProjectRectiTemplateMappingMaster projSubProjectRectiTemplateMappingMaster = GetSubProjectRectMainByKey(Key);
            projSubProjectRectiTemplateMappingMaster.MasterKey = MasterKey;
            projSubProjectRectiTemplateMappingMaster.Title = Title;
            // The byte conversions have the same 0 to 255 range as in the add.
            projSubProjectRectiTemplateMappingMaster.TemplateType = Convert.ToByte(TemplateType);
            projSubProjectRectiTemplateMappingMaster.TypeKey = Convert.ToByte(TypeKey);
            projSubProjectRectiTemplateMappingMaster.Description = Description;
            projSubProjectRectiTemplateMappingMaster.Sort = Sort;
            // Flag and Status are always reset to 0 on update.
            projSubProjectRectiTemplateMappingMaster.Flag = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingMaster.Status = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingMaster.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projSubProjectRectiTemplateMappingMaster.ModifyDate = DateTime.Now;
            // Returns true when UpdateEntity reports at least one affected row.
            int success = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.UpdateEntity(projSubProjectRectiTemplateMappingMaster);
            return success > 0;
        }
        //修改矩阵模板主表结束

        //删除矩阵模板主表开始
        /// <summary>
        /// 批量删除矩阵模板主表
        /// </summary>
        /// <param name="Keys">根据Keys删除矩阵模板主表</param>
        /// <returns></returns>
        public bool DeleteTemplateMappingMaster(string Keys)
        {
            // Splitting works as in the detail batch delete: empty pieces are dropped, and each
            // remaining piece must parse as an int.
            string[] arrayKeys = Keys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < arrayKeys.Length; i++)
            {
                int countMaster = 0;
                // A master row is deleted only when no field row has TemplateKey equal to it.
                // Masters that still have fields are skipped and counted as not deleted.
                if (ProjSubProjectRectiTemplateDal.EntitiesAccessor.Query("TemplateKey=@templateKey", ProjSubProjectRectiTemplateDal.Database.CreateParameter("@templateKey", Convert.ToInt32(arrayKeys[i]))).Count > 0)
                    countMaster = 0;
                else
                    countMaster = 1;
                if (countMaster > 0)
                {
                    bool temp = DeleteTemplateMappingMaster(Convert.ToInt32(arrayKeys[i]));
                    if (temp) success++;
                }
            }
            // True only when every listed key was actually deleted.
            return success == arrayKeys.Length;
        }

        /// <summary>
        /// 根据ID删除矩阵模板主表
        /// </summary>
        /// <param name="Key">ID</param>
        /// <returns></returns>
        public bool DeleteTemplateMappingMaster(int Key)
        {
            // Deletes by the primary key of the looked-up master entity.
            ProjSubProjectRectiTemplateMappingMaster projSubProjectRectiTemplate = ProjRectiTemplateMappingMasterDal.CreateEntity("Key", Key);
            IEntityKey row = projSubProjectRectiTemplate.PrimaryKey;
            int success = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.DeleteEntity(row);
            return success > 0;
        }
        //删除矩阵模板主表结束

        //矩阵模板字段数据分页显示代码开始
        /// <summary>
        /// 矩阵模板字段数据分页(key查询)
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序</param>
        /// <param name="name">字段名称</param>
        /// <param name="key">模板Key</param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectRectiTemplate> GetFieldPagingDataByKey(int pageIndex, int pageSize, string orderby, string name, int key)
        {
            // Lists one template's fields: TemplateKey must equal key, and Name must contain the
            // name text.
            EntityPagingData<ProjSubProjectRectiTemplate> customerData = ProjSubProjectRectiTemplateDal.EntitiesAccessor.QueryPaging("TemplateKey = @key and Name like N'%'+@name+N'%'", pageSize, pageIndex, orderby
                , ProjSubProjectRectiTemplateDal.Database.CreateParameter("@key", key), ProjSubProjectRectiTemplateDal.Database.CreateParameter("@name", name));
            return customerData;
        }
        /// <summary>
        /// 查询矩阵模板字段
        /// </summary>
        /// <param name="TemplateKey">模板Key</param>
        /// <returns></returns>
        public IList<ProjSubProjectRectiTemplate> GetAllRectField(int TemplateKey)
        {
            // Returns every field row of the template in one list without paging, with the int
            // formatted into the filter text. GetSubProjectRecordMultyTableByTemplateKey builds
            // its grid columns from the same kind of field list.
            return ProjSubProjectRectiTemplateDal.EntitiesAccessor.Query("TemplateKey = " + TemplateKey);
        }
        //矩阵模板字段数据分页显示代码结束

        //根据ID查询矩阵模板字段开始
        /// <summary>
        /// 根据ID得到矩阵模板字段
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns>返回对象</returns>
        public ProjSubProjectRectiTemplate GetSubProjectRectFieldByKey(int Key)
        {
            // Looks a field row up by its Key column.
            ProjSubProjectRectiTemplate projSubProjectRectiTemplate = ProjSubProjectRectiTemplateDal.CreateEntity("Key", Key);
            return projSubProjectRectiTemplate;
        }
        //根据ID查询矩阵模板字段结束

        //添加矩阵模板字段开始
        /// <summary>
        /// 增加模板字段
        /// </summary>
        /// <param name="TemplateKey"></param>
        /// <param name="Name"></param>
        /// <param name="Description"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public bool AddTemplateDetail(int TemplateKey, string Name,string Description, int Sort)
        {
            ProjSubProjectRectiTemplate projSubProjectRectiTemplateMappingDetail = ProjSubProjectRectiTemplateDal.EntitiesAccessor.CreateEntity();
            // The field Key is the maximum existing Key plus one. Record rows refer to this Key
            // through MainKey.
            projSubProjectRectiTemplateMappingDetail.Key = Convert.ToInt32(ProjSubProjectRectiTemplateDal.GetMaxValue("Key")) + 1;
            projSubProjectRectiTemplateMappingDetail.TemplateKey = TemplateKey;
            projSubProjectRectiTemplateMappingDetail.Name = Name;
            projSubProjectRectiTemplateMappingDetail.Description = Description;
            projSubProjectRectiTemplateMappingDetail.Sort = Sort;
            // Flag and Status start at 0. The creator and dates come from the current login and
            // time.
            projSubProjectRectiTemplateMappingDetail.Flag = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingDetail.Status = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingDetail.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projSubProjectRectiTemplateMappingDetail.CreateDate = DateTime.Now;
            projSubProjectRectiTemplateMappingDetail.ModifyDate = DateTime.Now;
            projSubProjectRectiTemplateMappingDetail.Remark = "";
            int success = ProjSubProjectRectiTemplateDal.EntitiesAccessor.AddEntity(projSubProjectRectiTemplateMappingDetail);
            return success > 0;
        }
        //添加矩阵模板字段结束

        //修改矩阵模板字段开始
        /// <summary>
        /// 修改矩阵模板字段
        /// </summary>
        /// <param name="Key">主键</param>
        /// <param name="TemplateKey"></param>
        /// <param name="Name"></param>
        /// <param name="Description"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public bool UpdateTemplateDetail(int Key, int TemplateKey, string Name, string Description, int Sort)
        {
            // Reads the current field row before applying the changes. Setting TemplateKey can
            // move the field to another master.
            ProjSubProjectRectiTemplate projSubProjectRectiTemplateMappingDetail = GetSubProjectRectFieldByKey(Key);
            projSubProjectRectiTemplateMappingDetail.TemplateKey = TemplateKey;
            projSubProjectRectiTemplateMappingDetail.Name = Name;
            projSubProjectRectiTemplateMappingDetail.Description = Description;
            projSubProjectRectiTemplateMappingDetail.Sort = Sort;
            // Flag and Status are always reset to 0 on update.
            projSubProjectRectiTemplateMappingDetail.Flag = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingDetail.Status = Convert.ToByte(0);
            projSubProjectRectiTemplateMappingDetail.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projSubProjectRectiTemplateMappingDetail.ModifyDate = DateTime.Now;
            int success = ProjSubProjectRectiTemplateDal.EntitiesAccessor.UpdateEntity(projSubProjectRectiTemplateMappingDetail);
            return success > 0;
        }
        //修改矩阵模板字段结束

        //删除矩阵模板字段开始
        /// <summary>
        /// 批量删除矩阵模板字段
        /// </summary>
        /// <param name="Keys">根据Keys删除矩阵模板字段</param>
        /// <returns></returns>
        public bool DeleteTemplateDetail(string Keys)
        {
            // Unlike the detail and master batch deletes, this one does not check for dependent
            // rows: each parsed key is deleted whether or not records point at it through MainKey.
            string[] arrayKeys = Keys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < arrayKeys.Length; i++)
            {
                bool temp = DeleteTemplateDetail(Convert.ToInt32(arrayKeys[i]));
                if (temp) success++;
            }
            // True only when every key deleted a row. An empty Keys string returns true.
            return success == arrayKeys.Length;
        }

        /// <summary>
        /// 根据ID删除矩阵模板字段
        /// </summary>
        /// <param name="Key">ID</param>
        /// <returns></returns>
        public bool DeleteTemplateDetail(int Key)
        {
            // Deletes one field row by the primary key of the looked-up entity.
            ProjSubProjectRectiTemplate projSubProjectRectiTemplate = ProjSubProjectRectiTemplateDal.CreateEntity("Key", Key);
            IEntityKey row = projSubProjectRectiTemplate.PrimaryKey;
            int success = ProjSubProjectRectiTemplateDal.EntitiesAccessor.DeleteEntity(row);
            return success > 0;
        }
        //删除矩阵模板字段结束

        //矩阵分表数据展示代码开始
        /// <summary>
        /// 矩阵分表数据展示
        /// </summary>
        /// <returns></returns>
        public string GetSubProjectRecordMultyTableByTemplateKey(int TemplateKey, int SubProjKey)
        {
            // Passes the column name and value to Query to get this subproject's records, one per
            // filled cell.
            IList<ProjSubProjectRectiRecord> subRecord = ProjSubProjectRectiRecordDal.EntitiesAccessor.Query("SubProjKey", SubProjKey);//子项目矩阵记录表
            // Loads the template's fields. They become the grid's columns, in the order the query
            // returns them.
            IList<ProjSubProjectRectiTemplate> subRectiTemplate = ProjSubProjectRectiTemplateDal.EntitiesAccessor.Query(" TemplateKey = " + TemplateKey);//子项目矩阵字段模板表
            // Rows run up to the highest RowIndex, so a row after a deleted one is still shown.
            int[] arrSubProjKey = subRectiTemplate.Join(subRecord, spRectiTemplate => spRectiTemplate.Key, spRectiRecord => spRectiRecord.MainKey, (spRectiTemplate, spRectiRecord) => spRectiRecord.RowIndex + 1).ToArray();//查出当前模板相关字段查询行数
            int Count = 0;
            // If none of the records belong to this template's fields, Count stays 0 and the
            // result has "total": 0 and an empty rows array.
            if (arrSubProjKey.Count() > 0)//当前模板相关字段有数据行数
            {
                // The largest value becomes the row count. In the example [1, 3], Count is 3, so
                // rows 0, 1 and 2 are all written.
                Count = arrSubProjKey.Max();//查出其中最大值，包含添加时行未关联记录行
            }
            StringBuilder Strjson = new StringBuilder();
            string line = "";
            for (int i = 0; i < Count; i++)//行
            {
                // Key is one-based (i+1), while the rowindex appended later is the zero-based i.
                line = "'Key':" + (i + 1);
                for (int j = 0; j < subRectiTemplate.Count; j++)//字段
                {
                    string Contents = "";
                    // Finds the cell for row i and field j. A missing cell gives an empty string,
                    // and if several records match, only the first one's Content is used.
                    var record = subRecord.Where(spRectiRecord => spRectiRecord.RowIndex == i && spRectiRecord.MainKey == subRectiTemplate[j].Key).Select(spRectiRecord => spRectiRecord.Content).ToArray();//通过实体类分组得到相应内容
                    if (record.Length > 0)
                    {
                        Contents = record[0].ToString();
                    }
                    // Each field's Key becomes the property name, and the content is escaped with
                    // JavaScriptStringEncode before being placed between quotes.
                    line += ",'" + subRectiTemplate[j].Key + "':'" + HttpUtility.JavaScriptStringEncode(Contents) + "'";
                }
                // Wraps the row in braces and adds the zero-based rowindex. For fields 11 and 12
                // with only "a" in field 11 at row 0, this builds
                // {'Key':1,'11':'a','12':'','rowindex':0}.
                line = "{" + line + ",'rowindex':" + i + "}";
                // Puts a comma before every row except the first.
                if (i > 0) Strjson.Append(",");
                Strjson.Append(line);
            }
            // total is the computed row count, not the number of records.
            string jsonstr = "{ 'total': " + Count + ", 'rows': [" + Strjson + "]}";
            // The text is assembled with single quotes and switched to double quotes at the end,
            // so the output uses JSON-style quoting.
            jsonstr = jsonstr.Replace("'", "\"");
            return jsonstr;
        }
        //矩阵分表数据展示代码结束

        //矩阵分表数据展示代码开始
        /// <summary>
        /// 矩阵分表数据展示（根据模板Key查询）
        /// </summary>
        /// <returns></returns>
        public IList<object> GetSubProjectRecordByTemplateKey(int TemplateKey,int RowIndex)
        {
            // Loads every record and every field with empty filters and narrows them in memory.
            // Records are not limited to one subproject.
            IList<ProjSubProjectRectiRecord> subRecord = ProjSubProjectRectiRecordDal.EntitiesAccessor.Query("");//子项目矩阵记录表
            IList<ProjSubProjectRectiTemplate> subRectiTemplate = ProjSubProjectRectiTemplateDal.EntitiesAccessor.Query("");//子项目矩阵字段模板表
            //查询矩阵动态显示信息代码
            var queryTable = subRectiTemplate.GroupJoin(subRecord, spRectiTemplate => spRectiTemplate.Key, spRectiRecord => spRectiRecord.MainKey, (spRectiTemplate, spRecti) => new { spRectiTemplate, spRecti }).
                SelectMany(e => e.spRecti.DefaultIfEmpty(), (e, spRectiList) => new { e, spRectiList }).Where(e => e.e.spRectiTemplate.TemplateKey == TemplateKey).
                Select(e => new
                {
                    Key = e.e.spRectiTemplate.Key,
                    TemplateKey = e.e.spRectiTemplate.TemplateKey,
                    Name = e.e.spRectiTemplate.Name,
                    TypeKey = e.e.spRectiTemplate.TypeKey,
                    RecordKey = e.spRectiList == null ? 0 : e.spRectiList.Key,
                    SubProjKey = e.spRectiList == null ? 0 : e.spRectiList.SubProjKey,
                    MainKey = e.spRectiList == null ? 0 : e.spRectiList.MainKey,
                    Content = e.spRectiList == null ? "" : e.spRectiList.Content,
                    RowIndex = e.spRectiList == null ? -1 : e.spRectiList.RowIndex,
                    Description = e.e.spRectiTemplate.Description,
                    Sort = e.e.spRectiTemplate.Sort
                });
            // ToArray runs the query once, and the array of anonymous objects is returned as
            // IList<object>.
            var array = queryTable.ToArray();
            return array;
        }
        //矩阵分表数据展示代码结束

        //根据用户选择的项目阶段和子项目工作状态查询最上方矩阵基本信息代码开始
        /// <summary>
        /// 根据子项目主键查询矩阵主表
        /// </summary>
        /// <param name="SubProjKey">子项目主键</param>
        /// <returns></returns>
        public int GetRectRectiMasterKey(int SubProjKey)
        {
            // Loads all detail, master and field rows. Only the records are limited to the given
            // subproject.
            IList<ProjSubProjectRectiTemplateMappingDetail> spRectiMainList = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.Query("");//矩阵模板子表
            IList<ProjSubProjectRectiTemplateMappingMaster> spRectiMasterList = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.Query("");//矩阵模板主表
            IList<ProjSubProjectRectiTemplate> spRectiTemplateList = ProjSubProjectRectiTemplateDal.EntitiesAccessor.Query("");//子项目矩阵字段模板表
            IList<ProjSubProjectRectiRecord> spRectiRecordList = ProjSubProjectRectiRecordDal.EntitiesAccessor.Query(" SubProjKey=" + SubProjKey);//子项目矩阵记录表
            //查询出矩阵模板子表主键列表
            var spRectiKeyList = spRectiRecordList.Join(spRectiTemplateList, spRectiRecord => spRectiRecord.MainKey, spRectiTemplate => spRectiTemplate.Key, (spRectiRecord, spRectiTem) => new { spRectiRecord, spRectiTemplate = spRectiTem })
                            .Join(spRectiMasterList, e => e.spRectiTemplate.TemplateKey, spRectiMaster => spRectiMaster.Key, (e, spRectiMastKey) => new { e, spRectiMast = spRectiMastKey }).Join(spRectiMainList, e => e.spRectiMast.MasterKey, spRectiMain => spRectiMain.Key, (e, spRectiM) => new { e, spRectiMain = spRectiM })
                            .GroupBy(e => e.spRectiMain.Key, e => e.spRectiMain.Key).SelectMany(spRecti => spRecti.DefaultIfEmpty(), (spRecti, spRectiList) => spRecti.Key);
            // -1 is returned when the subproject has no records or none of them reach a detail
            // row.
            int KeyList = -1;
            if (spRectiKeyList.Count() > 0)//是否查询到了数据
            {
                // Distinct keeps first-seen order, so the detail Key reached by the earliest
                // joined record wins. If records lead to details 5 and then 8, the result is 5.
                int[] array = spRectiKeyList.Distinct().ToArray();
                KeyList = array[0];
            }
            return KeyList;
        }
        //根据用户选择的项目阶段和子项目工作状态查询最上方矩阵基本信息代码结束

        //矩阵记录Key查询代码开始
        /// <summary>
        /// 根据主键得到矩阵记录
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns>返回对象</returns>
        public ProjSubProjectRectiRecord GetSubProjectRectContentByKey(int Key)
        {
            // Looks a record up by its Key column. UpdateTemplateContent uses this.
            ProjSubProjectRectiRecord subRectiRecord = ProjSubProjectRectiRecordDal.CreateEntity("Key", Key);
            return subRectiRecord;
        }

        /// <summary>
        /// 根据子项目主键、主矩阵、分矩阵行数Rect rowindex查询记录主键
        /// </summary>
        /// <param name="SubProjKey">子项目主键</param>
        /// <param name="MainKey">主矩阵</param>
        /// <param name="RowIndex">分矩阵行数Rect rowindex</param>
        /// <returns>记录主键</returns>
        public int GetRectRecordKey(int SubProjKey, int MainKey, int RowIndex)
        {
            // A (SubProjKey, MainKey, RowIndex) triple names one cell. The int values are
            // formatted into the filter text.
            IList<ProjSubProjectRectiRecord> subRectiRecord = ProjSubProjectRectiRecordDal.EntitiesAccessor.Query(" SubProjKey=" + SubProjKey + " and MainKey=" + MainKey + " and RowIndex=" + RowIndex);
            if (subRectiRecord.Count > 0)
            {
                // When several records share the triple, the Key of the first one returned is
                // used.
                return subRectiRecord[0].Key;
            }
            else
            {
                // 0 means no record exists for that cell yet.
                return 0;
            }
        }
        //矩阵记录Key查询代码结束

        //添加矩阵记录开始
        public bool AddTemplateContent(int SubProjKey,int MainKey,string Content,int RowIndex)
        {
            // Records get no Flag, Status or audit stamps. Only the key, the cell's location and
            // its Content are set.
            ProjSubProjectRectiRecord projSubProjRectiTemplate = ProjSubProjectRectiRecordDal.EntitiesAccessor.CreateEntity();
            // The new record Key is the maximum existing Key plus one.
            projSubProjRectiTemplate.Key = Convert.ToInt32(ProjSubProjectRectiRecordDal.GetMaxValue("Key")) + 1;
            projSubProjRectiTemplate.SubProjKey = SubProjKey;
            projSubProjRectiTemplate.MainKey = MainKey;
            projSubProjRectiTemplate.RowIndex = RowIndex;
            projSubProjRectiTemplate.Content = Content;
            int success = ProjSubProjectRectiRecordDal.EntitiesAccessor.AddEntity(projSubProjRectiTemplate);
            return success > 0;
        }
        //添加矩阵记录结束

        //修改矩阵记录开始
        public bool UpdateTemplateContent(int Key, string Content)
        {
            // Only Content changes. The cell's location (SubProjKey, MainKey, RowIndex) stays as
            // stored.
            ProjSubProjectRectiRecord projSubProjectRectiTemplateMappingDetail = GetSubProjectRectContentByKey(Key);
            projSubProjectRectiTemplateMappingDetail.Content = Content;
            int success = ProjSubProjectRectiRecordDal.EntitiesAccessor.UpdateEntity(projSubProjectRectiTemplateMappingDetail);
            return success > 0;
        }
        //修改矩阵记录结束

        //删除矩阵记录开始
        /// <summary>
        /// 批量删除矩阵记录
        /// </summary>
        /// <param name="Keys">根据Keys删除矩阵记录</param>
        /// <returns></returns>
        public bool DeleteTemplateContent(string Keys)
        {
            // Deletes each listed record Key with no dependency check. The result is true only
            // when every key deleted a row.
            string[] arrayKeys = Keys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < arrayKeys.Length; i++)
            {
                bool temp = DeleteTemplateContent(Convert.ToInt32(arrayKeys[i]));
                if (temp) success++;
            }
            return success == arrayKeys.Length;
        }

        /// <summary>
        /// 根据ID删除矩阵模板记录表
        /// </summary>
        /// <param name="Key">ID</param>
        /// <returns></returns>
        public bool DeleteTemplateContent(int Key)
        {
            // Deletes one record by the primary key of the looked-up entity.
            ProjSubProjectRectiRecord subProjRectiRecord = ProjSubProjectRectiRecordDal.CreateEntity("Key", Key);
            IEntityKey row = subProjRectiRecord.PrimaryKey;
            int success = ProjSubProjectRectiRecordDal.EntitiesAccessor.DeleteEntity(row);
            return success > 0;
        }

        public bool DeleteTemplateContent(int SubProjKey,int RowIndex)
        {
            // Finds every record of the subproject at this RowIndex, across all fields, which is a
            // whole grid row.
            IList<ProjSubProjectRectiRecord> subProjRectiRecord = ProjSubProjectRectiRecordDal.EntitiesAccessor.Query(" SubProjKey=" + SubProjKey + " and RowIndex=" + RowIndex);
            int success=0;
            for (int i=0;i<subProjRectiRecord.Count;i++)
            {
                ProjSubProjectRectiRecord subProjRecord = ProjSubProjectRectiRecordDal.CreateEntity("Key", subProjRectiRecord[i].Key);
                IEntityKey row = subProjRecord.PrimaryKey;
                // success is overwritten on each pass, so the result reflects only the last
                // delete. With no matching records the loop never runs and the method returns
                // false.
                success = ProjSubProjectRectiRecordDal.EntitiesAccessor.DeleteEntity(row);
            }
            
            return success > 0;
        }
        //删除矩阵记录结束

        //ajax验证模板名称是否已经存在开始
        public int AjaxValidate(string DBField,string Value)
        {
            // Passes the column name and value straight to Query on the detail table. It returns
            // the first match's Key, or -1 when none exists.
            IList<ProjSubProjectRectiTemplateMappingDetail> spNameDetail = ProjRectiTemplateMappingDetailDal.EntitiesAccessor.Query(DBField, Value);//矩阵模板子表
            if (spNameDetail.Count > 0)
            {
                return spNameDetail[0].Key;
            }
            else return -1;
        }
        //ajax验证模板名称是否已经存在结束

        //ajax主表验证模板名称是否已经存在开始
        public int AjaxValidate1(string DBField, string Value)
        {
            // Same check against the master table. The result is the first matching Key or -1.
            IList<ProjSubProjectRectiTemplateMappingMaster> spNameMaster = ProjRectiTemplateMappingMasterDal.EntitiesAccessor.Query(DBField, Value);//矩阵模板主表
            if (spNameMaster.Count > 0)
            {
                return spNameMaster[0].Key;
            }
            else return -1;
        }
        //ajax主表验证模板名称是否已经存在结束

        //ajax字段表验证字段名称是否已经存在开始
        public int AjaxValidate2(string DBField, string Value)
        {
            // Same check against the field table. The result is the first matching Key or -1.
            IList<ProjSubProjectRectiTemplate> spNameField = ProjSubProjectRectiTemplateDal.EntitiesAccessor.Query(DBField, Value);//矩阵模板字段表
            if (spNameField.Count > 0)
            {
                return spNameField[0].Key;
            }
            else return -1;
        }
        //ajax字段表验证字段名称是否已经存在结束
    }
}
