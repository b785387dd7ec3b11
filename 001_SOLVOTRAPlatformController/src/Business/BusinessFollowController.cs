/*
 * Reads, pages, creates, updates and deletes business follow-up records through one lazily created
 * entity accessor that all the methods share. Lookups and paging build parameterized filters. Add
 * and update take the contact date and form code as strings, convert them, and stamp the current
 * session user and the clock before saving. The comma-list delete splits its input and calls the
 * single-key delete once per entry; that delete loads the record by key to obtain its primary key
 * object.
 */
using System;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Controller.Business
{
    public class BusinessFollowController
    {
        /// <summary>
        /// Backing field for BusinessFollowDal; it stays null until the property is first read.
        /// </summary>
        private EntityObjectAccessor<BusiBusinessFollow> businessFollowDal;

        /// <summary>
        /// Created on first access and then reused by every method of this instance, so all queries
        /// and writes go through the same accessor.
        /// </summary>
        public EntityObjectAccessor<BusiBusinessFollow> BusinessFollowDal
        {
            get
            {
                if (businessFollowDal == null)
                {
                    businessFollowDal = new EntityObjectAccessor<BusiBusinessFollow>();
                }
                return businessFollowDal;
            }
        }

        /// <summary>
        /// 分页查询关注记录。
        /// </summary>
        /// <returns>分页数据</returns>
        public EntityPagingData<BusiBusinessFollow> GetPagingData(int pageIndex, int pageSize, string orderby, int CustomerKey, int ProjectKey)
        {
            // A value of -1 in either filter acts as a wildcard. For example, CustomerKey 5 with
            // ProjectKey -1 makes the second clause true for every row, so the query returns all
            // of customer 5's records across projects. QueryPaging receives pageSize before
            // pageIndex, which is the reverse of this method's parameter order.
            EntityPagingData<BusiBusinessFollow> result = BusinessFollowDal.EntitiesAccessor.QueryPaging(" (CustomerKey=@customerKey OR @customerKey=-1) and (ProjectKey = @projectKey OR @projectKey = -1 )", pageSize, pageIndex, orderby,
                BusinessFollowDal.Database.CreateParameter("@customerKey", CustomerKey),
                BusinessFollowDal.Database.CreateParameter("@projectKey", ProjectKey)
                );
            return result;
        }

        /// <summary>
        /// 根据项目查询
        /// </summary>
        /// <returns></returns>
        public EntityPagingData<BusiBusinessFollow> GetPagingDataByProjectKey(int pageIndex, int pageSize, string orderby, int ProjectKey)
        {
            // Unlike GetPagingData, this method has no -1 wildcard. The project key is matched
            // exactly, so -1 matches only rows stored with that key.
            EntityPagingData<BusiBusinessFollow> result = BusinessFollowDal.EntitiesAccessor.QueryPaging("ProjectKey = @projectKey", pageSize, pageIndex, orderby, 
                BusinessFollowDal.Database.CreateParameter("@projectKey", ProjectKey)
                );
            return result;
        }

        /// <summary>
        /// 根据Key查询BusinessFollow记录
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public BusiBusinessFollow GetBusinessFollowByKey(int Key)
        {
            // Loads one record by matching the Key column; the update and delete methods both use
            // this lookup to get the entity they change.
            return BusinessFollowDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 添加一个BusinessFollow
        /// </summary>
        /// <param name="CustomerKey"></param>
        /// <param name="ProjectKey"></param>
        /// <param name="ContactDate"></param>
        /// <param name="BusinessForms"></param>
        /// <param name="ContactMan"></param>
        /// <param name="ContactDept"></param>
        /// <param name="BusiEmployeeKey"></param>
        /// <param name="TechnicalEmployeeKey"></param>
        /// <param name="BusinessProgress"></param>
        /// <param name="Require"></param>
        /// <param name="Difficulties"></param>
        /// <param name="Competitors"></param>
        /// <param name="CompetitiveConditions"></param>
        /// <returns></returns>
        public bool AddBusinessFollow(int CustomerKey, int ProjectKey, string ContactDate, string BusinessForms, string ContactMan, string ContactDept, int BusiEmployeeKey, int TechnicalEmployeeKey,
            string BusinessProgress, string Require, string Difficulties, string Competitors, string CompetitiveConditions)
        {
            BusiBusinessFollow entity = BusinessFollowDal.EntitiesAccessor.CreateEntity();
            // The new key is one more than the largest Key currently stored, so if the highest key
            // is 41 this record gets 42. The maximum is read and the key is used in separate
            // steps.
            entity.Key = Convert.ToInt32(BusinessFollowDal.GetMaxValue("Key")) + 1;
            entity.CustomerKey = CustomerKey;
            entity.ProjectKey = ProjectKey;
            // Convert.ToDateTime throws FormatException on text it cannot parse, and a null string
            // yields DateTime.MinValue.
            entity.ContactDate = Convert.ToDateTime(ContactDate);
            // BusinessForms must be a whole number from 0 to 255. Non-numeric text throws
            // FormatException, a value such as "300" throws OverflowException, and null gives 0.
            entity.BusinessForms = Convert.ToByte(BusinessForms);
            entity.ContactMan = ContactMan;
            entity.ContactDept = ContactDept;
            entity.BusiEmployeeKey = BusiEmployeeKey;
            entity.TechnicalEmployeeKey = TechnicalEmployeeKey;
            entity.BusinessProgress = BusinessProgress;
            entity.Require = Require;
            entity.Difficulties = Difficulties;
            entity.Competitors = Competitors;
            entity.CompetitiveConditions = CompetitiveConditions;
            entity.Remark = "";
            // CurrentUserKey is nullable; when the session holds no user key, Convert.ToInt32
            // turns the null into 0.
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            // Success is reported only when the accessor says at least one row was inserted.
            int count = BusinessFollowDal.EntitiesAccessor.AddEntity(entity);
            return count > 0;
        }

        /// <summary>
        /// 更新BusiBusinessFollow
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="CustomerKey"></param>
        /// <param name="ProjectKey"></param>
        /// <param name="ContactDate"></param>
        /// <param name="BusinessForms"></param>
        /// <param name="ContactMan"></param>
        /// <param name="ContactDept"></param>
        /// <param name="BusiEmployeeKey"></param>
        /// <param name="TechnicalEmployeeKey"></param>
        /// <param name="BusinessProgress"></param>
        /// <param name="Require"></param>
        /// <param name="Difficulties"></param>
        /// <param name="Competitors"></param>
        /// <param name="CompetitiveConditions"></param>
        /// <returns></returns>
        public bool UpdateBusinessFollow(int Key, int CustomerKey, int ProjectKey, string ContactDate, string BusinessForms, string ContactMan, string ContactDept, int BusiEmployeeKey, int TechnicalEmployeeKey,
             string BusinessProgress, string Require, string Difficulties, string Competitors, string CompetitiveConditions)
        {
            // Every editable field is overwritten from the arguments, while CreateUser and
            // CreateDate keep their stored values and only the modify stamps change.
            BusiBusinessFollow entity = GetBusinessFollowByKey(Key);
            entity.CustomerKey = CustomerKey;
            entity.ProjectKey = ProjectKey;
            entity.ContactDate = Convert.ToDateTime(ContactDate);
            entity.BusinessForms = Convert.ToByte(BusinessForms);
            entity.ContactMan = ContactMan;
            entity.ContactDept = ContactDept;
            entity.BusiEmployeeKey = BusiEmployeeKey;
            entity.TechnicalEmployeeKey = TechnicalEmployeeKey;
            entity.BusinessProgress = BusinessProgress;
            entity.Require = Require;
            entity.Difficulties = Difficulties;
            entity.Competitors= Competitors;
            entity.CompetitiveConditions= CompetitiveConditions;
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            int count = BusinessFollowDal.EntitiesAccessor.UpdateEntity(entity);
            return count > 0;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteBusinessFollow(string Keys)
        {
            // Empty entries are dropped, so "3,,7," deletes keys 3 and 7. An entry that is not an
            // integer throws FormatException from Convert.ToInt32 after earlier keys have already
            // been deleted.
            string[] key = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int ret = 0;
            for (int i = 0; i < key.Length; i++)
            {
                bool result = DeleteBusinessFollow(Convert.ToInt32(key[i]));
                if (result)
                    ret++;
            }
            // Returns true only when every listed key was deleted. For "3,7" with only 3 removed,
            // ret is 1 against a length of 2, so the result is false. An empty or all-comma string
            // yields zero keys and returns true.
            return ret == key.Length;
        }

        /// <summary>
        /// 删除一条主键为Key的记录，但不删除任何附件
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns></returns>
        public bool DeleteBusinessFollow(int Key)
        {
            // The record is loaded only to obtain its primary key object, because DeleteEntity
            // takes that object rather than the raw integer.
            BusiBusinessFollow entity = GetBusinessFollowByKey(Key);
            IEntityKey pk = entity.PrimaryKey;
            int result = BusinessFollowDal.EntitiesAccessor.DeleteEntity(pk);
            return result > 0;
        }
    }
}
