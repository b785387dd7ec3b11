/*
 * Manages bug records (ComBug) through a lazily created EntityObjectAccessor. It covers loading a
 * bug by key, paged listing, adding, updating and deleting, including deleting several bugs from a
 * comma-separated key list. New keys come from the current maximum Key plus one. The current login
 * user key is read from PlatformContext.Current and recorded on creation or update. Each write
 * method reports success as more than zero affected rows, and bulk delete succeeds only if every
 * single delete succeeds.
 */
using System;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// Bug管理业务类。
    /// </summary>
    public class BugController : BaseController
    {

        //Bug业务类。
        EntityObjectAccessor<ComBug> bugDal;
        /// <summary>
        /// Creates the data accessor on first use; all methods in this class reach the database
        /// through this property.
        /// </summary>
        public EntityObjectAccessor<ComBug> BugDal
        {
            get
            {
                if (bugDal == null)
                {
                    bugDal = new EntityObjectAccessor<ComBug>();
                }
                return bugDal;
            }
        }

        /// <summary>
        /// 根据Key获取Bug实体对象。
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ComBug GetBugByKey(int Key)
        {
            // Loads the bug whose "Key" column equals the given value. The update and delete
            // methods depend on it to get the existing entity.
            return BugDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 分页数据项
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public EntityPagingData<ComBug> GetPagingData(int pageIndex, int pageSize, string orderby)
        {
            // The accessor takes pageSize before pageIndex, which is the reverse of this method's
            // parameter order, so the arguments are swapped on purpose.
            EntityPagingData<ComBug> pagingData =
                BugDal.EntitiesAccessor.QueryPaging(pageSize, pageIndex, orderby);
            return pagingData;
        }

        /// <summary>
        /// 添加Bug
        /// </summary>
        /// <param name="Title">标题</param>
        /// <param name="Description">描述</param>
        /// <param name="Recommend">处理意见</param>
        /// <param name="Type">类型</param>
        /// <param name="Level">等级</param>
        /// <returns></returns>
        public bool AddBug(string Title, string Description, string Recommend, int Type, int Level)
        {        
            ComBug bug = BugDal.EntitiesAccessor.CreateEntity();
            // The new key is the largest existing Key plus one. For example, if the highest Key is
            // 41, the new bug gets 42.
            bug.Key = Convert.ToInt32(BugDal.GetMaxValue("Key")) + 1;
            bug.Title = Title;
            bug.Description = Description;
            bug.Recommend = Recommend;
            bug.Type = Type;
            bug.Level = Level;
            // A new bug starts with empty repair content.
            bug.RepairContent = "";
            // Records the current login user's key, converted to int, as the creator.
            bug.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            bug.CreateDate = DateTime.Now;
            // RepairDate is set to the creation time as well, so a new bug has both dates equal.
            bug.RepairDate = DateTime.Now;
            int reval = BugDal.EntitiesAccessor.AddEntity(bug);
            // AddEntity returns the affected row count, so any positive count means the insert
            // succeeded.
            return reval > 0;      
        }

        /// <summary>
        /// 更新Bug信息。
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Title">标题</param>
        /// <param name="Description">描述</param>
        /// <param name="Recommend">处理意见</param>
        /// <param name="Type">类型</param>
        /// <param name="Level">等级</param>
        /// <returns></returns>
        public bool UpdateBug(int Key, string Title, string Description, string Recommend, int Type, int Level)
        {
            // Loads the stored bug first, so only the fields assigned below change and all other
            // columns keep their stored values.
            ComBug bug = GetBugByKey(Key);
            bug.Title = Title;
            bug.Description = Description;
            bug.Recommend = Recommend;
            bug.Type = Type;
            bug.Level = Level;
            // Each update clears RepairContent, whatever it held before.
            bug.RepairContent = "";
            // The user who updates the bug is recorded as RepairUser, and RepairDate is moved to
            // now.
            bug.RepairUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            bug.RepairDate = DateTime.Now;
            int reval = BugDal.EntitiesAccessor.UpdateEntity(bug);
            return reval > 0;  
        }

        /// <summary>
        /// 根据Key删除某BUG数据。
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteBug(int Key)
        {
            // Loads the entity only to get its PrimaryKey, which DeleteEntity needs.
            ComBug bug = GetBugByKey(Key);
            IEntityKey key = bug.PrimaryKey;
            int reval = BugDal.EntitiesAccessor.DeleteEntity(key);
            return reval > 0;
        }

        /// <summary>
        /// 根据Keys删除多条BUG数据。
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteBug(string Keys)
        {
            // Empty entries are dropped. For example, "3,,5," gives two keys, 3 and 5.
            string[] keyitems = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int sucessCount = 0;
            for (int i = 0; i < keyitems.Length; i++)
            {
                // Each key is parsed and deleted on its own. A non-numeric item makes
                // Convert.ToInt32 throw, which stops the loop, and bugs deleted before it stay
                // deleted.
                bool reval = DeleteBug(Convert.ToInt32(keyitems[i]));
                if (reval) sucessCount++;
            }
            // Returns true only if every key was deleted. An empty or comma-only string yields no
            // keys, so 0 == 0 and the result is true.
            return sucessCount == keyitems.Length;
        }


    }
}
