/*
 * Maps a row of the Com_RolePortalConfig table onto an object with eleven columns. Each column is
 * a private field behind a public property whose Column attribute gives the column name, its
 * SortID position, the identity, primary-key and nullable flags, and the DbType. Every setter
 * wraps its assignment between ReportPropertyChanging, which receives the incoming value, and
 * ReportPropertyChanged, both inherited from EntityObject<ComRolePortalConfig>. The public
 * parameterless constructor is what lets EntitiesFactoryBase.CreateEntity<T> build the class with
 * new T() before attaching the factory's Database to it.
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
    /// 表 Com_RolePortalConfig 的实体类。
    /// </summary>
    [Table(TableName = "Com_RolePortalConfig")]
    public class ComRolePortalConfig : EntityObject<ComRolePortalConfig>
    {
        #region 私有属性定义
        /// <summary>
        /// Backing fields for the mapped columns. Inside this class they are written only by the
        /// property setters, so an assignment made straight to a field would skip both change
        /// reports.
        /// </summary>
        int _ID;
        int _RoleKey;
        int _Columns;
        /// <summary>
        /// Type, Flag and Status are bytes mapped as DbType.Byte, so each holds 0 to 255. A wider
        /// number needs a cast, and in unchecked code (byte)300 becomes 44.
        /// </summary>
        byte _Type;
        byte _Flag;
        byte _Status;
        /// <summary>
        /// Both date fields start at DateTime.MinValue, the value-type default, until a value is
        /// set or loaded.
        /// </summary>
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        /// <summary>
        /// Remark is the only column here mapped with IsNullable = true, and as a reference type it
        /// is the only field that can actually hold null. Every other field is a value type with a
        /// default.
        /// </summary>
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Kept public and parameterless to meet the new() constraint on
        /// EntityObjectAccessor&lt;T&gt;, EntitiesFactory&lt;T&gt; and
        /// EntitiesFactoryBase.CreateEntity&lt;T&gt;. It sets nothing, so every field starts at its
        /// default.
        /// </summary>
        public ComRolePortalConfig ()
        {

        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// 获取或设置 字段 ID 的值。
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get
            { 
                return _ID;
            }
            set
            {
                // The change report runs before the field is written, so anything reached from it
                // still reads the old ID through the getter while holding the new one as the
                // argument. No comparison is made, so assigning the same value again still reports
                // a change.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // Sent only after the assignment, so the getter already returns the new value by
                // the time this call runs.
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// 获取或设置 字段 RoleKey 的值。
        /// </summary>
        [Column(SortID = 2, ColumnName = "RoleKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RoleKey
        {
            get
            { 
                return _RoleKey;
            }
            set
            {
                // The name handed to both reports is a plain string literal, not tied to the
                // property by the compiler, so renaming the property means editing both literals
                // by hand.
                ReportPropertyChanging("RoleKey", value);
                _RoleKey = value;
                ReportPropertyChanged("RoleKey");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Columns 的值。
        /// </summary>
        [Column(SortID = 3, ColumnName = "Columns", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Columns
        {
            get
            { 
                return _Columns;
            }
            set
            {
                ReportPropertyChanging("Columns", value);
                _Columns = value;
                ReportPropertyChanged("Columns");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Type 的值。
        /// </summary>
        [Column(SortID = 4, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get
            { 
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// 获取或设置 字段 Flag 的值。
        /// </summary>
        [Column(SortID = 5, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 6, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 7, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get
            { 
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// 获取或设置 字段 CreateUser 的值。
        /// </summary>
        [Column(SortID = 8, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 9, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get
            { 
                return _ModifyDate;
            }
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }
        /// <summary>
        /// 获取或设置 字段 ModifyUser 的值。
        /// </summary>
        [Column(SortID = 10, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 11, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get
            { 
                return _Remark;
            }
            set
            {
                // A null Remark is accepted and passed to ReportPropertyChanging like any other
                // value.
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
