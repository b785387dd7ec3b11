/*
 * Maps one row of the Emp_Experience table onto an object that reports its own changes. Each
 * column has a private backing field and a public property whose Column attribute gives the column
 * name, its position, nullability, key role and DbType. Every setter takes the same three steps:
 * it calls ReportPropertyChanging with the property name and the incoming value, stores the value,
 * then calls ReportPropertyChanged. The class passes itself as the type argument of its
 * EntityObject base. No setter validates or compares values, so assigning an unchanged value still
 * makes both calls.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Emp_Experience.
    /// </summary>
    [Table(TableName = "Emp_Experience")]
    public class EmpExperience : EntityObject<EmpExperience>
    {
        #region 私有属性定义
        /// <summary>
        /// Only the setters below write these fields. A new instance keeps the runtime defaults: 0
        /// for the int and byte fields, DateTime.MinValue for the dates and null for the strings.
        /// None of these defaults is reported through the change calls.
        /// </summary>
        int _ID;
        int _EmpKey;
        byte _ExperienceType;
        DateTime _BeginDate;
        DateTime _EndDate;
        string _Name;
        string _Location;
        string _Summary;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor does nothing, so building an instance makes no change calls. The field
        /// defaults stand until a setter runs.
        /// </summary>
        public EmpExperience()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// In this table ID is both the identity column and the primary key, so it is the only
        /// column carrying either flag. SortID values run from 1 to 13 in declaration order.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // ReportPropertyChanging runs before the field is written, so anything it reads
                // through the getter still sees the old value. ReportPropertyChanged runs after
                // the write and sees the new one. The string literal must match the property name,
                // so a rename has to change both literals.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        [Column(SortID = 2, ColumnName = "EmpKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int EmpKey
        {
            get { return _EmpKey; }
            set
            {
                ReportPropertyChanging("EmpKey", value);
                _EmpKey = value;
                ReportPropertyChanged("EmpKey");
            }
        }
        /// <summary>
        /// The value is held in a single byte, so it ranges from 0 to 255. The attribute maps it to
        /// DbType.Byte.
        /// </summary>
        [Column(SortID = 3, ColumnName = "ExperienceType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte ExperienceType
        {
            get { return _ExperienceType; }
            set
            {
                ReportPropertyChanging("ExperienceType", value);
                _ExperienceType = value;
                ReportPropertyChanged("ExperienceType");
            }
        }
        [Column(SortID = 4, ColumnName = "BeginDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime BeginDate
        {
            get { return _BeginDate; }
            set
            {
                ReportPropertyChanging("BeginDate", value);
                _BeginDate = value;
                ReportPropertyChanged("BeginDate");
            }
        }
        /// <summary>
        /// BeginDate and EndDate are both non-nullable DateTime columns, and nothing in this class
        /// relates one to the other.
        /// </summary>
        [Column(SortID = 5, ColumnName = "EndDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime EndDate
        {
            get { return _EndDate; }
            set
            {
                ReportPropertyChanging("EndDate", value);
                _EndDate = value;
                ReportPropertyChanged("EndDate");
            }
        }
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
        /// Location, Summary and Remark are the only string columns flagged nullable, while Name is
        /// flagged non-nullable. The flag lives only in the attribute, and every string setter
        /// accepts null either way.
        /// </summary>
        [Column(SortID = 7, ColumnName = "Location", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Location
        {
            get { return _Location; }
            set
            {
                ReportPropertyChanging("Location", value);
                _Location = value;
                ReportPropertyChanged("Location");
            }
        }
        [Column(SortID = 8, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Summary
        {
            get { return _Summary; }
            set
            {
                ReportPropertyChanging("Summary", value);
                _Summary = value;
                ReportPropertyChanged("Summary");
            }
        }
        /// <summary>
        /// The four audit columns are plain read-write properties. Nothing in this class stamps
        /// CreateDate, CreateUser, ModifyDate or ModifyUser, so callers assign them like any other
        /// column.
        /// </summary>
        [Column(SortID = 9, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }
        [Column(SortID = 10, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            get { return _CreateUser; }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }
        [Column(SortID = 11, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get { return _ModifyDate; }
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }
        [Column(SortID = 12, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ModifyUser
        {
            get { return _ModifyUser; }
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }
        [Column(SortID = 13, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
