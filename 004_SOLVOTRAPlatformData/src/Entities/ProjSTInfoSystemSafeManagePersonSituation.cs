/*
 * Maps one row of Proj_STInfoSystemSafeManagePersonSituation onto an object whose fourteen
 * properties each carry a Column attribute naming the column, its database type and its identity,
 * key and null flags for the ORM. Here ID is the identity column while Key is the primary key, and
 * SubProjectKey is stored as a plain int with no check against any other table. Every setter hands
 * the property name and new value to ReportPropertyChanging before storing, then calls
 * ReportPropertyChanged with the name; getters return the field unchanged. Every column, text
 * included, is declared non-nullable, yet the string fields start as null.
 */
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System;
using System.Data;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 二级项目--》人员情况
    /// </summary>
    [Table(TableName = "Proj_STInfoSystemSafeManagePersonSituation")]
    public class ProjSTInfoSystemSafeManagePersonSituation : EntityObject<ProjSTInfoSystemSafeManagePersonSituation>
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
        /// 二级项目
        /// </summary>
        private int _SubProjectKey;

        /// <summary>
        /// 系统名称
        /// </summary>
        private string _SystemName;

        /// <summary>
        /// 所在部门
        /// </summary>
        private string _Department;

        /// <summary>
        /// 姓名
        /// </summary>
        private string _Name;

        /// <summary>
        /// 工作内容
        /// </summary>
        private string _WorkContent;

        /// <summary>
        /// 职务
        /// </summary>
        private string _Position;

        /// <summary>
        /// 电话
        /// </summary>
        private string _Tel;

        /// <summary>
        /// 手机
        /// </summary>
        private string _Phone;

        /// <summary>
        /// 邮箱
        /// </summary>
        private string _Email;

        /// <summary>
        /// 备注
        /// </summary>
        private string _Remark;

        /// <summary>
        /// Flag
        /// </summary>
        private byte _Flag;

        /// <summary>
        /// 状态(1:有效,2:删除,3:无效)
        /// </summary>
        private byte _Status;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjSTInfoSystemSafeManagePersonSituation" /> class.
        /// </summary>
        public ProjSTInfoSystemSafeManagePersonSituation()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            // ID is the auto-numbered identity column but not the primary key; IsPrimaryKey sits
            // on Key instead, unlike ComUserApplyRegister, where ID is both.
            get { return _ID; }
            // No equality check precedes the notifications, so reassigning the current value still
            // reports a change.
            set
            {
                // Called while _ID still holds the old value, so both the old and the new value
                // can be seen at this point.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // Comes after the store; nothing but the literal connects this call to the
                // property, so a rename must update the string too.
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Key
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            // Key carries IsPrimaryKey while not being an identity column, so its value is
            // whatever the caller assigns, 0 by default.
            get { return _Key; }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }

        /// <summary>
        /// 二级项目
        /// </summary>
        [Column(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SubProjectKey
        {
            // Any int is accepted; the setter performs no lookup, and an unset instance reads 0.
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        [Column(SortID = 4, ColumnName = "SystemName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string SystemName
        {
            // SystemName and the string properties after it are Unicode (DbType.String) and
            // declared non-nullable, but their fields start null and the setters accept null.
            get { return _SystemName; }
            set
            {
                ReportPropertyChanging("SystemName", value);
                _SystemName = value;
                ReportPropertyChanged("SystemName");
            }
        }

        /// <summary>
        /// 所在部门
        /// </summary>
        [Column(SortID = 5, ColumnName = "Department", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Department
        {
            // Free text with no length or content check in the setter.
            get { return _Department; }
            set
            {
                ReportPropertyChanging("Department", value);
                _Department = value;
                ReportPropertyChanged("Department");
            }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [Column(SortID = 6, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 工作内容
        /// </summary>
        [Column(SortID = 7, ColumnName = "WorkContent", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string WorkContent
        {
            get { return _WorkContent; }
            set
            {
                ReportPropertyChanging("WorkContent", value);
                _WorkContent = value;
                ReportPropertyChanged("WorkContent");
            }
        }

        /// <summary>
        /// 职务
        /// </summary>
        [Column(SortID = 8, ColumnName = "Position", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Position
        {
            // Position is plain text like the others; nothing restricts it to a fixed list of
            // values.
            get { return _Position; }
            set
            {
                ReportPropertyChanging("Position", value);
                _Position = value;
                ReportPropertyChanged("Position");
            }
        }

        /// <summary>
        /// 电话
        /// </summary>
        [Column(SortID = 9, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Tel
        {
            // Tel and Phone are separate string columns; neither setter checks digits or format,
            // so any text is stored.
            get { return _Tel; }
            set
            {
                ReportPropertyChanging("Tel", value);
                _Tel = value;
                ReportPropertyChanged("Tel");
            }
        }

        /// <summary>
        /// 手机
        /// </summary>
        [Column(SortID = 10, ColumnName = "Phone", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Phone
        {
            get { return _Phone; }
            set
            {
                ReportPropertyChanging("Phone", value);
                _Phone = value;
                ReportPropertyChanged("Phone");
            }
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        [Column(SortID = 11, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Email
        {
            // Email is stored as given, with no format check.
            get { return _Email; }
            set
            {
                ReportPropertyChanging("Email", value);
                _Email = value;
                ReportPropertyChanged("Email");
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(SortID = 12, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Remark
        {
            // Remark here is non-nullable, unlike the nullable Remark of ComUserApplyRegister.
            get { return _Remark; }
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }

        /// <summary>
        /// Flag
        /// </summary>
        [Column(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            // A byte with no meaning assigned in this class; values 0 to 255 pass through
            // unchecked.
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }

        /// <summary>
        /// 状态(1:有效,2:删除,3:无效)
        /// </summary>
        [Column(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            // Returns the raw byte; no mapping to named states happens here.
            get { return _Status; }
            set 
            {
                // The setter accepts any byte, not only the three listed codes; a new instance
                // holds 0, which is outside that list, until Status is assigned.
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
    }
}
