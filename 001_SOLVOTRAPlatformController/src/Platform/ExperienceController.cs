/*
 * Lets a caller page, add, update, validate and delete an employee's work-experience records
 * through one ORM accessor created on first use. Dates arrive as strings and are parsed with
 * Convert.ToDateTime, and the experience type arrives as an int and is narrowed to a byte. Create
 * and modify stamps come from the logged-in user in PlatformContext. Batch deletion splits a
 * comma-separated ID list and reports success only when every single delete succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine.Common;
using System.Transactions;

namespace SOLVOTRA.Platform.Controller.Platform
{
    public class ExperienceController : BaseController
    {
        private EntityObjectAccessor<EmpExperience> experienceDal;

        public EntityObjectAccessor<EmpExperience> ExperienceDal
        {
            get
            {
                // Built on first read and reused for the life of this controller.
                if (null == experienceDal)
                {
                    experienceDal = new EntityObjectAccessor<EmpExperience>();
                }
                return experienceDal;
            }
        }

        /// <summary>
        /// 取得工作经历信息
        /// </summary>
        /// <param name="Id">Id关键字</param>
        /// <returns></returns>
        public EmpExperience GetExperienceById(int Id)
        {
            // Experiences are looked up by ID; update and delete both load through here first.
            return ExperienceDal.CreateEntity("ID", Id);
        }

        /// <summary>
        /// 查询工作经历分页数据
        /// </summary>
        /// <param name="pageIndex">当前页索引</param>
        /// <param name="pageSize">当前页大小</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="EmpKey">员工Key</param>
        /// <returns></returns>
        public EntityPagingData<EmpExperience> GetPagingData(int pageIndex, int pageSize, string orderby, int EmpKey)
        {
            // Keeps only the given employee's rows. QueryPaging takes pageSize before pageIndex,
            // the reverse of this method's parameter order.
            EntityPagingData<EmpExperience> paging = ExperienceDal.EntitiesAccessor.QueryPaging("(EmpKey = @empKey)",
                pageSize, pageIndex, orderby,
                ExperienceDal.Database.CreateParameter("@empKey", EmpKey));

            return paging;
        }

        /// <summary>
        /// 插入工作经历
        /// </summary>
        /// <param name="EmpKey">员工Key</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="Name">名称</param>
        /// <param name="Location">地点</param>
        /// <param name="ExperienceType">工作类型</param>
        /// <param name="Summary">描述</param>
        /// <returns></returns>
        public bool AddExperience(int EmpKey,string BeginDate,string EndDate,string Name, string Location,int ExperienceType, string Summary)
        {
            EmpExperience empExperience = ExperienceDal.EntitiesAccessor.CreateEntity();
            empExperience.EmpKey = EmpKey;
            // Convert.ToDateTime parses with the current culture, returns DateTime.MinValue for
            // null and throws FormatException for text it cannot read.
            empExperience.BeginDate = Convert.ToDateTime(BeginDate);
            empExperience.EndDate = Convert.ToDateTime(EndDate);
            empExperience.Name = Name;
            empExperience.Location = Location;
            // Convert.ToByte throws OverflowException for types outside 0 to 255.
            empExperience.ExperienceType = Convert.ToByte(ExperienceType);
            empExperience.Summary = Summary;

            // Remark is not a parameter and starts as an empty string.
            empExperience.Remark = "";
            empExperience.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            empExperience.CreateDate = DateTime.Now;
            empExperience.ModifyDate = DateTime.Now;
            //保存实体数据到数据库
            int rValue = ExperienceDal.EntitiesAccessor.AddEntity(empExperience);
            //返回保存结果
            return rValue > 0;
        }

        /// <summary>
        /// 更新工作经历
        /// </summary>
        /// <param name="Id">Id关键字</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="Name">名称</param>
        /// <param name="Location">地点</param>
        /// <param name="ExperienceType">工作类型</param>
        /// <param name="Summary">描述</param>
        /// <returns></returns>
        public bool UpdateExperience(int Id, string BeginDate, string EndDate, string Name, string Location, int ExperienceType, string Summary)
        {
            // EmpKey is not a parameter, so this method cannot move an experience to another
            // employee. Remark, CreateUser and CreateDate keep their stored values; only the
            // modify stamps change.
            EmpExperience empExperience = GetExperienceById(Id);
            empExperience.BeginDate = Convert.ToDateTime(BeginDate);
            empExperience.EndDate = Convert.ToDateTime(EndDate);
            empExperience.Name = Name;
            empExperience.Location = Location;
            empExperience.ExperienceType = Convert.ToByte(ExperienceType);
            empExperience.Summary = Summary;

            empExperience.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            empExperience.ModifyDate = DateTime.Now;
            //保存实体数据到数据库
            int rValue = ExperienceDal.EntitiesAccessor.UpdateEntity(empExperience);
            //返回保存结果
            return rValue > 0;
        }

        /// <summary>
        /// 删除工作经历信息
        /// </summary>
        /// <param name="IDs">Ids关键字</param>
        /// <returns></returns>
        public bool DeleteExperience(string IDs)
        {
            // Empty entries between commas are dropped, so "4,,9" deletes IDs 4 and 9. A
            // non-numeric entry throws FormatException partway through, and the earlier deletions
            // stay done.
            string[] id = IDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int okCount = 0;
            for (int i = 0; i < id.Length; i++)
            {
                bool flag = DeleteExperience(Convert.ToInt32(id[i]));
                if (flag)
                {
                    okCount++;
                }
            }
            // True only if each delete succeeded; an empty list yields true.
            return okCount == id.Length;
        }

        /// <summary>
        /// 删除工作经历信息
        /// </summary>
        /// <param name="Id">Id关键字</param>
        /// <returns></returns>
        public bool DeleteExperience(int Id)
        {
            // The record is loaded first so its PrimaryKey can be handed to DeleteEntity.
            EmpExperience empExperience = GetExperienceById(Id);
            IEntityKey pKey = empExperience.PrimaryKey;
            int rValue = ExperienceDal.EntitiesAccessor.DeleteEntity(pKey);
            return rValue > 0;
        }

        /// <summary>
        /// 验证工作经历信息，是否已存在
        /// </summary>
        /// <param name="DBField">数据库字段</param>
        /// <param name="Value">验证值</param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the ID of the first record whose DBField column equals Value, or -1 if none
            // does.
            IList<EmpExperience> lst = ExperienceDal.EntitiesAccessor.Query(DBField, Value);
            if (lst.Count > 0)
            {
                return lst[0].ID;
            }
            else
            {
                return -1;
            }
        }
    }
}
