/*
 * Maps a row of the Com_User table onto an object with twenty-two columns. Each column is a
 * private field behind a public property whose Column attribute gives the column name, a SortID
 * position, the identity, primary-key and nullable flags, and the DbType. Unlike the role-portal
 * entity, ID is flagged as the identity column while Key alone is flagged as the primary key, so
 * those two roles sit on separate columns. Every setter reports before and after writing its field
 * through ReportPropertyChanging and ReportPropertyChanged from EntityObject<ComUser>. The public
 * parameterless constructor lets the factory build it with new T().
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;


namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 表 Com_User 的实体类。
    /// </summary>
    [Table(TableName = "Com_User")]
    public class ComUser : EntityObject<ComUser>
    {
        #region 私有属性定义
        /// <summary>
        /// Backing fields, listed in the same order as the properties below. Inside this class they
        /// are written only by those setters, so direct writes would skip the change reports.
        /// </summary>
        int _ID;
        int _Key;
        /// <summary>
        /// Code and LoginCode map to DbType.AnsiString, which sends the text as non-Unicode. Name
        /// and Remark map to DbType.String, which carries Unicode text.
        /// </summary>
        string _Code;
        string _LoginCode;
        string _Name;
        int _UserGroupKey;
        int _RoleKey;
        int _DepartmentKey;
        /// <summary>
        /// IsManager, IsValid and IsLocked are plain bools mapped non-nullable as DbType.Boolean,
        /// so each reads false until set or loaded.
        /// </summary>
        bool _IsManager;
        bool _IsValid;
        /// <summary>
        /// LoginDate and LockDate map to nullable columns but are held in a non-nullable DateTime,
        /// so the property can never return null. Before a value arrives it returns
        /// DateTime.MinValue.
        /// </summary>
        DateTime _LoginDate;
        bool _IsLocked;
        DateTime _LockDate;
        /// <summary>
        /// LockUser likewise maps to a nullable column but is an int, so an unset lock user reads
        /// as 0.
        /// </summary>
        int _LockUser;
        /// <summary>
        /// Type, Flag and Status hold 0 to 255 each; in unchecked code (byte)256 becomes 0.
        /// </summary>
        byte _Type;
        byte _Flag;
        byte _Status;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Public and parameterless to meet the new() constraint that
        /// EntitiesFactoryBase.CreateEntity&lt;T&gt; puts on entity types. It assigns nothing, so
        /// strings start null, numbers at 0, bools false and dates at DateTime.MinValue.
        /// </summary>
        public ComUser ()
        {

        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// 获取或设置 字段 ID 的值。
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get
            { 
                return _ID;
            }
            set
            {
                // ReportPropertyChanging is called while _ID still holds the old value, so code
                // reached from it sees the old value through the getter and the new one as the
                // argument. The setter applies no check on the value, and it reports even when the
                // same value is assigned twice.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Key 的值。
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get
            { 
                return _Key;
            }
            set
            {
                // Key is the column flagged IsPrimaryKey. Its setter applies no range check, so 0
                // or a negative number is stored and reported as given.
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Code 的值。
        /// </summary>
        [Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public string Code
        {
            get
            { 
                return _Code;
            }
            set
            {
                // Code is mapped non-nullable, but the string field is null until a value is
                // assigned or loaded, and the setter passes null through unchanged.
                ReportPropertyChanging("Code", value);
                _Code = value;
                ReportPropertyChanged("Code");
            }
        }
        /// <summary>
        /// 获取或设置 字段 LoginCode 的值。
        /// </summary>
        [Column(SortID = 4, ColumnName = "LoginCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string LoginCode
        {
            get
            { 
                return _LoginCode;
            }
            set
            {
                // LoginCode is mapped nullable, so a null here matches its column mapping.
                ReportPropertyChanging("LoginCode", value);
                _LoginCode = value;
                ReportPropertyChanged("LoginCode");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Name 的值。
        /// </summary>
        [Column(SortID = 5, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Name
        {
            get
            { 
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// 获取或设置 字段 UserGroupKey 的值。
        /// </summary>
        [Column(SortID = 7, ColumnName = "UserGroupKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int UserGroupKey
        {
            get
            { 
                return _UserGroupKey;
            }
            set
            {
                ReportPropertyChanging("UserGroupKey", value);
                _UserGroupKey = value;
                ReportPropertyChanged("UserGroupKey");
            }
        }
        /// <summary>
        /// 获取或设置 字段 RoleKey 的值。
        /// </summary>
        [Column(SortID = 8, ColumnName = "RoleKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RoleKey
        {
            get
            { 
                return _RoleKey;
            }
            set
            {
                ReportPropertyChanging("RoleKey", value);
                _RoleKey = value;
                ReportPropertyChanged("RoleKey");
            }
        }
        /// <summary>
        /// 获取或设置 字段 DepartmentKey 的值。
        /// </summary>
        [Column(SortID = 9, ColumnName = "DepartmentKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int DepartmentKey
        {
            get
            { 
                return _DepartmentKey;
            }
            set
            {
                ReportPropertyChanging("DepartmentKey", value);
                _DepartmentKey = value;
                ReportPropertyChanged("DepartmentKey");
            }
        }
        /// <summary>
        /// 获取或设置 字段 IsManager 的值。
        /// </summary>
        [Column(SortID = 10, ColumnName = "IsManager", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsManager
        {
            get
            { 
                return _IsManager;
            }
            set
            {
                ReportPropertyChanging("IsManager", value);
                _IsManager = value;
                ReportPropertyChanged("IsManager");
            }
        }
        /// <summary>
        /// 获取或设置 字段 IsValid 的值。
        /// </summary>
        [Column(SortID = 11, ColumnName = "IsValid", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsValid
        {
            get
            { 
                return _IsValid;
            }
            set
            {
                ReportPropertyChanging("IsValid", value);
                _IsValid = value;
                ReportPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// 获取或设置 字段 LoginDate 的值。
        /// </summary>
        [Column(SortID = 12, ColumnName = "LoginDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime LoginDate
        {
            get
            { 
                return _LoginDate;
            }
            set
            {
                ReportPropertyChanging("LoginDate", value);
                _LoginDate = value;
                ReportPropertyChanged("LoginDate");
            }
        }
        /// <summary>
        /// 获取或设置 字段 IsLocked 的值。
        /// </summary>
        [Column(SortID = 13, ColumnName = "IsLocked", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsLocked
        {
            get
            { 
                return _IsLocked;
            }
            set
            {
                // IsLocked, LockDate and LockUser each have their own setter, and none of them
                // updates the others, so changing one leaves the other two as they were.
                ReportPropertyChanging("IsLocked", value);
                _IsLocked = value;
                ReportPropertyChanged("IsLocked");
            }
        }
        /// <summary>
        /// 获取或设置 字段 LockDate 的值。
        /// </summary>
        [Column(SortID = 14, ColumnName = "LockDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime LockDate
        {
            get
            { 
                return _LockDate;
            }
            set
            {
                ReportPropertyChanging("LockDate", value);
                _LockDate = value;
                ReportPropertyChanged("LockDate");
            }
        }
        /// <summary>
        /// 获取或设置 字段 LockUser 的值。
        /// </summary>
        [Column(SortID = 15, ColumnName = "LockUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int LockUser
        {
            get
            { 
                return _LockUser;
            }
            set
            {
                ReportPropertyChanging("LockUser", value);
                _LockUser = value;
                ReportPropertyChanged("LockUser");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Type 的值。
        /// </summary>
        [Column(SortID = 16, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get
            { 
                return _Type;
            }
            set
            {
                // As in every setter here, the property name reaches both reports as a string
                // literal, so a rename has to be copied into both calls by hand.
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Flag 的值。
        /// </summary>
        [Column(SortID = 17, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get
            { 
                return _Flag;
            }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Status 的值。
        /// </summary>
        [Column(SortID = 18, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get
            { 
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// 获取或设置 字段 CreateDate 的值。
        /// </summary>
        [Column(SortID = 19, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get
            { 
                return _CreateDate;
            }
            set
            {
                // Nothing in this class stamps CreateDate or CreateUser itself; they change only
                // when assigned directly or loaded.
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// 获取或设置 字段 CreateUser 的值。
        /// </summary>
        [Column(SortID = 20, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            get
            { 
                return _CreateUser;
            }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }
        /// <summary>
        /// 获取或设置 字段 ModifyDate 的值。
        /// </summary>
        [Column(SortID = 21, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get
            { 
                return _ModifyDate;
            }
            set
            {
                // ModifyDate and ModifyUser are not touched by the other setters, so editing
                // another property leaves them unchanged unless they are set as well.
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }
        /// <summary>
        /// 获取或设置 字段 ModifyUser 的值。
        /// </summary>
        [Column(SortID = 22, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ModifyUser
        {
            get
            { 
                return _ModifyUser;
            }
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Remark 的值。
        /// </summary>
        [Column(SortID = 23, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get
            { 
                return _Remark;
            }
            set
            {
                // Remark may be null, matching its nullable mapping, and a null is reported like
                // any other value.
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
