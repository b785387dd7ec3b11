/*
 * Manages customer records: paged name search, lookup by key or user key, add, update, delete, and
 * a check for an existing value in one field. Each table is reached through an
 * EntityObjectAccessor that the properties below create on first use and then reuse for this
 * controller instance. A new customer gets the next key after the current maximum, read and
 * inserted under a lock shared by all instances. A customer cannot be deleted while any plan
 * project refers to it. Once its row is removed, its contacts and information systems are deleted
 * through the ContactController and InfoSystemController held in fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Data.Common;

//平台引用
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using PlatformData = SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Business
{
    public class CustomerController:BaseController
    {
        /// <summary>
        /// Used only by DeleteCustomer(int), so a deleted customer's contacts are removed through
        /// this controller's DeleteContact rather than through ContactDal directly.
        /// </summary>
        private ContactController contactcontrol = new ContactController();
        private InfoSystemController infosystemcontrol = new InfoSystemController();
        #region 定义持久化类对象
        // Data Persistent Object
        private EntityObjectAccessor<BusiCustomer> customerDal;
        /// <summary>
        /// Created on first read and kept in customerDal. AddCustomer and UpdateCustomer read the
        /// field directly, which works because an earlier call in each method has already gone
        /// through this getter.
        /// </summary>
        public EntityObjectAccessor<BusiCustomer> CustomerDal
        {
            get
            {
                if (customerDal == null)
                {
                    customerDal = new EntityObjectAccessor<BusiCustomer>();
                }
                return customerDal;
            }
        }
        private EntityObjectAccessor<BusiLinkMan> contactDal;
        public EntityObjectAccessor<BusiLinkMan> ContactDal
        {
            get
            {
                if (contactDal == null)
                {
                    contactDal = new EntityObjectAccessor<BusiLinkMan>();
                }
                return contactDal;
            }
        }
        /// <summary>
        /// Created with the controller, unlike the lazy accessors; GetEmployeeListByKey is its only
        /// reader here.
        /// </summary>
        EntityObjectAccessor<EmpEmployee> EmployDal = new EntityObjectAccessor<EmpEmployee>();
        EntityObjectAccessor<BusiCustomer> EmployeeDal = new EntityObjectAccessor<BusiCustomer>();
        /// <summary>
        /// Static, so every CustomerController in the process shares it, and AddCustomer calls run
        /// one at a time from reading the maximum key to the insert.
        /// </summary>
        private static readonly object addCustomerLock = new object();
        private EntityObjectAccessor<BusiInfoSystem> infosystemDal;
        /// <summary>
        /// Used by DeleteCustomer(int) to find the information systems that belong to a customer.
        /// </summary>
        public EntityObjectAccessor<BusiInfoSystem> InfosystermDal
        {
            get
            {
                if (infosystemDal == null)
                {
                    infosystemDal = new EntityObjectAccessor<BusiInfoSystem>();
                }
                return infosystemDal;
            }
        }
        private EntityObjectAccessor<BusiPlanProject> planProjectDal;
        /// <summary>
        /// Read only to check whether a customer still has plan projects before it may be deleted.
        /// </summary>
        public EntityObjectAccessor<BusiPlanProject> PlanProjectDal
        {
            get
            {
                if (planProjectDal == null)
                {
                    planProjectDal = new EntityObjectAccessor<BusiPlanProject>();
                }
                return planProjectDal;
            }
        }
        #endregion

        public IList<BusiCustomer> GetAllCustomer()
        {
            return CustomerDal.EntitiesAccessor.QueryAll();
        }

        //客户管理，查询客户名称，以名称为条件，
        public EntityPagingData<BusiCustomer> GetPagingData(int pageIndex, int pageSize, string orderby, string Name)
        {
            // The search text is bound as @name and wrapped in % on the SQL side, so "Bei" matches
            // any name containing it. A % or _ in the input still acts as a LIKE wildcard. The N''
            // literals keep the pattern Unicode.
            EntityPagingData<BusiCustomer> c = CustomerDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' "
                , pageSize, pageIndex, orderby, CustomerDal.Database.CreateParameter("@name", Name));
            return c;
        }

        public BusiCustomer GetCustomerByKey(int Key)
        {
            // Builds the entity from the row whose Key column equals the argument; UpdateCustomer
            // and DeleteCustomer(int) both start here.
            return CustomerDal.CreateEntity("Key", Key);
        }
        public BusiCustomer GetCustomerByUserKey(int UserKey)
        {
            // Matches on the UserKey column instead of the primary key.
            return CustomerDal.CreateEntity("UserKey", UserKey);
        }

        public IList<BusiCustomer> GetCustomerListByKey(int key)
        {
            return CustomerDal.EntitiesAccessor.Query("Key", key);
        }

        public IList<EmpEmployee> GetEmployeeListByKey(int key)
        {
            return EmployDal.EntitiesAccessor.Query("Key", key);
        }

        //增加客户信息，OK
        public bool AddCustomer(
                                string Name,
                                string ShortName,
                                string LegalRepName,
                                int IndustryType,
                                string SecurityDepartment,
                                int CustomerType,
                                string Summary,
                                string Description,
                                string Address,
                                string ZipCode,
                                string Email,
                                string Tel,
                                string Fax,
                                string Remark
            )
        {
            lock (addCustomerLock)
            {
            PlatformData.Entities.BusiCustomer customer = this.CustomerDal.EntitiesAccessor.CreateEntity();
            // The next key is one more than the current maximum. For example, a highest Key of 41
            // gives Key 42 and Code "42". The lock keeps two calls from reading the same maximum.
            customer.Key = Convert.ToInt32(this.CustomerDal.GetMaxValue("Key")) + 1;
            customer.Code = Convert.ToString(customer.Key);
            customer.Name = Name;
            customer.ShortName = ShortName;
            customer.LegalRepName = LegalRepName;
            // Convert.ToByte throws OverflowException outside 0 to 255, so an out-of-range
            // IndustryType or CustomerType stops the add before anything is written.
            customer.IndustryType = Convert.ToByte(IndustryType);
            customer.SecurityDepartment = SecurityDepartment;
            customer.CustomerType = Convert.ToByte(CustomerType);
            customer.Summary = Summary;
            customer.Description = Description;
            customer.Address = Address;
            customer.ZipCode = ZipCode;
            customer.Tel = Tel;
            customer.Email = Email;
            customer.Fax = Fax;
            customer.CreateDate = DateTime.Now;
            // CreateUser is set only here; UpdateCustomer leaves it as stored and sets ModifyUser
            // instead.
            customer.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            customer.ModifyDate = DateTime.Now;
            customer.Remark = Remark;
            // customerDal is non-null here because the CustomerDal getter ran on the first line
            // inside the lock.
            int n = customerDal.EntitiesAccessor.AddEntity(customer);
            // Success means the accessor reported at least one affected row.
            return n > 0;
            }
        }

        public bool UpdateCustomer(
                                int Key,
                                string Name,
                                string ShortName,
                                string LegalRepName,
                                int IndustryType,
                                string SecurityDepartment,
                                int CustomerType,
                                string Summary,
                                string Description,
                                string Address,
                                string ZipCode,
                                string Email,
                                string Tel,
                                string Fax,
                                string Remark
            )
        {
            // Loads the stored row first, so columns not assigned below, such as Key, CreateDate
            // and CreateUser, keep their values.
            PlatformData.Entities.BusiCustomer customer = GetCustomerByKey(Key);
            // Code is reset to the key's text, matching the Code-equals-Key value that AddCustomer
            // writes.
            customer.Code = Convert.ToString(Key);
            customer.Name = Name;
            customer.ShortName = ShortName;
            customer.LegalRepName = LegalRepName;
            customer.IndustryType = Convert.ToByte(IndustryType);
            customer.SecurityDepartment = SecurityDepartment;
            customer.CustomerType = Convert.ToByte(CustomerType);
            customer.Summary = Summary;
            customer.Description = Description;
            customer.Address = Address;
            customer.ZipCode = ZipCode;
            customer.Tel = Tel;
            customer.Email = Email;
            customer.Fax = Fax;
            customer.ModifyDate = DateTime.Now;
            customer.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            customer.Remark = Remark;
            // customerDal was initialized when GetCustomerByKey went through the CustomerDal
            // getter.
            int n = customerDal.EntitiesAccessor.UpdateEntity(customer);
            return n > 0;
        }

        public bool DeleteCustomer(string Keys)
        {
            // Keys is a comma-separated list with empty entries dropped, so "3,,5," deletes 3 and
            // 5.
            string[] arr = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int v = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                bool sucesss = DeleteCustomer(Convert.ToInt32(arr[i]));
                if (sucesss)
                    v++;
            }
            // True only when every key was deleted; an empty list gives 0 == 0 and so true. A
            // non-numeric entry throws from Convert.ToInt32, and deletions already done stay in
            // place.
            return v == arr.Length;
        }

        public bool DeleteCustomer(int Key)
        {
            //删除没有项目的客户，同时删除联系人信息、信息系统信息
            BusiCustomer customer = GetCustomerByKey(Key);
            IEntityKey pk = customer.PrimaryKey;
            // Any plan project that references the customer blocks the delete, and the method
            // returns false without changing anything.
            IList<BusiPlanProject> list = PlanProjectDal.EntitiesAccessor.Query(" CustomerKey = @customerkey", PlanProjectDal.Database.CreateParameter("@customerkey", customer.Key));
            if (list.Count == 0)
            {
                // The customer row is removed before its dependents. Contacts and information
                // systems are cleaned up only when this delete affected a row.
                int n = CustomerDal.EntitiesAccessor.DeleteEntity(pk);
                if (n > 0)
                {
                    IList<BusiLinkMan> lists = ContactDal.EntitiesAccessor.Query(" CustomerKey = @customerkey", ContactDal.Database.CreateParameter("@customerkey", customer.Key));
                    for (int i = 0; i < lists.Count; i++)
                    {
                        // The results of the contact and information system deletes are ignored,
                        // so the return value reflects only the customer row.
                        contactcontrol.DeleteContact(lists[i].Key);
                    }

                    IList<BusiInfoSystem> liste = InfosystermDal.EntitiesAccessor.Query(" CustomerKey = @customerkey", InfosystermDal.Database.CreateParameter("@customerkey", customer.Key));
                    for (int i = 0; i < liste.Count; i++)
                    {
                        infosystemcontrol.DeleteInfoSystem(liste[i].Key);
                    }
                }
                return n > 0;
            }
            else
            {
                return false;
            }
        }
        //验证客户姓名(Name),OK
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField is used as the column to match against Value. The first match's Key is
            // returned, or -1 when there is none, so a caller can tell whether the value is
            // already in use.
            IList<BusiCustomer> customerlist = this.CustomerDal.EntitiesAccessor.Query(DBField, Value);
            if (customerlist.Count > 0)
            {
                return customerlist[0].Key;
            }
            else
                return -1;
        }
    }
}
