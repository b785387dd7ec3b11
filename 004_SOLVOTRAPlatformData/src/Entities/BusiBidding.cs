/*
 * Maps one row of the Busi_Bidding table to an object for the SOLVOTRA.ORM engine: the Table
 * attribute names the table and each Column attribute gives a property's column name, sort order,
 * type, nullability and key role. Every property stores into a private field and wraps that store
 * between ReportPropertyChanging and ReportPropertyChanged from the EntityObject base, which is
 * how the base learns of each change. Key is the primary key, while ID is a separate identity
 * column.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Busi_Bidding.
    /// </summary>
    [Table(TableName = "Busi_Bidding")]
    public class BusiBidding : EntityObject<BusiBidding>
    {
        #region 私有属性定义
        /// <summary>
        /// Backing fields, one per mapped property in the same order; nothing in this class writes
        /// them except the property setters.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        DateTime _BiddingDate;
        string _BiddingAddress;
        int _PlanProjectKey;
        int _TenderKey;
        int _EmployeeKey;
        /// <summary>
        /// A byte keeps BiddingStatus within 0 to 255, matching the DbType.Byte column.
        /// </summary>
        byte _BiddingStatus;
        decimal _BiddingTotal;
        string _Summary;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves every field at its default: ints and the decimal at zero, strings null, and the
        /// three DateTime fields at DateTime.MinValue, so a fresh object carries these until its
        /// properties are set.
        /// </summary>
        public BusiBidding()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the identity column, so the database generates its value, but it is not the
        /// primary key; rows are identified by Key below.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Changing is reported before the assignment, while the field still holds the old
                // value, and Changed after it, so the pair brackets the store; no equality check
                // is made, so assigning the current value again still reports a change.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the primary key and not an identity, so its value must be set by the code that
        /// creates the row.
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
        /// Code is the only AnsiString column, a non-Unicode string, while Name and the other text
        /// columns use DbType.String.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public string Code
        {
            get { return _Code; }
            set
            {
                ReportPropertyChanging("Code", value);
                _Code = value;
                ReportPropertyChanged("Code");
            }
        }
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
        [Column(SortID = 5, ColumnName = "BiddingDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime BiddingDate
        {
            get { return _BiddingDate; }
            set
            {
                ReportPropertyChanging("BiddingDate", value);
                _BiddingDate = value;
                ReportPropertyChanged("BiddingDate");
            }
        }
        /// <summary>
        /// BiddingAddress, Summary and Remark are the only columns marked nullable, and all three
        /// are strings, so null can reach them directly; the value-type properties always hold a
        /// value.
        /// </summary>
        [Column(SortID = 6, ColumnName = "BiddingAddress", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string BiddingAddress
        {
            get { return _BiddingAddress; }
            set
            {
                ReportPropertyChanging("BiddingAddress", value);
                _BiddingAddress = value;
                ReportPropertyChanged("BiddingAddress");
            }
        }
        [Column(SortID = 7, ColumnName = "PlanProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int PlanProjectKey
        {
            get { return _PlanProjectKey; }
            set
            {
                ReportPropertyChanging("PlanProjectKey", value);
                _PlanProjectKey = value;
                ReportPropertyChanged("PlanProjectKey");
            }
        }
        [Column(SortID = 8, ColumnName = "TenderKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TenderKey
        {
            get { return _TenderKey; }
            set
            {
                ReportPropertyChanging("TenderKey", value);
                _TenderKey = value;
                ReportPropertyChanged("TenderKey");
            }
        }
        [Column(SortID = 9, ColumnName = "EmployeeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int EmployeeKey
        {
            get { return _EmployeeKey; }
            set
            {
                ReportPropertyChanging("EmployeeKey", value);
                _EmployeeKey = value;
                ReportPropertyChanged("EmployeeKey");
            }
        }
        [Column(SortID = 10, ColumnName = "BiddingStatus", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte BiddingStatus
        {
            get { return _BiddingStatus; }
            set
            {
                ReportPropertyChanging("BiddingStatus", value);
                _BiddingStatus = value;
                ReportPropertyChanged("BiddingStatus");
            }
        }
        /// <summary>
        /// BiddingTotal uses decimal, which keeps exact base-ten amounts; scale and precision are
        /// not given in the attribute.
        /// </summary>
        [Column(SortID = 11, ColumnName = "BiddingTotal", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Decimal)]
        public decimal BiddingTotal
        {
            get { return _BiddingTotal; }
            set
            {
                ReportPropertyChanging("BiddingTotal", value);
                _BiddingTotal = value;
                ReportPropertyChanged("BiddingTotal");
            }
        }
        [Column(SortID = 12, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// CreateDate, CreateUser, ModifyDate and ModifyUser are plain mapped properties; nothing
        /// in this class fills them when the entity is created or changed.
        /// </summary>
        [Column(SortID = 13, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 14, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 15, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 16, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// SortID runs from 1 to 17 in the order the properties are declared, ending with Remark.
        /// </summary>
        [Column(SortID = 17, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
