/*
 * Wraps a lazily created BusiLinkMan accessor to page, fetch, add, update, delete and look up
 * contact rows. Queries pass filter text and named parameters to QueryPaging. Writes build or load
 * an entity, copy the arguments onto it, and stamp audit fields from the logged-in user in
 * PlatformContext. They report success as an affected-row count above zero. Add, update and delete
 * reach the accessor through the backing field, which is filled only because each of them first
 * goes through the ContactDal property or GetContactByKey.
 */
using System;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform;

namespace SOLVOTRA.Platform.Controller.Business
{
    /// <summary>
    /// 客户联系人控制器  
    /// </summary>
    public class ContactController : BaseController
    {
        #region DAL

        /// <summary>
        /// Stays null until ContactDal is first read; after that the same accessor is reused for
        /// the life of this controller.
        /// </summary>
        private EntityObjectAccessor<BusiLinkMan> contactDal = null;
        public EntityObjectAccessor<BusiLinkMan> ContactDal
        {
            get
            {
                if (this.contactDal == null)
                {
                    this.contactDal = new EntityObjectAccessor<BusiLinkMan>();
                }
                return this.contactDal;
            }
        }
        #endregion

        #region  查询方法

        /// <summary>
        /// 获取联系人信息 取得分页对象
        /// </summary>
        /// <returns></returns>
        public EntityPagingData<BusiLinkMan> GetPagingData(Int32 pageIndex, Int32 pageSize, string orderby, string name)
        {
            // The name is bound as @name and wrapped in % wildcards on the SQL side, so an empty
            // name matches every row whose Name is not null; QueryPaging takes pageSize before
            // pageIndex.
            EntityPagingData<BusiLinkMan> pData = ContactDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, ContactDal.Database.CreateParameter("@name", name));

            return pData;
        }

        /// <summary>
        /// 获取客户的联系人列表
        /// </summary>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="orderby">排序字段 即列名+asc或desc</param>
        /// <param name="key">客户主键</param>
        /// <returns></returns>
        public EntityPagingData<BusiLinkMan> GetPagingDataByKey(Int32 pageIndex, Int32 pageSize, string orderby, string key)
        {
            // Filters on exact CustomerKey equality; the key arrives as a string parameter and the
            // database does the comparison.
            EntityPagingData<BusiLinkMan> pData = ContactDal.EntitiesAccessor.QueryPaging("CustomerKey = @key", pageSize, pageIndex, orderby, ContactDal.Database.CreateParameter("@key", key));

            return pData;
        }

        /// <summary>
        /// 获取联系人信息 取得分页对象
        /// </summary>
        /// <returns></returns>
        public EntityPagingData<BusiLinkMan> GetPagingData(Int32 pageIndex, Int32 pageSize, string orderby, String Name, Int32 Sex  )
        {
            // Passing -1 as Sex makes the OR branch true, which turns the sex filter off so only
            // the name filter applies; any other value must equal SexKey.
            EntityPagingData<BusiLinkMan> pData = ContactDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (SexKey = @sex OR @sex = -1 )", pageSize, pageIndex, orderby, ContactDal.Database.CreateParameter("@name", Name), ContactDal.Database.CreateParameter("@sex", Sex));

            return pData;
        }

        /// <summary>
        /// 按主键取得联系人基本信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public BusiLinkMan GetContactByKey(Int32 Key)
        {
            // Loads the single entity whose Key column equals Key.
            return this.ContactDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 按用户主键取得联系人基本信息
        /// </summary>
        /// <param name="UserKey"></param>
        /// <returns></returns>
        public BusiLinkMan GetContactByUserKey(Int32 UserKey)
        {
            return this.ContactDal.CreateEntity("UserKey", UserKey);
        }
        #endregion

        #region     操作总方法



        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <returns></returns>
        public Boolean AddContact(String Name, Int32 SexKey, String Birthday, String Tel,
            String Phone, String Email, String Address, String ZipCode, String QQ, 
            String MSN, Int32 CustomerKey, String Department, String Position,  String Remark)
        {
            // Reading ContactDal here also initialises the backing field that AddEntity is called
            // on below.
            BusiLinkMan obj = this.ContactDal.EntitiesAccessor.CreateEntity();
            
            // The new key is the current maximum plus one, e.g. a maximum of 41 gives Key 42 and
            // Code "42"; if GetMaxValue yields null, Convert.ToInt32 gives 0 and the first key is
            // 1.
            obj.Key = Convert.ToInt32(ContactDal.GetMaxValue("Key"))+1;

            obj.Code = Convert.ToString(obj.Key);
            obj.Name = Name;
            // Convert.ToByte throws OverflowException for values outside 0 to 255.
            obj.SexKey = Convert.ToByte(SexKey);
            DateTime myDate = Convert.ToDateTime("1/1/1753 12:00:00");
            // TryParse overwrites myDate (with DateTime.MinValue on failure), so an empty or
            // unparseable Birthday goes to the else branch and is stored as the fixed 1/1/1753
            // date.
            if (DateTime.TryParse(Birthday, out myDate))
            {
                obj.Birthday = myDate;
            }
            else
            {
                obj.Birthday = Convert.ToDateTime("1/1/1753 12:00:00");
            }

            obj.Tel = Tel;
            obj.Phone = Phone;
            obj.Email = Email;
            obj.Address = Address;
            obj.ZipCode = ZipCode;
            obj.QQ = QQ;
            obj.MSN = MSN;            
            obj.CustomerKey = CustomerKey;
            obj.Department = Department;
            obj.Position = Position;
            // CreateDate and ModifyDate both get the insert time; ModifyUser is left unset on
            // insert.
            obj.CreateDate = DateTime.Now;
            obj.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            obj.ModifyDate = DateTime.Now;
            obj.Remark = Remark;
            int num = contactDal.EntitiesAccessor.AddEntity(obj);
            // Success is judged only by AddEntity reporting at least one affected row.
            return num > 0;
        }

        /// <summary>
        /// 修改联系人
        /// </summary>
        /// <returns></returns>
        public Boolean UpdateContact(Int32 Key, String Name, Int32 SexKey, String Birthday, String Tel,
            String Phone, String Email, String Address, String ZipCode, String QQ,
            String MSN, Int32 CustomerKey, String Department, String Position, String Remark)
        {
            // Loading the stored entity first keeps CreateDate and CreateUser as they were, since
            // only the listed fields are overwritten; it also initialises the backing field used
            // by UpdateEntity.
            BusiLinkMan obj = this.GetContactByKey(Key);
            // Code is kept equal to the key, the same way AddContact derives it.
            obj.Code = Convert.ToString(Key);
            obj.Name = Name;
            obj.SexKey = Convert.ToByte(SexKey);
            DateTime tempdt = DateTime.MinValue;
            // An unparseable birthday gets the same fixed fallback date as on insert.
            bool b = DateTime.TryParse(Birthday, out tempdt);
            if (b)
            {
                obj.Birthday = tempdt;
            }
            else
            {
                obj.Birthday = Convert.ToDateTime("1/1/1753 12:00:00");
            }

            obj.Tel = Tel;
            obj.Phone = Phone;
            obj.Email = Email;
            obj.Address = Address;
            obj.ZipCode = ZipCode;
            obj.QQ = QQ;
            obj.MSN = MSN;            
            obj.CustomerKey = CustomerKey;
            obj.Department = Department;
            obj.Position = Position;            
            obj.ModifyDate = DateTime.Now;
            obj.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            obj.Remark = Remark;
            int num = contactDal.EntitiesAccessor.UpdateEntity(obj);
            return num > 0;
        }

        /// <summary>
        /// 批量删除联系人
        /// </summary>
        /// <returns></returns>
        public Boolean DeleteContact(string Keys)
        {
            // Empty entries are dropped, e.g. "3,,5" deletes keys 3 and 5; an empty Keys string
            // gives no entries and returns true.
            string[] strs = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int sucessCount = 0;
            for (int i = 0; i < strs.Length; i++)
            {
                // A failed delete does not stop the loop; a non-numeric entry throws
                // FormatException, and deletions already done stay in place.
                bool temp = DeleteContact(Convert.ToInt32(strs[i]));
                if (temp)
                    sucessCount++;
            }

            // True only when every listed key was deleted.
            return sucessCount == strs.Length;
        }
        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public Boolean DeleteContact(Int32 Key)
        {
            // The entity is loaded so its PrimaryKey can be handed to DeleteEntity; this also
            // initialises the backing field used next.
            BusiLinkMan obj = this.GetContactByKey(Key);
            var key = obj.PrimaryKey;

            int num = contactDal.EntitiesAccessor.DeleteEntity(key);
            return num > 0;

        }

        /// <summary>
        /// The key of the contact whose DBField holds Value, or -1 (ContactService.AjaxValidate).
        /// </summary>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField names the column to match; when several rows match, only the first in the
            // order Query returns is reported.
            var list = ContactDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
                return list[0].Key;
            return -1;
        }
        #endregion

    }
}
