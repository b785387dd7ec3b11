/*
 * Maps one row of the Libs_Unit table onto an object with sixteen properties, each backed by a
 * private underscore field and tagged with a Column attribute. Getters return their field; setters
 * call ReportPropertyChanging with the name and new value, assign, then call
 * ReportPropertyChanged, both inherited from EntityObject<LibsUnit>. The attributes fix SortID
 * from 1 to 16, mark ID as identity and Key as primary key, and declare five string columns
 * nullable: Category, Description, Mode, Target and Remark.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Libs_Unit.
    /// </summary>
    [Table(TableName = "Libs_Unit")]
    public class LibsUnit : EntityObject<LibsUnit>
    {
        #region 私有属性定义
        /// <summary>
        /// Backing fields start at C# defaults: 0 for the ints, null for every string including the
        /// non-nullable Name, and DateTime.MinValue for the dates.
        /// </summary>
        int _ID;
        int _Key;
        /// <summary>
        /// TradeKey and TierKey are ints like the Key primary keys of LibsTrade and LibsTier in
        /// this document, but no attribute here declares a link, so this class does not check that
        /// a matching row exists.
        /// </summary>
        int _TradeKey;
        int _TierKey;
        string _Name;
        string _Category;
        /// <summary>
        /// Grade is an Int32 with no range check, so any int, negative included, is stored.
        /// </summary>
        int _Grade;
        string _Description;
        string _Mode;
        string _Target;
        int _Sort;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor assigns nothing, so a new LibsUnit carries only default values.
        /// </summary>
        public LibsUnit()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged as the identity column but not the primary key; the two roles sit on
        /// separate properties.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the column marked IsPrimaryKey = true.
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
        /// TradeKey is non-nullable, so a unit without a trade value still holds an int, 0 when
        /// never set.
        /// </summary>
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
        /// <summary>
        /// TierKey, like TradeKey, is a non-nullable Int32 that defaults to 0.
        /// </summary>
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
        [Column(SortID = 5, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
        /// Category is declared nullable and as DbType.String, so null in the field matches a
        /// column that accepts null.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Category", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// Grade uses an int where the Level columns elsewhere in this document use byte, so it is
        /// not limited to 0 through 255.
        /// </summary>
        [Column(SortID = 7, ColumnName = "Grade", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 8, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// <summary>
        /// Mode and Target are nullable Unicode strings with no length or content check in their
        /// setters.
        /// </summary>
        [Column(SortID = 9, ColumnName = "Mode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 10, ColumnName = "Target", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Target
        {
            get { return _Target; }
            set
            {
                ReportPropertyChanging("Target", value);
                // The field is assigned between the two notices, so code reacting to the changing
                // notice still reads the old Target.
                _Target = value;
                ReportPropertyChanged("Target");
            }
        }
        /// <summary>
        /// Sort, at SortID 11, is an unchecked int with no uniqueness enforced in this class.
        /// </summary>
        [Column(SortID = 11, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 12, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 13, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// ModifyDate and ModifyUser are not updated when other properties change; they change only
        /// when assigned directly.
        /// </summary>
        [Column(SortID = 14, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 15, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark is the last column, at SortID 16, and is declared nullable.
        /// </summary>
        [Column(SortID = 16, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
