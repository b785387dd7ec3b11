/*
 * Maps one row of the Busi_TenderInfo table to an object with twenty-one properties, each backed
 * by a private field and tagged with a Column attribute. The attribute gives the SortID position
 * from 1 to 21, the column name, the DbType, and whether the column is nullable, an identity or
 * the primary key. Every setter brackets its field write with ReportPropertyChanging, which
 * receives the new value, and ReportPropertyChanged, both keyed by the column name, so each
 * assignment is reported twice in a fixed order. Beyond the usual int, string, byte and DateTime
 * columns, this entity holds one decimal column, TenderTotal, and two dates besides the audit
 * dates.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Busi_TenderInfo.
    /// </summary>
    [Table(TableName = "Busi_TenderInfo")]
    public class BusiTenderInfo : EntityObject<BusiTenderInfo>
    {
        #region 私有属性定义
        /// <summary>
        /// All fields start at their C# defaults: 0 for ints and bytes, 0m for the decimal, null
        /// for strings, and DateTime.MinValue for each of the four dates.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        string _TenderCenter;
        string _ProxyOran;
        /// <summary>
        /// OffDate and BidOpenDate are independent fields; nothing here checks how the two dates
        /// are ordered.
        /// </summary>
        DateTime _OffDate;
        DateTime _BidOpenDate;
        string _TenderAddress;
        int _PlanProjectKey;
        byte _TenderType;
        byte _TenderStatus;
        /// <summary>
        /// TenderTotal is a decimal, so amounts keep exact base-10 digits. For example 0.1m + 0.2m
        /// equals 0.3m exactly, which a double would not give.
        /// </summary>
        decimal _TenderTotal;
        string _ContactName;
        string _ContactMode;
        string _Summary;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is empty, so building an instance sends no report calls; reports begin
        /// only with the first setter use.
        /// </summary>
        public BusiTenderInfo()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged as the identity column, while Key is flagged as the primary key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // At this point the getter still returns the old ID, because the field is written
                // only after the changing report.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // Both reports are sent on every assignment, whether or not the value differs from
                // the stored one.
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the primary key and not nullable; an unassigned instance has Key equal to 0.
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
        /// Code is the only column mapped as DbType.AnsiString; every other text column uses the
        /// Unicode DbType.String. The setter stores null even though the column is declared not
        /// nullable.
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
        [Column(SortID = 5, ColumnName = "TenderCenter", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string TenderCenter
        {
            get { return _TenderCenter; }
            set
            {
                ReportPropertyChanging("TenderCenter", value);
                _TenderCenter = value;
                ReportPropertyChanged("TenderCenter");
            }
        }
        /// <summary>
        /// ProxyOran is a nullable string column; its setter stores whatever it is given.
        /// </summary>
        [Column(SortID = 6, ColumnName = "ProxyOran", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ProxyOran
        {
            get { return _ProxyOran; }
            set
            {
                ReportPropertyChanging("ProxyOran", value);
                _ProxyOran = value;
                ReportPropertyChanged("ProxyOran");
            }
        }
        /// <summary>
        /// OffDate and BidOpenDate are declared not nullable, so an instance never assigned keeps
        /// DateTime.MinValue in both.
        /// </summary>
        [Column(SortID = 7, ColumnName = "OffDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime OffDate
        {
            get { return _OffDate; }
            set
            {
                ReportPropertyChanging("OffDate", value);
                _OffDate = value;
                ReportPropertyChanged("OffDate");
            }
        }
        [Column(SortID = 8, ColumnName = "BidOpenDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime BidOpenDate
        {
            get { return _BidOpenDate; }
            set
            {
                ReportPropertyChanging("BidOpenDate", value);
                _BidOpenDate = value;
                ReportPropertyChanged("BidOpenDate");
            }
        }
        [Column(SortID = 9, ColumnName = "TenderAddress", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string TenderAddress
        {
            get { return _TenderAddress; }
            set
            {
                ReportPropertyChanging("TenderAddress", value);
                _TenderAddress = value;
                ReportPropertyChanged("TenderAddress");
            }
        }
        /// <summary>
        /// PlanProjectKey is a non-nullable Int32 column; this class performs no lookup or check on
        /// its value.
        /// </summary>
        [Column(SortID = 10, ColumnName = "PlanProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// TenderType and TenderStatus are single bytes limited to 0 to 255. In an unchecked
        /// context (byte)256 stores 0.
        /// </summary>
        [Column(SortID = 11, ColumnName = "TenderType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte TenderType
        {
            get { return _TenderType; }
            set
            {
                ReportPropertyChanging("TenderType", value);
                _TenderType = value;
                ReportPropertyChanged("TenderType");
            }
        }
        [Column(SortID = 12, ColumnName = "TenderStatus", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte TenderStatus
        {
            get { return _TenderStatus; }
            set
            {
                ReportPropertyChanging("TenderStatus", value);
                _TenderStatus = value;
                ReportPropertyChanged("TenderStatus");
            }
        }
        /// <summary>
        /// TenderTotal maps to DbType.Decimal and is not nullable, so it reads as 0 until set; the
        /// setter does not check its sign or scale.
        /// </summary>
        [Column(SortID = 13, ColumnName = "TenderTotal", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Decimal)]
        public decimal TenderTotal
        {
            get { return _TenderTotal; }
            set
            {
                ReportPropertyChanging("TenderTotal", value);
                _TenderTotal = value;
                ReportPropertyChanged("TenderTotal");
            }
        }
        /// <summary>
        /// ContactName, ContactMode, Summary, TenderAddress, TenderCenter, ProxyOran and Remark are
        /// the nullable columns; all the rest are declared not nullable.
        /// </summary>
        [Column(SortID = 14, ColumnName = "ContactName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ContactName
        {
            get { return _ContactName; }
            set
            {
                ReportPropertyChanging("ContactName", value);
                _ContactName = value;
                ReportPropertyChanged("ContactName");
            }
        }
        [Column(SortID = 15, ColumnName = "ContactMode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ContactMode
        {
            get { return _ContactMode; }
            set
            {
                ReportPropertyChanging("ContactMode", value);
                _ContactMode = value;
                ReportPropertyChanged("ContactMode");
            }
        }
        [Column(SortID = 16, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// No setter in this class writes CreateDate, ModifyDate, CreateUser or ModifyUser on its
        /// own; callers must set them.
        /// </summary>
        [Column(SortID = 17, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 18, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 19, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 20, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark ends the SortID sequence at 21, which runs without gaps from ID at 1.
        /// </summary>
        [Column(SortID = 21, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
