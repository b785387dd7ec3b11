/*
 * Holds one row of Proj_WorkInstrUnit as fourteen private fields behind public properties, each
 * tagged with a Column attribute giving the column name, SortID position, DbType and identity,
 * primary-key and nullable flags. Each setter calls ReportPropertyChanging with the name and new
 * value, assigns the field, then calls ReportPropertyChanged with the name, so the
 * EntityObject<ProjWorkInstrUnit> base hears about every write. Unlike ProjWorkInstrItem, this
 * table has CreateUser but no ModifyUser column, so SortID ends at 14 with Remark.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_WorkInstrUnit.
    /// </summary>
    [Table(TableName = "Proj_WorkInstrUnit")]
    public class ProjWorkInstrUnit : EntityObject<ProjWorkInstrUnit>
    {
        #region 私有属性定义
        /// <summary>
        /// The int fields start at 0, the DateTime fields at DateTime.MinValue and the string
        /// fields at null, because the constructor assigns nothing.
        /// </summary>
        int _ID;
        int _Key;
        int _InstrKey;
        string _Name;
        string _Category;
        int _Grade;
        string _Description;
        string _Mode;
        string _Target;
        int _Sort;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is empty, so an instance has only type defaults until its properties are
        /// set one by one, and each of those sets goes through the report calls.
        /// </summary>
        public ProjWorkInstrUnit()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID carries the identity flag but not the primary-key flag. Key below holds the
        /// primary-key flag and is not an identity.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Because this call precedes the assignment, _ID still has its previous value
                // while it runs, and value has the incoming one.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the Int32 primary key. No uniqueness or range check happens in the setter.
        /// </summary>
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
        /// <summary>
        /// InstrKey is a non-nullable Int32, the same type as Key on ProjWorkInstrItem. This class
        /// checks no link to any other row.
        /// </summary>
        [Column(SortID = 3, ColumnName = "InstrKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int InstrKey
        {
            get { return _InstrKey; }
            set
            {
                ReportPropertyChanging("InstrKey", value);
                _InstrKey = value;
                ReportPropertyChanged("InstrKey");
            }
        }
        /// <summary>
        /// Name is declared non-nullable, yet the setter stores null or empty text without
        /// complaint.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
        /// Category, Mode and Target are nullable DbType.String columns, so null is an accepted
        /// value for each of them.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Category", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Category
        {
            get { return _Category; }
            set
            {
                ReportPropertyChanging("Category", value);
                _Category = value;
                ReportPropertyChanged("Category");
            }
        }
        /// <summary>
        /// Grade is a non-nullable Int32 with no range check, so negative numbers and 0 are stored
        /// as given.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Grade", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 7, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description", value);
                _Description = value;
                ReportPropertyChanged("Description");
            }
        }
        [Column(SortID = 8, ColumnName = "Mode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Mode
        {
            get { return _Mode; }
            set
            {
                ReportPropertyChanging("Mode", value);
                _Mode = value;
                ReportPropertyChanged("Mode");
            }
        }
        [Column(SortID = 9, ColumnName = "Target", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Target
        {
            get { return _Target; }
            set
            {
                ReportPropertyChanging("Target", value);
                _Target = value;
                ReportPropertyChanged("Target");
            }
        }
        /// <summary>
        /// Sort is an Int32 column that this class neither orders by nor checks for duplicates.
        /// </summary>
        [Column(SortID = 10, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Sort
        {
            get { return _Sort; }
            set
            {
                ReportPropertyChanging("Sort", value);
                _Sort = value;
                ReportPropertyChanged("Sort");
            }
        }
        /// <summary>
        /// CreateDate and ModifyDate default to DateTime.MinValue on a new instance. No setter
        /// stamps the current time.
        /// </summary>
        [Column(SortID = 11, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        /// <summary>
        /// CreateUser stores any Int32 it receives. No matching ModifyUser column exists here to
        /// record who changed the row.
        /// </summary>
        [Column(SortID = 12, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 13, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        /// Remark is a nullable string at SortID 14, the last of the gap-free sequence running 1 to
        /// 14 in field order.
        /// </summary>
        [Column(SortID = 14, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                // This runs after the field holds the new value, with only the name. No equality
                // check comes first, so even an unchanged value still triggers both calls.
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
