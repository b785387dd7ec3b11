/*
 * Maps one row of the Com_UserApplyRegister table onto an object: each private field backs one
 * public property, and each property's Column attribute gives the ORM its column name, position
 * (SortID 1 to 17), key and identity flags, nullability and database type. Every setter wraps the
 * store between two calls. ReportPropertyChanging gets the property name and the incoming value
 * while the field still holds the old one, and ReportPropertyChanged gets the name once the store
 * is done. Getters hand back the field untouched, so an unset int reads 0, an unset date
 * DateTime.MinValue and an unset string null. No setter validates or compares values.
 */
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System;
using System.Data;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 用户申请登记
    /// </summary>
    [Table(TableName = "Com_UserApplyRegister")]
    public class ComUserApplyRegister : EntityObject<ComUserApplyRegister>
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// Key
        /// </summary>
        private int _Key;
        
        /// <summary>
        /// 登记时间
        /// </summary>
        private DateTime _RegisterDate;
        
        /// <summary>
        /// 员工
        /// </summary>
        private int _EmpKey;
        
        /// <summary>
        /// 登录名
        /// </summary>
        private string _UserCode;
        
        /// <summary>
        /// 登录名
        /// </summary>
        private string _LoginCode;
        
        /// <summary>
        /// 密码
        /// </summary>
        private string _Password;
        
        /// <summary>
        /// 用户组
        /// </summary>
        private int _UserGroupKey;
        
        /// <summary>
        /// 角色
        /// </summary>
        private int _RoleKey;
        
        /// <summary>
        /// 类型（个人用户，93，94的集体用户id，其他业主单位）
        /// </summary>
        private byte _Type;
        
        /// <summary>
        /// Flag
        /// </summary>
        private byte _Flag;
        
        /// <summary>
        /// 状态(1:未处理,2:已处理)
        /// </summary>
        private byte _Status;
        
        /// <summary>
        /// 创建日期
        /// </summary>
        private DateTime _CreateDate;
        
        /// <summary>
        /// 创建人
        /// </summary>
        private int _CreateUser;
        
        /// <summary>
        /// 修改日期
        /// </summary>
        private DateTime _ModifyDate;
        
        /// <summary>
        /// 修改人
        /// </summary>
        private int _ModifyUser;
        
        /// <summary>
        /// 备注
        /// </summary>
        private string _Remark;
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ComUserApplyRegister" /> class.
        /// </summary>
        public ComUserApplyRegister()
        {
        }
        
        /// <summary>
        /// ID
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true , IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            // ID is flagged both identity and primary key, so it alone marks which row this object
            // stands for; no other column in this class carries IsPrimaryKey.
            get
            { 
                return _ID; 
            }
            // The setter does not compare old and new values, so assigning the same number still
            // raises both notifications.
            set
            {
                // Runs before the assignment, so the field still holds the previous value while
                // the new one is passed in; moving this call after the store would leave no old
                // value to see.
                ReportPropertyChanging("ID", value);
                _ID = value; 
                // Runs only after the field is updated, with just the name, so anything reading
                // the getter now sees the new value; the literal "ID" must keep matching the
                // property name, as nothing else ties the two together.
                ReportPropertyChanged("ID");
             }
        } 
        
        /// <summary>
        /// Key
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get
            { 
                return _Key; 
            }
            // Key is a second int column, neither identity nor primary key; nothing in this class
            // derives it from ID, so it stays 0 until assigned.
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value; 
                ReportPropertyChanged("Key");
             }
        } 
        
        /// <summary>
        /// 登记时间
        /// </summary>
        [Column(SortID = 3, ColumnName = "RegisterDate", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.DateTime)]
        public DateTime RegisterDate
        {
            get
            { 
                return _RegisterDate; 
            }
            // DateTime is a value type and the column is non-nullable, so the property can never
            // carry null; an unset registration date reads DateTime.MinValue.
            set
            {
                ReportPropertyChanging("RegisterDate", value);
                _RegisterDate = value; 
                ReportPropertyChanged("RegisterDate");
             }
        } 
        
        /// <summary>
        /// 员工
        /// </summary>
        [Column(SortID = 4, ColumnName = "EmpKey", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Int32)]
        public int EmpKey
        {
            get
            { 
                return _EmpKey; 
            }
            // Accepts any int without checking it against another table; reads 0 until assigned.
            set
            {
                ReportPropertyChanging("EmpKey", value);
                _EmpKey = value; 
                ReportPropertyChanged("EmpKey");
             }
        } 
        
        /// <summary>
        /// 登录名
        /// </summary>
        [Column(SortID = 5, ColumnName = "UserCode", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.AnsiString)]
        public string UserCode
        {
            get
            { 
                return _UserCode; 
            }
            // DbType.AnsiString marks a non-Unicode column, unlike Password and Remark, which use
            // DbType.String; UserCode is non-nullable, while LoginCode below is declared nullable.
            set
            {
                ReportPropertyChanging("UserCode", value);
                _UserCode = value; 
                ReportPropertyChanged("UserCode");
             }
        } 
        
        /// <summary>
        /// 登录名
        /// </summary>
        [Column(SortID = 6, ColumnName = "LoginCode", IsIdentity = false, IsPrimaryKey = false , IsNullable = true, DataType = DbType.AnsiString)]
        public string LoginCode
        {
            get
            { 
                return _LoginCode; 
            }
            // One of only two nullable columns in this class, the other being Remark, so null is
            // an allowed stored value here.
            set
            {
                ReportPropertyChanging("LoginCode", value);
                _LoginCode = value; 
                ReportPropertyChanged("LoginCode");
             }
        } 
        
        /// <summary>
        /// 密码
        /// </summary>
        [Column(SortID = 7, ColumnName = "Password", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.String)]
        public string Password
        {
            get
            { 
                return _Password; 
            }
            // The text passes unchanged into ReportPropertyChanging and then into the field; this
            // class applies no transformation to it.
            set
            {
                ReportPropertyChanging("Password", value);
                _Password = value; 
                ReportPropertyChanged("Password");
             }
        } 
        
        /// <summary>
        /// 用户组
        /// </summary>
        [Column(SortID = 8, ColumnName = "UserGroupKey", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Int32)]
        public int UserGroupKey
        {
            get
            { 
                return _UserGroupKey; 
            }
            // Accepts any int with no lookup or range check, like RoleKey below.
            set
            {
                ReportPropertyChanging("UserGroupKey", value);
                _UserGroupKey = value; 
                ReportPropertyChanged("UserGroupKey");
             }
        } 
        
        /// <summary>
        /// 角色
        /// </summary>
        [Column(SortID = 9, ColumnName = "RoleKey", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Int32)]
        public int RoleKey
        {
            get
            { 
                return _RoleKey; 
            }
            // Same pattern as UserGroupKey: a plain int, 0 when never set.
            set
            {
                ReportPropertyChanging("RoleKey", value);
                _RoleKey = value; 
                ReportPropertyChanged("RoleKey");
             }
        } 
        
        /// <summary>
        /// 类型（个人用户，93，94的集体用户id，其他业主单位）
        /// </summary>
        [Column(SortID = 10, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get
            { 
                return _Type; 
            }
            // Being a byte, Type only holds 0 to 255; the setter accepts any of them and does
            // nothing with the categories listed in the field's comment.
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value; 
                ReportPropertyChanged("Type");
             }
        } 
        
        /// <summary>
        /// Flag
        /// </summary>
        [Column(SortID = 11, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get
            { 
                return _Flag; 
            }
            // A byte with no meaning defined in this class; any value from 0 to 255 is stored as
            // given.
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value; 
                ReportPropertyChanged("Flag");
             }
        } 
        
        /// <summary>
        /// 状态(1:未处理,2:已处理)
        /// </summary>
        [Column(SortID = 12, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get
            { 
                return _Status; 
            }
            // Any byte is accepted, not just the two codes listed above, and a new instance reads
            // 0, which matches neither code until Status is set.
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value; 
                ReportPropertyChanged("Status");
             }
        } 
        
        /// <summary>
        /// 创建日期
        /// </summary>
        [Column(SortID = 13, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get
            { 
                return _CreateDate; 
            }
            // Nothing here stamps creation or modification data automatically; CreateDate,
            // CreateUser, ModifyDate and ModifyUser hold whatever was last assigned, with
            // DateTime.MinValue and 0 as their unset values.
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value; 
                ReportPropertyChanged("CreateDate");
             }
        } 
        
        /// <summary>
        /// 创建人
        /// </summary>
        [Column(SortID = 14, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            get
            { 
                return _CreateUser; 
            }
            // A plain int with no check against any other table; 0 when unset.
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value; 
                ReportPropertyChanged("CreateUser");
             }
        } 
        
        /// <summary>
        /// 修改日期
        /// </summary>
        [Column(SortID = 15, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get
            { 
                return _ModifyDate; 
            }
            // Setting ModifyDate does not touch ModifyUser; the two change only through separate
            // assignments.
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value; 
                ReportPropertyChanged("ModifyDate");
             }
        } 
        
        /// <summary>
        /// 修改人
        /// </summary>
        [Column(SortID = 16, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false , IsNullable = false, DataType = DbType.Int32)]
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
        /// 备注
        /// </summary>
        [Column(SortID = 17, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false , IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get
            { 
                return _Remark; 
            }
            // Remark is Unicode (DbType.String) and nullable, so it can hold characters outside an
            // ANSI code page and may be left null.
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value; 
                ReportPropertyChanged("Remark");
             }
        }
 
    }
}
