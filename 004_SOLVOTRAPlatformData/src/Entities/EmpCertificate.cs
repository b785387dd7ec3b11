/*
 * Represents one row of Emp_Certificate: a named certificate tied to an employee key, with the
 * date it was obtained, an issuing unit, a summary, creation and modification audit fields, and a
 * remark. Eleven properties map to columns through Column attributes that give SortID 1 to 11,
 * DbType, and identity, key and nullability flags. Each setter informs the EntityObject base
 * before and after writing its field, passing the column name as the property name string.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Emp_Certificate.
    /// </summary>
    [Table(TableName = "Emp_Certificate")]
    public class EmpCertificate : EntityObject<EmpCertificate>
    {
        #region 私有属性定义
        /// <summary>
        /// _Name, _IssuingUnit, _Summary and _Remark start null. The int and DateTime fields start
        /// at 0 and DateTime.MinValue.
        /// </summary>
        int _ID;
        int _EmpKey;
        string _Name;
        DateTime _GetDate;
        string _IssuingUnit;
        string _Summary;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        public EmpCertificate()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is both identity and primary key. EmpKey is a plain non-nullable Int32 with no key
        /// flag in these attributes.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Because this is called before the assignment, the getter still returns the
                // previous ID while the new value is passed in. No equality check skips the call
                // when the value is unchanged.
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
        /// Name is declared non-nullable, while the next text columns, IssuingUnit and Summary, are
        /// nullable. The setters themselves accept null for all of them.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
        /// GetDate is a non-nullable DateTime, so a certificate whose date was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Column(SortID = 4, ColumnName = "GetDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime GetDate
        {
            get { return _GetDate; }
            set
            {
                ReportPropertyChanging("GetDate", value);
                _GetDate = value;
                ReportPropertyChanged("GetDate");
            }
        }
        [Column(SortID = 5, ColumnName = "IssuingUnit", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string IssuingUnit
        {
            get { return _IssuingUnit; }
            set
            {
                ReportPropertyChanging("IssuingUnit", value);
                _IssuingUnit = value;
                ReportPropertyChanged("IssuingUnit");
            }
        }
        [Column(SortID = 6, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 7, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 8, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// ModifyDate and ModifyUser are both non-nullable columns, so even a never-modified row
        /// carries values for them. Left unset, they hold DateTime.MinValue and 0.
        /// </summary>
        [Column(SortID = 9, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 10, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// Remark is the last of eleven columns and is nullable, so an unset Remark stays null.
        /// </summary>
        [Column(SortID = 11, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
