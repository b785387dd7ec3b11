/*
 * Reads, pages, adds, updates and deletes an employee's family member records through one lazily
 * built accessor. Updates and deletes first load the entity by its ID column through
 * GetFamilyMemberById and then write or remove it. Writes stamp the current login user's key and
 * the current time, and each write counts as a success when at least one row was affected.
 */
using System;
using System.Data.SqlClient;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 家庭成员控制器
    /// </summary>
    public class FamilyMemberController : BaseController
    { 

        private EntityObjectAccessor<EmpFamilyMember> familyMemberDal;
        /// <summary>
        /// Built on first access and reused afterwards, so every method below shares one accessor.
        /// </summary>
        public EntityObjectAccessor<EmpFamilyMember> FamilyMemberDal
        {
            get
            {
                if (familyMemberDal == null)
                {
                    familyMemberDal = new EntityObjectAccessor<EmpFamilyMember>();
                }
                return familyMemberDal;
            }
        }

        ///<summary>
        ///获取单个家庭成员实体对象
        ///</summary>
        /// <param name="Id">ID</param>
        /// <returns>返回实体</returns>
        public EmpFamilyMember GetFamilyMemberById(int Id)
        {
            return FamilyMemberDal.CreateEntity("ID", Id);
        }

         
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序</param>
        /// <param name="EmpKey">EmpKey</param>
        /// <returns>返回分页数据</returns>
        public EntityPagingData<EmpFamilyMember> GetPagingData(int pageIndex, int pageSize, string orderby, int EmpKey)
        {
            // Restricts rows to one employee through the @empKey parameter; the accessor takes
            // pageSize before pageIndex, the reverse of this method's own parameter order.
            EntityPagingData<EmpFamilyMember> data = FamilyMemberDal.EntitiesAccessor.QueryPaging(
            "(EmpKey = @empKey)",pageSize, pageIndex, orderby, 
                       FamilyMemberDal.Database.CreateParameter("@empKey", EmpKey));
            return data;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="EmpKey">EmpKey</param>
        /// <param name="Name">Name</param>
        /// <param name="SexKey">SexKey</param>
        /// <param name="FamilyMemberType">FamilyMemberType</param>
        /// <param name="WorkUnit">WorkUnit</param>
        /// <param name="Contact">Contact</param>
        /// <param name="Summary">Summary</param>
        /// <returns>返回成功与否</returns>
        public bool AddFamilyMember(int EmpKey, string Name, int SexKey, int FamilyMemberType, string WorkUnit, string Contact, string Summary)
        {
            EmpFamilyMember inputEntity = FamilyMemberDal.EntitiesAccessor.CreateEntity(); 
            inputEntity.EmpKey = EmpKey;
            inputEntity.Name = Name; 
            // Convert.ToByte throws OverflowException for values outside 0 to 255, for example a
            // SexKey of 256, before anything is written.
            inputEntity.SexKey = Convert.ToByte(SexKey);
            inputEntity.FamilyMemberType = Convert.ToByte(FamilyMemberType);
            inputEntity.WorkUnit = WorkUnit;
            inputEntity.Contact = Contact;
            inputEntity.Summary = Summary; 
            // Remark is stored as an empty string, and ModifyDate is set at creation as well as
            // CreateDate.
            inputEntity.Remark = "";
            inputEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            inputEntity.CreateDate = DateTime.Now;
            inputEntity.ModifyDate = DateTime.Now;

            int rowsAffected = FamilyMemberDal.EntitiesAccessor.AddEntity(inputEntity);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 更新家庭成员信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="Name">Name</param>
        /// <param name="SexKey">SexKey</param>
        /// <param name="FamilyMemberType">FamilyMemberType</param>
        /// <param name="WorkUnit">WorkUnit</param>
        /// <param name="Contact">Contact</param>
        /// <param name="Summary">Summary</param>
        /// <returns>更新成功与否</returns>
        public bool UpdateFamilyMember(int Id, string Name, int SexKey, int FamilyMemberType, string WorkUnit, string Contact, string Summary)
        {
            // The stored entity is loaded first, so fields not passed in, such as EmpKey and the
            // create stamps, keep the values it was loaded with.
            EmpFamilyMember updEntity = GetFamilyMemberById(Id);
            updEntity.Name = Name;
            updEntity.SexKey = Convert.ToByte(SexKey);
            updEntity.FamilyMemberType = Convert.ToByte(FamilyMemberType);
            updEntity.WorkUnit = WorkUnit;
            updEntity.Contact = Contact;
            updEntity.Summary = Summary;
            updEntity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            updEntity.ModifyDate = DateTime.Now;
            int rowsAffected = FamilyMemberDal.EntitiesAccessor.UpdateEntity(updEntity);
            return  rowsAffected > 0;
        }

        ///<summary>
        ///批量删除家庭成员
        ///</summary>
        /// <param name="IDs">id集</param>
        public bool DeleteFamilyMember(string IDs)
        {
            // RemoveEmptyEntries drops blank entries, so "3,,7," becomes the two IDs 3 and 7.
            string[] ids = IDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int rowsSuccessAffectCount = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                // Each ID is deleted on its own; a non-numeric entry makes Convert.ToInt32 throw,
                // and deletions already made for earlier entries stay done.
                bool deleteResult = DeleteFamilyMember(Convert.ToInt32(ids[i]));
                if (deleteResult) rowsSuccessAffectCount++;
            }
            // True only if every parsed ID deleted a row: for "3,7" where 7 deletes nothing, the
            // count is 1 of 2 and the result is false, while an empty string gives 0 of 0 and
            // true.
            return rowsSuccessAffectCount == ids.Length;
        }

        ///<summary>
        ///删除家庭成员
        ///</summary>
        /// <param name="Id">ID</param>
        public bool DeleteFamilyMember(int Id)
        {
            EmpFamilyMember entity = GetFamilyMemberById(Id);
            // Deletion goes by the loaded entity's primary key, so the row is fetched once before
            // it is removed.
            ORM.Engine.IEntityKey key = entity.PrimaryKey;
            int rowsAffected = FamilyMemberDal.EntitiesAccessor.DeleteEntity(key);
            return rowsAffected > 0;
        }

        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the ID of the first row whose column named DBField equals Value, or -1 when
            // none match, so a caller can tell whether a value is already taken and by which
            // record.
            var list = FamilyMemberDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
            {
                return list[0].ID;
            }
            return -1;
        }
    }


}
