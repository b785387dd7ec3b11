/*
 * Maintains project permission records: listing, name searches with or without paging, adding,
 * updating, validating and deleting, all through one ORM accessor created on first use. New
 * permissions take the current largest Key plus one and start with Type, Flag and Status at 0, and
 * updates write those same zeros again. Batch deletion accepts comma-separated keys and succeeds
 * only when every key is deleted.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine.Common;
using System.Transactions;

namespace SOLVOTRA.Platform.Controller.Project
{
    public class PowerController : BaseController
    {
        private EntityObjectAccessor<ProjPower> powerDal;
        public EntityObjectAccessor<ProjPower> PowerDal
        {
            get
            {
                // Built lazily, then kept for this controller's lifetime.
                if (null == powerDal)
                {
                    powerDal = new EntityObjectAccessor<ProjPower>();
                }
                return powerDal;
            }
        }
        /// <summary>
        /// 获取所有权限
        /// </summary>
        /// <returns></returns>
        public IList<ProjPower> GetAllPower()
        {
            return PowerDal.EntitiesAccessor.QueryAll();
        }

        public EntityPagingData<ProjPower> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Name is matched as a substring through % wildcards on both sides, so an empty name
            // matches every non-null Name. pageSize is passed before pageIndex.
            EntityPagingData<ProjPower> paging = PowerDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ",
                pageSize, pageIndex, orderby,
                PowerDal.Database.CreateParameter("@name", name)
                );
            return paging;
        }

        public IList<ProjPower> GetPower(string name)
        {
            // Same substring match as GetPagingData, but returns all matches without paging.
            return PowerDal.EntitiesAccessor.Query(" Name like N'%'+@name+N'%' ",
                PowerDal.Database.CreateParameter("@name", name));
        }

        /// <summary>
        /// 按关键字获得权限
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns></returns>
        public ProjPower GetPowerByKey(int Key)
        {
            // Permissions are looked up by their Key column; update and delete both start here.
            return PowerDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 新增权限
        /// </summary>
        /// <param name="Code">编号</param>
        /// <param name="Name">名称</param>
        /// <param name="Description">描述</param>
        /// <returns></returns>
        public bool AddPower(string Code, string Name, string Description)
        {
            ProjPower projPower = PowerDal.EntitiesAccessor.CreateEntity();
            // Key is the largest existing Key plus one, and a null maximum converts to 0, giving
            // Key 1. For example, a largest Key of 20 gives 21.
            projPower.Key = Convert.ToInt32(PowerDal.GetMaxValue("Key")) + 1;
            projPower.Name = Name;
            projPower.Code = Code;
            projPower.Description = Description;
            // Type, Flag and Status are not parameters and always start at 0.
            projPower.Type = Convert.ToByte(0);
            projPower.Flag = Convert.ToByte(0);
            projPower.Status = Convert.ToByte(0);
            projPower.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projPower.CreateDate = DateTime.Now;
            projPower.ModifyDate = DateTime.Now;
            projPower.Remark = "";
            //保存实体数据到数据库
            int rValue = PowerDal.EntitiesAccessor.AddEntity(projPower);
            //返回保存结果
            return rValue > 0;
        }
        /// <summary>
        /// 修改权限
        /// </summary>
        /// <param name="Key">主键</param>
        /// <param name="Code">编号</param>
        /// <param name="Name">名称</param>
        /// <param name="Description">描述</param>
        /// <returns></returns>
        public bool UpdatePower(int Key, string Code, string Name, string Description)
        {
            ProjPower projPower = GetPowerByKey(Key);
            projPower.Name = Name;
            projPower.Code = Code;
            projPower.Description = Description;
            // Every update forces Type, Flag and Status back to 0 and Remark to an empty string,
            // overwriting the stored values.
            projPower.Type = Convert.ToByte(0);
            projPower.Flag = Convert.ToByte(0);
            projPower.Status = Convert.ToByte(0);
            projPower.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            projPower.ModifyDate = DateTime.Now;
            projPower.Remark = "";
            //保存实体数据到数据库
            int rValue = PowerDal.EntitiesAccessor.UpdateEntity(projPower);
            //返回保存结果
            return rValue > 0;
        }
        /// <summary>
        /// 批量删除权限
        /// </summary>
        /// <param name="Keys">key集合，用逗号隔开</param>
        /// <returns></returns>
        public bool DeletePower(string Keys)
        {
            // Empty entries are dropped, so "1,,3" deletes keys 1 and 3. A non-numeric entry
            // throws FormatException after the earlier deletes have run.
            string[] id = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int okCount = 0;
            for (int i = 0; i < id.Length; i++)
            {
                bool flag = DeletePower(Convert.ToInt32(id[i]));
                if (flag)
                {
                    okCount++;
                }
            }
            // True only when each key was deleted; an empty list gives true.
            return okCount == id.Length;
        }
        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns></returns>
        public bool DeletePower(int Key)
        {
            ProjPower projPower = GetPowerByKey(Key);
            IEntityKey pKey = projPower.PrimaryKey;
            int rValue = PowerDal.EntitiesAccessor.DeleteEntity(pKey);
            return rValue > 0;
        }
        /// <summary>
        /// 验证权限
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the Key of the first permission whose DBField column equals Value, or -1
            // when none matches.
            IList<ProjPower> lst = PowerDal.EntitiesAccessor.Query(DBField, Value);
            if (lst.Count > 0)
            {
                return lst[0].Key;
            }
            else
            {
                return -1;
            }
        }
    }
}
