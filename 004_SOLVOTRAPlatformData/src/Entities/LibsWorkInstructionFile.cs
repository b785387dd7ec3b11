/*
 * Maps one row of the Libs_WorkInstructionFile table to an object for the SOLVOTRA ORM. The Table
 * attribute names the table, and each public property carries a Column attribute giving its column
 * name, position (SortID), identity and key flags, nullability and DbType. Getters return the
 * backing field directly. Every setter reports to the EntityObject base in a fixed order:
 * ReportPropertyChanging with the incoming value, then the field write, then
 * ReportPropertyChanged. No property validates its value or compares it with the current one, so
 * assigning an equal value still goes through both reports.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Libs_WorkInstructionFile.
    /// </summary>
    [Table(TableName = "Libs_WorkInstructionFile")]
    public class LibsWorkInstructionFile : EntityObject<LibsWorkInstructionFile>
    {
        #region 私有属性定义
        /// <summary>
        /// The backing fields have no initializers and the constructor is empty. A new instance
        /// therefore starts with 0 for the ints, DateTime.MinValue for the dates and null for
        /// Remark until the ORM or a caller sets them.
        /// </summary>
        int _ID;
        int _Key;
        int _TradeKey;
        int _TierKey;
        int _Grade;
        int _FileKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        string _Remark;
        #endregion

        #region 构造函数
        public LibsWorkInstructionFile()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged as the identity column but not as the primary key. Key, next, is the only
        /// property marked IsPrimaryKey, so the two roles sit on different columns.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report runs while _ID still holds the previous value, and the new
                // value travels as the argument. Moving the assignment above this call would mean
                // the field already holds the new value when the report runs.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get { return _Key; }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }
        [Column(SortID = 3, ColumnName = "TradeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TradeKey
        {
            get { return _TradeKey; }
            set
            {
                ReportPropertyChanging("TradeKey", value);
                _TradeKey = value;
                ReportPropertyChanged("TradeKey");
            }
        }
        [Column(SortID = 4, ColumnName = "TierKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TierKey
        {
            get { return _TierKey; }
            set
            {
                ReportPropertyChanging("TierKey", value);
                _TierKey = value;
                ReportPropertyChanged("TierKey");
            }
        }
        [Column(SortID = 5, ColumnName = "Grade", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Grade
        {
            get { return _Grade; }
            set
            {
                ReportPropertyChanging("Grade", value);
                _Grade = value;
                ReportPropertyChanged("Grade");
            }
        }
        [Column(SortID = 6, ColumnName = "FileKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int FileKey
        {
            get { return _FileKey; }
            set
            {
                ReportPropertyChanging("FileKey", value);
                _FileKey = value;
                ReportPropertyChanged("FileKey");
            }
        }
        /// <summary>
        /// The dates are DateTime rather than DateTime?, so they can never be null. An unset date
        /// reads as DateTime.MinValue.
        /// </summary>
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
        /// <summary>
        /// Remark is the only column in this table marked IsNullable = true, matching a string
        /// field that may stay null.
        /// </summary>
        [Column(SortID = 10, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                // The property name is passed as a string literal, so renaming the property leaves
                // this text unchanged unless it is edited by hand.
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
