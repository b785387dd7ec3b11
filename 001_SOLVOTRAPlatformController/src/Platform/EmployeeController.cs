/*
 * Reads and writes employee records through an EntityObjectAccessor<EmpEmployee> that is created
 * lazily and reached through the EmployeeDal property by every method. Lookups go either by Key or
 * by UserKey. GetEmployeeByUserKey returns the stored record when one exists; otherwise it builds
 * an unsaved entity with the next Key and fixed default values, which the basic-info, record-info
 * and photo methods then fill and pass to AddEntity or UpdateEntity. AddEmployee and
 * UpdateEmployee fill every field at once and use the current time for empty date strings, while
 * the split methods fall back to the fixed date 1/1/1753 12:00:00 for any date that does not
 * parse. Each add and update stamps the user logged in through PlatformContext and reports success
 * when the accessor's int result is above zero.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// Each instance holds its own accessor and keeps no other state between calls.
    /// </summary>
    public class EmployeeController : BaseController
    {
        /// <summary>
        /// Backing field for EmployeeDal; it stays null until the property is first read.
        /// </summary>
        private EntityObjectAccessor<EmpEmployee> employeeDal;
        public EntityObjectAccessor<EmpEmployee> EmployeeDal
        {
            get
            {
                // Creates the accessor on first use and reuses it for every later call on this
                // controller instance.
                if (this.employeeDal == null)
                {
                    this.employeeDal = new EntityObjectAccessor<EmpEmployee>();
                }
                return this.employeeDal;
            }
        }

        public IList<EmpEmployee> GetAllEmployee()
        {
            // Returns every employee row, with no filter and no paging.
            return this.EmployeeDal.EntitiesAccessor.QueryAll();
        }

        public EntityPagingData<EmpEmployee> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is bound as the @name parameter and wrapped in % wildcards inside the SQL,
            // so it matches anywhere in Name; an empty name gives '%%' and keeps every row with a
            // non-null Name. The accessor takes pageSize before pageIndex, which is the reverse of
            // this method's parameter order.
            EntityPagingData<EmpEmployee> employeeList = this.EmployeeDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ",
                                                                                                       pageSize, pageIndex, orderby, EmployeeDal.Database.CreateParameter("@name", name));
            return employeeList;
        }

        public EntityPagingData<EmpEmployee> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int Sex)
        {
            // Sex = -1 makes the @sex = -1 branch true for every row and so turns off the sex
            // filter. For example, Sex = 1 keeps only rows with SexKey 1, while Sex = -1 keeps
            // every row whose Name matches.
            EntityPagingData<EmpEmployee> employeeList = this.EmployeeDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (SexKey = @sex OR @sex = -1 )",
                                                           pageSize, pageIndex, orderby, EmployeeDal.Database.CreateParameter("@name", Name), EmployeeDal.Database.CreateParameter("@sex", Sex));
            return employeeList;
        }
        
        public EmpEmployee GetEmployeeByKey(int Key)
        {
            // Looks up the record whose Key column equals Key, using the accessor's CreateEntity
            // lookup.
            return this.EmployeeDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// The no-row branch always returns a new entity, so callers get either the stored record
        /// or a fresh unsaved one.
        /// </summary>
        public EmpEmployee GetEmployeeByUserKey(int UserKey)
        { 
            // Queries by UserKey first, so the default-entity branch is taken only when no row has
            // this UserKey.
            IList<EmpEmployee> empList = this.EmployeeDal.EntitiesAccessor.Query("UserKey", UserKey);
            if(empList.Count==0)
            {
                // The entity built here is not saved; a caller that wants it stored must pass it
                // to AddEntity.
                EmpEmployee emp = this.EmployeeDal.EntitiesAccessor.CreateEntity();
                // The new Key is one above the current largest Key; for example, a maximum of 41
                // gives 42.
                emp.Key = Convert.ToInt32(EmployeeDal.GetMaxValue("Key")) + 1;
                emp.UserKey = UserKey;
                emp.Name = "";
                emp.Code = "";
                emp.SexKey = 0;
                emp.PostKey = 0;
                // Each date field with no known value gets the same fixed date 1/1/1753 12:00:00,
                // which is also the value the split info methods fall back to.
                emp.PoliticalStatusDate = Convert.ToDateTime("1/1/1753 12:00:00");
                emp.WorkDate = Convert.ToDateTime("1/1/1753 12:00:00");
                emp.PostEntryDate = Convert.ToDateTime("1/1/1753 12:00:00");
                emp.PostReportDate = Convert.ToDateTime("1/1/1753 12:00:00");
                emp.PostIntoDate = Convert.ToDateTime("1/1/1753 12:00:00");
                emp.EmploymentDate = Convert.ToDateTime("1/1/1753 12:00:00");
                emp.Birtyday = Convert.ToDateTime("1/1/1753 12:00:00");
                // Only the create and modify stamps use the current time.
                emp.CreateDate = DateTime.Now;
                emp.ModifyDate = DateTime.Now;
                return emp;
            }
            // When a row exists, it is looked up again by UserKey rather than taken from empList.
            return this.EmployeeDal.CreateEntity("UserKey", UserKey);
        }

        //基本信息和档案记录
        public bool IsAddOrUpdate(int UserKey)
        {
            // Returns true when at least one row has this UserKey and false when none does; only
            // the count is checked.
            IList<EmpEmployee> empList = this.EmployeeDal.EntitiesAccessor.Query("UserKey", UserKey);
            if(empList.Count==0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a new record from the form values and inserts it. Convert.ToByte throws
        /// OverflowException when SexKey, PostType or WageBankKey is outside 0 to 255, and throws
        /// FormatException when a string key is empty or not numeric.
        /// </summary>
        public bool AddEmployee(int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName,
            string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey,
            string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email,
            string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary, string ArchiveUnitName,
            string WorkDate, int PostType, string PostEntryDate,string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, 
            string WageBankAccount,int WageBankKey)
        {
            EmpEmployee emp = this.EmployeeDal.EntitiesAccessor.CreateEntity();

            // Uses the same next-Key rule as GetEmployeeByUserKey.
            emp.Key = Convert.ToInt32(EmployeeDal.GetMaxValue("Key")) + 1;
            emp.UserKey = UserKey;
            emp.Name = Name;
            emp.LastName = LastName;
            emp.FirstName = FirstName;
            emp.Code = Code;
            // A new record starts with PhotoKey 0, and SetEmployeePhoto can change it later.
            emp.PhotoKey = 0;
            emp.SexKey = Convert.ToByte(SexKey);
            emp.FormerName = FormerName;
            // Birtyday is not checked for empty, so an empty or unparsable string throws
            // FormatException. The date fields below behave differently and default to the current
            // time.
            emp.Birtyday = Convert.ToDateTime(Birtyday);
            emp.IDcard = IDcard;
            emp.AreaKey = AreaKey;
            emp.NationKey = NationKey;
            emp.ProvinceKey = ProvinceKey;
            emp.CityKey = CityKey;
            emp.ZipCode = ZipCode;
            emp.MartalStatusKey = Convert.ToByte(MartalStatusKey);
            emp.PoliticalStatusKey = Convert.ToByte(PoliticalStatusKey);
            // In this method and in UpdateEmployee, an empty or null date string becomes the
            // current time, but a non-empty string that does not parse still throws.
            if (string.IsNullOrEmpty(PoliticalStatusDate))
            {
                emp.PoliticalStatusDate = DateTime.Now;
            }
            else
            {
                emp.PoliticalStatusDate = Convert.ToDateTime(PoliticalStatusDate);
            }
            emp.Phone = Phone;
            emp.Tel = Tel;
            emp.QQ = QQ;
            emp.MSN = MSN;
            emp.Email = Email;
            emp.Address = Address;
            emp.HomeTel = HomeTel;
            emp.HomeZipCode = HomeZipCode;
            emp.HomeAddress = HomeAddress;
            emp.Summary = Summary;
            emp.ArchiveUnitName = ArchiveUnitName;
            if (string.IsNullOrEmpty(WorkDate))
            {
                emp.WorkDate = DateTime.Now;
            }
            else
            {
                emp.WorkDate = Convert.ToDateTime(WorkDate);
            }
            emp.PostType = Convert.ToByte(PostType);
            if (string.IsNullOrEmpty(PostEntryDate))
            {
                emp.PostEntryDate = DateTime.Now;
            }
            else
            {
                emp.PostEntryDate = Convert.ToDateTime(PostEntryDate);
            }
            if (string.IsNullOrEmpty(PostReportDate))
            {
                emp.PostReportDate = DateTime.Now;
            }
            else
            {
                emp.PostReportDate = Convert.ToDateTime(PostReportDate);
            }
            emp.PostKey = PostKey;
            if (string.IsNullOrEmpty(PostIntoDate))
            {
                emp.PostIntoDate = DateTime.Now;
            }
            else
            {
                emp.PostIntoDate = Convert.ToDateTime(PostIntoDate);
            }
            // Only the value 1 counts as employed; 0, 2 and -1 all give false.
            emp.IsEmployment = (IsEmployment == 1 ? true : false);
            if (string.IsNullOrEmpty(EmploymentDate))
            {
                emp.EmploymentDate = DateTime.Now;
            }
            else
            {
                emp.EmploymentDate = Convert.ToDateTime(EmploymentDate);
            }
            emp.WageBankAccount = WageBankAccount;
            emp.WageBankKey = Convert.ToByte(WageBankKey);
            emp.Remark = "";
            // The creator recorded is the user logged in through the shared PlatformContext at the
            // time of the call.
            emp.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.CreateDate = DateTime.Now;
            emp.ModifyDate = DateTime.Now;
            // The int returned by AddEntity counts as success when it is above zero.
            int success = this.EmployeeDal.EntitiesAccessor.AddEntity(emp);
            return success > 0;
        }

        /// <summary>
        /// Looks up the record by Key and overwrites every editable field from the arguments. Key,
        /// PhotoKey, CreateUser and CreateDate keep their stored values.
        /// </summary>
        public bool UpdateEmployee(int Key, int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName,
            string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey,
            string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email,
            string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary, string ArchiveUnitName,
            string WorkDate, int PostType, string PostEntryDate,string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, 
            string WageBankAccount, int WageBankKey)
        {
            // The record is found by Key, so a different UserKey argument moves this record to
            // another user.
            EmpEmployee emp = this.GetEmployeeByKey(Key);

            emp.UserKey = UserKey;
            emp.Name = Name;
            emp.LastName = LastName;
            emp.FirstName = FirstName;
            emp.Code = Code;
            emp.SexKey = Convert.ToByte(SexKey);
            emp.FormerName = FormerName;
            emp.Birtyday = Convert.ToDateTime(Birtyday);
            emp.IDcard = IDcard;
            emp.AreaKey = AreaKey;
            emp.NationKey = NationKey;
            emp.ProvinceKey = ProvinceKey;
            emp.CityKey = CityKey;
            emp.ZipCode = ZipCode;
            emp.MartalStatusKey = Convert.ToByte(MartalStatusKey);
            emp.PoliticalStatusKey = Convert.ToByte(PoliticalStatusKey);
            if (string.IsNullOrEmpty(PoliticalStatusDate))
            {
                emp.PoliticalStatusDate = DateTime.Now;
            }
            else
            {
                emp.PoliticalStatusDate = Convert.ToDateTime(PoliticalStatusDate);
            }
            emp.Phone = Phone;
            emp.Tel = Tel;
            emp.QQ = QQ;
            emp.MSN = MSN;
            emp.Email = Email;
            emp.Address = Address;
            emp.HomeTel = HomeTel;
            emp.HomeZipCode = HomeZipCode;
            emp.HomeAddress = HomeAddress;
            emp.Summary = Summary;
            emp.ArchiveUnitName = ArchiveUnitName;
            if (string.IsNullOrEmpty(WorkDate))
            {
                emp.WorkDate = DateTime.Now;
            }
            else
            {
                emp.WorkDate = Convert.ToDateTime(WorkDate);
            }
            emp.PostType = Convert.ToByte(PostType);
            if (string.IsNullOrEmpty(PostEntryDate))
            {
                emp.PostEntryDate = DateTime.Now;
            }
            else
            {
                emp.PostEntryDate = Convert.ToDateTime(PostEntryDate);
            }
            if (string.IsNullOrEmpty(PostReportDate))
            {
                emp.PostReportDate = DateTime.Now;
            }
            else
            {
                emp.PostReportDate = Convert.ToDateTime(PostReportDate);
            }
            emp.PostKey = PostKey;
            if (string.IsNullOrEmpty(PostIntoDate))
            {
                emp.PostIntoDate = DateTime.Now;
            }
            else
            {
                emp.PostIntoDate = Convert.ToDateTime(PostIntoDate);
            }
            emp.IsEmployment = (IsEmployment == 1 ? true : false);
            if (string.IsNullOrEmpty(EmploymentDate))
            {
                emp.EmploymentDate = DateTime.Now;
            }
            else
            {
                emp.EmploymentDate = Convert.ToDateTime(EmploymentDate);
            }
            emp.WageBankAccount = WageBankAccount;
            emp.WageBankKey = Convert.ToByte(WageBankKey);
            emp.Remark = "";
            // Only the modify stamps change here.
            emp.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.ModifyDate = DateTime.Now;
            int success = this.EmployeeDal.EntitiesAccessor.UpdateEntity(emp);
            return success > 0;
        }
        //add:
        public bool AddEmployeeBasicInfo(int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName,
            string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey,
            string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email,
            string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary)
        {
            // Starts from GetEmployeeByUserKey, so for a user with no row the entity already
            // carries the next Key, the UserKey and the default dates. The fields set below then
            // replace the basic-info part before AddEntity inserts the entity, while the
            // record-info fields keep the values that call produced.
            EmpEmployee emp = GetEmployeeByUserKey(UserKey);

            emp.Name = Name;
            emp.LastName = LastName;
            emp.FirstName = FirstName;
            emp.Code = Code;
            emp.SexKey = Convert.ToByte(SexKey);
            emp.FormerName = FormerName;
            DateTime date;
            // TryParse falls back to the fixed date for null, empty or unreadable input instead of
            // throwing, unlike AddEmployee.
            if (DateTime.TryParse(Birtyday, out date))
            {
                emp.Birtyday = date;
            }
            else
            {
                emp.Birtyday = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.IDcard = IDcard;
            emp.AreaKey = AreaKey;
            emp.NationKey = NationKey;
            emp.ProvinceKey = ProvinceKey;
            emp.CityKey = CityKey;
            emp.ZipCode = ZipCode;
            // MartalStatusKey and PoliticalStatusKey still go through Convert.ToByte, so an empty
            // or non-numeric string throws here.
            emp.MartalStatusKey = Convert.ToByte(MartalStatusKey);
            emp.PoliticalStatusKey = Convert.ToByte(PoliticalStatusKey);
            if (DateTime.TryParse(PoliticalStatusDate, out date))
            {
                emp.PoliticalStatusDate = date;
            }
            else
            {
                emp.PoliticalStatusDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.Phone = Phone;
            emp.Tel = Tel;
            emp.QQ = QQ;
            emp.MSN = MSN;
            emp.Email = Email;
            emp.Address = Address;
            emp.HomeTel = HomeTel;
            emp.HomeZipCode = HomeZipCode;
            emp.HomeAddress = HomeAddress;
            emp.Summary = Summary;
            // This path sets ModifyUser but not CreateUser; for a new row, CreateDate comes from
            // GetEmployeeByUserKey.
            emp.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.ModifyDate = DateTime.Now;
            emp.Remark = "";
            int success = EmployeeDal.EntitiesAccessor.AddEntity(emp);
            return success > 0;
        }
        //update:
        public bool UpdateEmployeeBasicInfo(int UserKey, string Name, string LastName, string FirstName, string Code, int SexKey, string FormerName,
            string Birtyday, string IDcard, int AreaKey, int NationKey, int ProvinceKey, int CityKey, string ZipCode, string MartalStatusKey,
            string PoliticalStatusKey, string PoliticalStatusDate, string Phone, string Tel, string QQ, string MSN, string Email,
            string Address, string HomeTel, string HomeZipCode, string HomeAddress, string Summary)
        {
            // Looks up the record for this UserKey, or builds one with defaults when none exists,
            // and overwrites only its basic-info fields. Record-info fields such as WorkDate and
            // PostKey are left as they were.
            EmpEmployee emp = this.GetEmployeeByUserKey(UserKey);

            emp.Name = Name;
            emp.LastName = LastName;
            emp.FirstName = FirstName;
            emp.Code = Code;
            emp.SexKey = Convert.ToByte(SexKey);
            emp.FormerName = FormerName;
            DateTime birthday;
            if (DateTime.TryParse(Birtyday, out birthday))
            {
                emp.Birtyday = birthday;
            }
            else
            {
                emp.Birtyday = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.IDcard = IDcard;
            emp.AreaKey = AreaKey;
            emp.NationKey = NationKey;
            emp.ProvinceKey = ProvinceKey;
            emp.CityKey = CityKey;
            emp.ZipCode = ZipCode;
            emp.MartalStatusKey = Convert.ToByte(MartalStatusKey);
            emp.PoliticalStatusKey = Convert.ToByte(PoliticalStatusKey);
            DateTime date;
            if(DateTime.TryParse(PoliticalStatusDate,out date))
            {
                emp.PoliticalStatusDate = date;
            }
            else
            {
                emp.PoliticalStatusDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.Phone = Phone;
            emp.Tel = Tel;
            emp.QQ = QQ;
            emp.MSN = MSN;
            emp.Email = Email;
            emp.Address = Address;
            emp.HomeTel = HomeTel;
            emp.HomeZipCode = HomeZipCode;
            emp.HomeAddress = HomeAddress;
            emp.Summary = Summary;
            emp.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.ModifyDate = DateTime.Now;
            emp.Remark = "";
            // The int returned by UpdateEntity counts as success when it is above zero.
            int success = EmployeeDal.EntitiesAccessor.UpdateEntity(emp);
            return success > 0;
        }
        //add:
        public bool AddEmployeeRecordInfo(int UserKey, string ArchiveUnitName, string WorkDate, int PostType, string PostEntryDate, string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, string WageBankAccount,int WageBankKey)
        {
            // Fills only the archive and post fields of the entity from GetEmployeeByUserKey and
            // then inserts it. Name, Code and the other basic fields stay at the defaults or the
            // stored values.
            EmpEmployee emp = this.GetEmployeeByUserKey(UserKey);
            emp.ArchiveUnitName = ArchiveUnitName;
            DateTime date;
            // Each date below reuses one variable and falls back to the fixed date when TryParse
            // fails; for example, an empty WorkDate gives 1/1/1753 12:00:00 rather than today.
            if (DateTime.TryParse(WorkDate,out date))
            {
                emp.WorkDate = date;
            }
            else
            {
                emp.WorkDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            // Convert.ToByte throws OverflowException when PostType is below 0 or above 255.
            emp.PostType = Convert.ToByte(PostType);
            if (DateTime.TryParse(PostEntryDate,out date))
            {
                emp.PostEntryDate =date;
            }
            else
            {
                emp.PostEntryDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            if (DateTime.TryParse(PostReportDate,out date))
            {
                emp.PostReportDate = date;
            }
            else
            {
                emp.PostReportDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.PostKey = PostKey;
            if (DateTime.TryParse(PostIntoDate,out date))
            {
                emp.PostIntoDate = date;
            }
            else
            {
                emp.PostIntoDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.IsEmployment = (IsEmployment == 1 ? true : false);
            if (DateTime.TryParse(EmploymentDate,out date))
            {
                emp.EmploymentDate = date;
            }
            else
            {
                emp.EmploymentDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.WageBankAccount = WageBankAccount;
            emp.WageBankKey = Convert.ToByte(WageBankKey);
            emp.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.ModifyDate = DateTime.Now;
            emp.Remark = "";
            int success = EmployeeDal.EntitiesAccessor.AddEntity(emp);
            return success > 0;
        }
        //update:
        public bool UpdateEmployeeRecordInfo(int UserKey, string ArchiveUnitName, string WorkDate, int PostType, string PostEntryDate, string PostReportDate, int PostKey, string PostIntoDate, int IsEmployment, string EmploymentDate, string WageBankAccount,int WageBankKey)
        {
            // Handles the fields the same way as AddEmployeeRecordInfo, but writes the result with
            // UpdateEntity.
            EmpEmployee emp = this.GetEmployeeByUserKey(UserKey);
            emp.ArchiveUnitName = ArchiveUnitName;
            DateTime date;
            if (DateTime.TryParse(WorkDate,out date))
            {
                emp.WorkDate = date;
            }
            else
            {
                emp.WorkDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.PostType = Convert.ToByte(PostType);
            if (DateTime.TryParse(PostEntryDate,out date))
            {
                emp.PostEntryDate =date;
            }
            else
            {
                emp.PostEntryDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            if (DateTime.TryParse(PostReportDate,out date))
            {
                emp.PostReportDate = date;
            }
            else
            {
                emp.PostReportDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.PostKey = PostKey;
            if (DateTime.TryParse(PostIntoDate,out date))
            {
                emp.PostIntoDate = date;
            }
            else
            {
                emp.PostIntoDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.IsEmployment = (IsEmployment == 1 ? true : false);
            if (DateTime.TryParse(EmploymentDate,out date))
            {
                emp.EmploymentDate = date;
            }
            else
            {
                emp.EmploymentDate = Convert.ToDateTime("1/1/1753 12:00:00");
            }
            emp.WageBankAccount = WageBankAccount;
            emp.WageBankKey = Convert.ToByte(WageBankKey);
            emp.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.ModifyDate = DateTime.Now;
            emp.Remark = "";
            int success = EmployeeDal.EntitiesAccessor.UpdateEntity(emp);
            return success > 0;
        }

        /// <summary>
        /// Keys is a comma-separated list of Key values.
        /// </summary>
        public bool DeleteEmployee(string Keys)
        {
            // Empty entries are dropped, so "3,,7" yields two keys and an empty string yields
            // none.
            string[] values = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int successCount = 0;
            for (int i = 0; i < values.Length; i++)
            {
                // Each key is deleted on its own, and a failed delete does not stop the loop. A
                // non-numeric entry throws FormatException after the earlier keys have already
                // been deleted.
                bool result = this.DeleteEmployee(Convert.ToInt32(values[i]));
                if (result)
                    successCount++;
            }
            // Returns true only when every listed key was deleted; an empty list gives 0 == 0 and
            // so returns true.
            return successCount == values.Length;
        }

        public bool DeleteEmployee(int Key)
        {
            // The record is looked up first so that DeleteEntity receives the entity's PrimaryKey
            // value.
            EmpEmployee emp = this.GetEmployeeByKey(Key);
            var id = emp.PrimaryKey;
            var success = this.EmployeeDal.EntitiesAccessor.DeleteEntity(id);
            return success > 0;
        }

        public bool SetEmployeePhoto(int UserKey, int PhotoKey)
        {
            // For a user without a row, this gets an unsaved default entity, which is then passed
            // to UpdateEntity rather than AddEntity.
            EmpEmployee emp = this.GetEmployeeByUserKey(UserKey);
            emp.PhotoKey = PhotoKey;
            emp.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            emp.ModifyDate = DateTime.Now;
            // Remark is cleared on each photo change, as in every other add and update method
            // here.
            emp.Remark = "";
            int success = this.EmployeeDal.EntitiesAccessor.UpdateEntity(emp);
            return success > 0;
        }


        #region 验证
        /// <summary>
        /// 输入验证
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns>已存在时返回该员工的Key，否则返回-1</returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField names the column to match and Value gives its value; when several rows
            // match, the Key of the first one in the returned list is used.
            IList<EmpEmployee> userList = this.EmployeeDal.EntitiesAccessor.Query(DBField, Value);
            if (userList.Count > 0)
            {
                return userList[0].Key;
            }

            return -1;
        }



        #endregion
    }
}
