/*
 * Maps one row of the Busi_Contract table to an object whose 32 public properties are each
 * described by a Column attribute. Each attribute gives the column name, a SortID position,
 * identity, primary-key and nullability marks, and a DbType. Every property is backed by exactly
 * one private field. Each setter calls the inherited ReportPropertyChanging with the property name
 * and the incoming value, stores the value, then calls ReportPropertyChanged with the name alone.
 * Getters return the stored field with no conversion.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Busi_Contract.
    /// </summary>
    [Table(TableName = "Busi_Contract")]
    public class BusiContract : EntityObject<BusiContract>
    {
        #region 私有属性定义
        /// <summary>
        /// Each field holds the value of the property with the same name minus the underscore.
        /// Nothing else in the class writes these fields, so the setters are the only place where a
        /// change gets reported.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        int _CustomerKey;
        int _PlanProjectKey;
        int _BiddingKey;
        int _EmployeeKey;
        string _IntoFileCode;
        /// <summary>
        /// IntoFileDate, SignDate, StartDate, OffDate and the create and modify dates are value
        /// types. They start at DateTime.MinValue rather than null, and their columns are all
        /// marked non-nullable.
        /// </summary>
        DateTime _IntoFileDate;
        /// <summary>
        /// ContractType, Type, Flag and Status are bytes, so each holds only 0 through 255, and the
        /// class adds no check on which of those values are allowed.
        /// </summary>
        byte _ContractType;
        int _ContractSum;
        int _WritersKey;
        int _SignKey;
        DateTime _SignDate;
        /// <summary>
        /// SignTotal is the only decimal field, while ContractSum is an int, so a fractional amount
        /// can be kept only in SignTotal.
        /// </summary>
        decimal _SignTotal;
        int _TransferKey;
        int _ReceiveKey;
        int _AuditKey;
        DateTime _StartDate;
        DateTime _OffDate;
        bool _IsValid;
        bool _IsArchive;
        /// <summary>
        /// Summary, IntoFileCode and Remark are the strings whose columns are marked nullable. Code
        /// and Name are marked non-nullable but still start as null on a new object.
        /// </summary>
        string _Summary;
        byte _Type;
        byte _Flag;
        byte _Status;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves every field at its default: 0 for numbers, false for IsValid and IsArchive, null
        /// for strings and DateTime.MinValue for dates. No change report is made until a setter
        /// runs.
        /// </summary>
        public BusiContract()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// IsIdentity marks ID as the identity column, whose value is normally generated by the
        /// database, yet IsPrimaryKey is false here, because the primary-key mark belongs to Key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report runs before the assignment, so at that point _ID still holds
                // the old value and the new one is passed alongside it. The changed report follows
                // the assignment. No comparison is made, so assigning an equal value still
                // produces both reports.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key carries the only primary-key mark and is not an identity column, so nothing in these
        /// attributes marks it as generated; a new object keeps Key at 0 until it is assigned.
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get { return _Key; }
            set
            {
                // The literal passed to both reports must match the property name; a rename that
                // skips these strings would leave the reports naming the old property.
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }
        /// <summary>
        /// DbType.AnsiString maps Code to non-Unicode text, unlike Name, which uses DbType.String
        /// for Unicode, so characters outside the column's code page may not survive a round trip.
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
        /// <summary>
        /// CustomerKey and the other integer keys are plain ints with no related object; the class
        /// keeps them as numbers and does not load or check any row by them.
        /// </summary>
        [Column(SortID = 5, ColumnName = "CustomerKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CustomerKey
        {
            get { return _CustomerKey; }
            set
            {
                ReportPropertyChanging("CustomerKey", value);
                _CustomerKey = value;
                ReportPropertyChanged("CustomerKey");
            }
        }
        [Column(SortID = 6, ColumnName = "PlanProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 7, ColumnName = "BiddingKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int BiddingKey
        {
            get { return _BiddingKey; }
            set
            {
                ReportPropertyChanging("BiddingKey", value);
                _BiddingKey = value;
                ReportPropertyChanged("BiddingKey");
            }
        }
        [Column(SortID = 8, ColumnName = "EmployeeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// IntoFileCode is the first nullable column in SortID order. Its setter accepts null just
        /// as the non-nullable string setters do, since no setter validates its value.
        /// </summary>
        [Column(SortID = 9, ColumnName = "IntoFileCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string IntoFileCode
        {
            get { return _IntoFileCode; }
            set
            {
                ReportPropertyChanging("IntoFileCode", value);
                _IntoFileCode = value;
                ReportPropertyChanged("IntoFileCode");
            }
        }
        /// <summary>
        /// IntoFileDate is a DateTime and so can never be null in the object; an unset value reads
        /// back as DateTime.MinValue.
        /// </summary>
        [Column(SortID = 10, ColumnName = "IntoFileDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime IntoFileDate
        {
            get { return _IntoFileDate; }
            set
            {
                ReportPropertyChanging("IntoFileDate", value);
                _IntoFileDate = value;
                ReportPropertyChanged("IntoFileDate");
            }
        }
        [Column(SortID = 11, ColumnName = "ContractType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte ContractType
        {
            get { return _ContractType; }
            set
            {
                ReportPropertyChanging("ContractType", value);
                _ContractType = value;
                ReportPropertyChanged("ContractType");
            }
        }
        /// <summary>
        /// ContractSum is an Int32 column, so it holds whole numbers only, up to int.MaxValue.
        /// </summary>
        [Column(SortID = 12, ColumnName = "ContractSum", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ContractSum
        {
            get { return _ContractSum; }
            set
            {
                ReportPropertyChanging("ContractSum", value);
                _ContractSum = value;
                ReportPropertyChanged("ContractSum");
            }
        }
        [Column(SortID = 13, ColumnName = "WritersKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int WritersKey
        {
            get { return _WritersKey; }
            set
            {
                ReportPropertyChanging("WritersKey", value);
                _WritersKey = value;
                ReportPropertyChanged("WritersKey");
            }
        }
        [Column(SortID = 14, ColumnName = "SignKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SignKey
        {
            get { return _SignKey; }
            set
            {
                ReportPropertyChanging("SignKey", value);
                _SignKey = value;
                ReportPropertyChanged("SignKey");
            }
        }
        [Column(SortID = 15, ColumnName = "SignDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime SignDate
        {
            get { return _SignDate; }
            set
            {
                ReportPropertyChanging("SignDate", value);
                _SignDate = value;
                ReportPropertyChanged("SignDate");
            }
        }
        /// <summary>
        /// SignTotal uses DbType.Decimal, and the attribute gives no precision or scale, so any
        /// such limit comes from the column definition itself.
        /// </summary>
        [Column(SortID = 16, ColumnName = "SignTotal", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Decimal)]
        public decimal SignTotal
        {
            get { return _SignTotal; }
            set
            {
                ReportPropertyChanging("SignTotal", value);
                _SignTotal = value;
                ReportPropertyChanged("SignTotal");
            }
        }
        [Column(SortID = 17, ColumnName = "TransferKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TransferKey
        {
            get { return _TransferKey; }
            set
            {
                ReportPropertyChanging("TransferKey", value);
                _TransferKey = value;
                ReportPropertyChanged("TransferKey");
            }
        }
        [Column(SortID = 18, ColumnName = "ReceiveKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ReceiveKey
        {
            get { return _ReceiveKey; }
            set
            {
                ReportPropertyChanging("ReceiveKey", value);
                _ReceiveKey = value;
                ReportPropertyChanged("ReceiveKey");
            }
        }
        [Column(SortID = 19, ColumnName = "AuditKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int AuditKey
        {
            get { return _AuditKey; }
            set
            {
                ReportPropertyChanging("AuditKey", value);
                _AuditKey = value;
                ReportPropertyChanged("AuditKey");
            }
        }
        /// <summary>
        /// StartDate and OffDate are stored independently, and no setter checks that OffDate falls
        /// after StartDate.
        /// </summary>
        [Column(SortID = 20, ColumnName = "StartDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime StartDate
        {
            get { return _StartDate; }
            set
            {
                ReportPropertyChanging("StartDate", value);
                _StartDate = value;
                ReportPropertyChanged("StartDate");
            }
        }
        [Column(SortID = 21, ColumnName = "OffDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        /// <summary>
        /// IsValid and IsArchive map to Boolean columns marked non-nullable, so each is always true
        /// or false and never missing.
        /// </summary>
        [Column(SortID = 22, ColumnName = "IsValid", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsValid
        {
            get { return _IsValid; }
            set
            {
                ReportPropertyChanging("IsValid", value);
                _IsValid = value;
                ReportPropertyChanged("IsValid");
            }
        }
        [Column(SortID = 23, ColumnName = "IsArchive", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsArchive
        {
            get { return _IsArchive; }
            set
            {
                ReportPropertyChanging("IsArchive", value);
                _IsArchive = value;
                ReportPropertyChanged("IsArchive");
            }
        }
        [Column(SortID = 24, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 25, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        [Column(SortID = 26, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }
        [Column(SortID = 27, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// CreateDate, CreateUser, ModifyDate and ModifyUser are ordinary settable columns. Nothing
        /// in this class stamps them with the current time or user, so they change only when a
        /// caller assigns them.
        /// </summary>
        [Column(SortID = 28, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 29, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 30, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 31, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark closes the list at SortID 32, matching the number of properties. A new column
        /// would take the next SortID plus its own field and a setter that keeps the same changing,
        /// assign, changed order.
        /// </summary>
        [Column(SortID = 32, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
