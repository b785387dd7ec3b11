/*
 * Maps one row of the Emp_Employee table onto an object with 49 properties. Each property pairs a
 * private backing field with a ColumnAttribute that gives the column name, DbType, nullability and
 * a SortID running from 1 to 49. Every setter follows the same three steps: it calls
 * ReportPropertyChanging with the column name and incoming value, stores the value, then calls
 * ReportPropertyChanged with the same name. Getters return the field directly and report nothing.
 * The class has no database access or validation of its own; the attributes and the two inherited
 * report calls are its only link to the ORM types it derives from.
 */
using System;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;
using SOLVOTRA.Utility;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The base class takes EmpEmployee itself as its type argument, so members that EntityObject
    /// declares in terms of that argument work with this entity type. The table name is written out
    /// here instead of being derived from the class name.
    /// </summary>
    [TableAttribute(TableName = "Emp_Employee")]
    public class EmpEmployee : EntityObject<EmpEmployee>
    {
        /// <summary>
        /// The constructor assigns nothing, so all 49 backing fields start at their CLR defaults.
        /// The int and byte fields start at 0, the string fields at null, the bool at false, and
        /// the DateTime fields at DateTime.MinValue.
        /// </summary>
        private int _ID;
        private int _UserKey;
        /// <summary>
        /// Backs Key, the only column whose attribute sets IsPrimaryKey to true. ID carries
        /// IsIdentity instead, so identity and primary key are split across two separate
        /// properties.
        /// </summary>
        private int _Key;
        /// <summary>
        /// Code and Name back the only string columns marked IsNullable = false. Both fields still
        /// start at null, so nothing in this class supplies their text; any non-null content comes
        /// from a caller's assignment.
        /// </summary>
        private string _Code;
        private string _Name;
        private string _LastName;
        private string _FirstName;
        /// <summary>
        /// Byte fields hold the tinyint columns, and byte's range of 0 to 255 matches tinyint's
        /// range. SexKey is one of the non-nullable byte columns, so after construction it holds 0
        /// until it is set.
        /// </summary>
        private byte _SexKey;
        private string _FormerName;
        /// <summary>
        /// PhotoKey is an int mapped to a nullable column. Because int has no null, an unset
        /// PhotoKey reads as 0, and this class cannot tell that 0 apart from one assigned on
        /// purpose.
        /// </summary>
        private int _PhotoKey;
        private byte _PoliticalStatusKey;
        /// <summary>
        /// DateTime is a value type, so this field cannot hold null even though its column is
        /// marked nullable. Before any assignment it reads as DateTime.MinValue, midnight on 1
        /// January of year 1.
        /// </summary>
        private DateTime _PoliticalStatusDate;
        private string _ArchiveUnitName;
        private DateTime _WorkDate;
        private byte _PostType;
        private DateTime _PostEntryDate;
        private DateTime _PostReportDate;
        /// <summary>
        /// PostKey is the one Post-prefixed column marked non-nullable; the neighbouring PostType
        /// and the Post dates all allow null in their attributes.
        /// </summary>
        private int _PostKey;
        private DateTime _PostIntoDate;
        /// <summary>
        /// The only bool field, mapped with DbType.Boolean to a bit column. It starts false, the
        /// same value a caller gets by assigning false on purpose.
        /// </summary>
        private bool _IsEmployment;
        private DateTime _EmploymentDate;
        private string _WageBankAccount;
        private byte _WageBankKey;
        private byte _MartalStatusKey;
        /// <summary>
        /// The field and column both use the name Birtyday. The string passed to the report calls
        /// repeats that exact spelling, so all three must stay identical for the names to line up.
        /// </summary>
        private DateTime _Birtyday;
        /// <summary>
        /// Tel, Phone, Email, IDcard, QQ, MSN, ZipCode, HomeZipCode and HomeTel, together with
        /// Code, are mapped as DbType.AnsiString, the non-Unicode string type. The name and address
        /// texts use DbType.String, the Unicode type.
        /// </summary>
        private string _Tel;
        private string _Phone;
        private string _Email;
        private string _IDcard;
        private string _QQ;
        private string _MSN;
        private string _Address;
        private string _ZipCode;
        /// <summary>
        /// AreaKey, ProvinceKey, CityKey and NationKey are nullable int columns with no link to
        /// each other in this class. Setting one does not touch the others, and an unset one reads
        /// as 0.
        /// </summary>
        private int _AreaKey;
        private int _ProvinceKey;
        private int _CityKey;
        private int _NationKey;
        private string _HomeAddress;
        private string _HomeZipCode;
        private string _HomeTel;
        private string _Summary;
        /// <summary>
        /// Type, Flag and Status are non-nullable tinyint columns. This class gives their values no
        /// meaning; it only stores whatever byte a caller assigns, with 0 as the starting value.
        /// </summary>
        private byte _Type;
        private byte _Flag;
        private byte _Status;
        /// <summary>
        /// CreateDate, CreateUser, ModifyDate and ModifyUser are all non-nullable. Nothing here
        /// fills them automatically; they change only through their setters, like every other
        /// column.
        /// </summary>
        private DateTime _CreateDate;
        private int _CreateUser;
        private DateTime _ModifyDate;
        private int _ModifyUser;
        private string _Remark;

        /// <summary>
        /// The parameterless constructor does nothing, leaving every field at its default. A new
        /// instance therefore has ID 0, Key 0, null Code and Name, and DateTime.MinValue in all ten
        /// date fields.
        /// </summary>
        public EmpEmployee()
        {

        }

        /// <summary>
        /// [标识 列,类型 int,长度 4,null值 0,标识种子 1,标识递增 1]
        /// </summary>
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            // Reading a property returns the stored field with no notification. Only writes go
            // through ReportPropertyChanging and ReportPropertyChanged.
            get { return this._ID; }
            set
            {
                // At this call the new value is passed as an argument while _ID still holds the
                // previous one. Moving the assignment above this line would change what the field
                // holds when the base is notified.
                ReportPropertyChanging("ID", value);
                this._ID = value;
                // The changed report gets only the column name, not the value; by this point the
                // field already holds the new value. The attribute marks this column IsIdentity
                // but not IsPrimaryKey, which belongs to Key.
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 2, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int UserKey
        {
            // An int getter cannot return null, so UserKey reads 0 both when it was never set and
            // when 0 was assigned, even though its column allows null.
            get { return this._UserKey; }
            set
            {
                // The string literal is typed by hand and matches both the property name and the
                // ColumnName. Renaming the property or column without editing this literal would
                // make the reported name differ from the mapped one.
                ReportPropertyChanging("UserKey", value);
                this._UserKey = value;
                ReportPropertyChanged("UserKey");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 3, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get { return this._Key; }
            set
            {
                // No comparison with the current value happens first. Assigning the value Key
                // already holds still calls ReportPropertyChanging and ReportPropertyChanged
                // exactly as a real change does.
                ReportPropertyChanging("Key", value);
                this._Key = value;
                ReportPropertyChanged("Key");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 4, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public string Code
        {
            get { return this._Code; }
            set
            {
                // No length check is done here, although the summary declares 50 characters. A
                // 60-character code reaches the field and both report calls unchanged, and a null
                // is stored as null.
                ReportPropertyChanging("Code", value);
                this._Code = value;
                ReportPropertyChanged("Code");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 5, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Name
        {
            get { return this._Name; }
            set
            {
                // Name is mapped as DbType.String, the Unicode type, unlike Code just above, which
                // uses AnsiString. Text with characters outside a single-byte code page is kept
                // intact in this field either way.
                ReportPropertyChanging("Name", value);
                this._Name = value;
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 6, ColumnName = "LastName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string LastName
        {
            get { return this._LastName; }
            set
            {
                ReportPropertyChanging("LastName", value);
                this._LastName = value;
                ReportPropertyChanged("LastName");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 7, ColumnName = "FirstName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string FirstName
        {
            get { return this._FirstName; }
            set
            {
                ReportPropertyChanging("FirstName", value);
                this._FirstName = value;
                ReportPropertyChanged("FirstName");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 8, ColumnName = "SexKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte SexKey
        {
            get { return this._SexKey; }
            set
            {
                // The parameter is a byte, so values above 255 cannot arrive. A caller converting
                // from int does so before the call: in an unchecked context, 300 becomes 44,
                // because 300 minus 256 is 44.
                ReportPropertyChanging("SexKey", value);
                this._SexKey = value;
                ReportPropertyChanged("SexKey");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 9, ColumnName = "FormerName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string FormerName
        {
            get { return this._FormerName; }
            set
            {
                ReportPropertyChanging("FormerName", value);
                this._FormerName = value;
                ReportPropertyChanged("FormerName");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 10, ColumnName = "PhotoKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int PhotoKey
        {
            get { return this._PhotoKey; }
            set
            {
                ReportPropertyChanging("PhotoKey", value);
                this._PhotoKey = value;
                ReportPropertyChanged("PhotoKey");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 11, ColumnName = "PoliticalStatusKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)]
        public byte PoliticalStatusKey
        {
            get { return this._PoliticalStatusKey; }
            set
            {
                ReportPropertyChanging("PoliticalStatusKey", value);
                this._PoliticalStatusKey = value;
                ReportPropertyChanged("PoliticalStatusKey");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 12, ColumnName = "PoliticalStatusDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime PoliticalStatusDate
        {
            get { return this._PoliticalStatusDate; }
            set
            {
                // A DateTime assigned here is stored exactly as given, including its Kind and
                // time-of-day. This setter does no rounding and no conversion to match the
                // column's datetime type.
                ReportPropertyChanging("PoliticalStatusDate", value);
                this._PoliticalStatusDate = value;
                ReportPropertyChanged("PoliticalStatusDate");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 13, ColumnName = "ArchiveUnitName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ArchiveUnitName
        {
            get { return this._ArchiveUnitName; }
            set
            {
                ReportPropertyChanging("ArchiveUnitName", value);
                this._ArchiveUnitName = value;
                ReportPropertyChanged("ArchiveUnitName");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 14, ColumnName = "WorkDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime WorkDate
        {
            get { return this._WorkDate; }
            set
            {
                ReportPropertyChanging("WorkDate", value);
                this._WorkDate = value;
                ReportPropertyChanged("WorkDate");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 15, ColumnName = "PostType", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)]
        public byte PostType
        {
            get { return this._PostType; }
            set
            {
                ReportPropertyChanging("PostType", value);
                this._PostType = value;
                ReportPropertyChanged("PostType");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 16, ColumnName = "PostEntryDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime PostEntryDate
        {
            get { return this._PostEntryDate; }
            set
            {
                ReportPropertyChanging("PostEntryDate", value);
                this._PostEntryDate = value;
                ReportPropertyChanged("PostEntryDate");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 17, ColumnName = "PostReportDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime PostReportDate
        {
            get { return this._PostReportDate; }
            set
            {
                ReportPropertyChanging("PostReportDate", value);
                this._PostReportDate = value;
                ReportPropertyChanged("PostReportDate");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 18, ColumnName = "PostKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int PostKey
        {
            get { return this._PostKey; }
            set
            {
                ReportPropertyChanging("PostKey", value);
                this._PostKey = value;
                ReportPropertyChanged("PostKey");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 19, ColumnName = "PostIntoDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime PostIntoDate
        {
            get { return this._PostIntoDate; }
            set
            {
                ReportPropertyChanging("PostIntoDate", value);
                this._PostIntoDate = value;
                ReportPropertyChanged("PostIntoDate");
            }
        }

        /// <summary>
        /// [类型 bit,长度 1,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 20, ColumnName = "IsEmployment", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Boolean)]
        public bool IsEmployment
        {
            get { return this._IsEmployment; }
            set
            {
                // Reports the new bool before storing it, the same order as every other setter, so
                // the base sees the incoming true or false while _IsEmployment still holds the old
                // value.
                ReportPropertyChanging("IsEmployment", value);
                this._IsEmployment = value;
                ReportPropertyChanged("IsEmployment");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 21, ColumnName = "EmploymentDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime EmploymentDate
        {
            get { return this._EmploymentDate; }
            set
            {
                ReportPropertyChanging("EmploymentDate", value);
                this._EmploymentDate = value;
                ReportPropertyChanged("EmploymentDate");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 22, ColumnName = "WageBankAccount", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string WageBankAccount
        {
            get { return this._WageBankAccount; }
            set
            {
                // WageBankAccount is stored as a Unicode string of any length, with no format
                // check. Digits, spaces and letters all pass through unchanged.
                ReportPropertyChanging("WageBankAccount", value);
                this._WageBankAccount = value;
                ReportPropertyChanged("WageBankAccount");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 23, ColumnName = "WageBankKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)]
        public byte WageBankKey
        {
            get { return this._WageBankKey; }
            set
            {
                ReportPropertyChanging("WageBankKey", value);
                this._WageBankKey = value;
                ReportPropertyChanged("WageBankKey");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 24, ColumnName = "MartalStatusKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)]
        public byte MartalStatusKey
        {
            get { return this._MartalStatusKey; }
            set
            {
                ReportPropertyChanging("MartalStatusKey", value);
                this._MartalStatusKey = value;
                ReportPropertyChanged("MartalStatusKey");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 25, ColumnName = "Birtyday", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime Birtyday
        {
            get { return this._Birtyday; }
            set
            {
                // The literal Birtyday here must match the ColumnName in the attribute above,
                // since the report calls identify the property only by this string.
                ReportPropertyChanging("Birtyday", value);
                this._Birtyday = value;
                ReportPropertyChanged("Birtyday");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 26, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Tel
        {
            get { return this._Tel; }
            set
            {
                // Tel, Phone and HomeTel are separate AnsiString columns with no link in this
                // class. Setting one never copies into or clears the others.
                ReportPropertyChanging("Tel", value);
                this._Tel = value;
                ReportPropertyChanged("Tel");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 27, ColumnName = "Phone", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Phone
        {
            get { return this._Phone; }
            set
            {
                ReportPropertyChanging("Phone", value);
                this._Phone = value;
                ReportPropertyChanged("Phone");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 28, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Email
        {
            get { return this._Email; }
            set
            {
                ReportPropertyChanging("Email", value);
                this._Email = value;
                ReportPropertyChanged("Email");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 29, ColumnName = "IDcard", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string IDcard
        {
            get { return this._IDcard; }
            set
            {
                ReportPropertyChanging("IDcard", value);
                this._IDcard = value;
                ReportPropertyChanged("IDcard");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 30, ColumnName = "QQ", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string QQ
        {
            get { return this._QQ; }
            set
            {
                ReportPropertyChanging("QQ", value);
                this._QQ = value;
                ReportPropertyChanged("QQ");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 31, ColumnName = "MSN", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string MSN
        {
            get { return this._MSN; }
            set
            {
                ReportPropertyChanging("MSN", value);
                this._MSN = value;
                ReportPropertyChanged("MSN");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 32, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Address
        {
            get { return this._Address; }
            set
            {
                ReportPropertyChanging("Address", value);
                this._Address = value;
                ReportPropertyChanged("Address");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 33, ColumnName = "ZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string ZipCode
        {
            get { return this._ZipCode; }
            set
            {
                ReportPropertyChanging("ZipCode", value);
                this._ZipCode = value;
                ReportPropertyChanged("ZipCode");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 34, ColumnName = "AreaKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int AreaKey
        {
            get { return this._AreaKey; }
            set
            {
                // The four location keys each report under their own name. Changing ProvinceKey,
                // for example, sends no report for AreaKey or CityKey and leaves their values as
                // they were.
                ReportPropertyChanging("AreaKey", value);
                this._AreaKey = value;
                ReportPropertyChanged("AreaKey");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 35, ColumnName = "ProvinceKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int ProvinceKey
        {
            get { return this._ProvinceKey; }
            set
            {
                ReportPropertyChanging("ProvinceKey", value);
                this._ProvinceKey = value;
                ReportPropertyChanged("ProvinceKey");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 36, ColumnName = "CityKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int CityKey
        {
            get { return this._CityKey; }
            set
            {
                ReportPropertyChanging("CityKey", value);
                this._CityKey = value;
                ReportPropertyChanged("CityKey");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 37, ColumnName = "NationKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int NationKey
        {
            get { return this._NationKey; }
            set
            {
                ReportPropertyChanging("NationKey", value);
                this._NationKey = value;
                ReportPropertyChanged("NationKey");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 38, ColumnName = "HomeAddress", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string HomeAddress
        {
            get { return this._HomeAddress; }
            set
            {
                ReportPropertyChanging("HomeAddress", value);
                this._HomeAddress = value;
                ReportPropertyChanged("HomeAddress");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 39, ColumnName = "HomeZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string HomeZipCode
        {
            get { return this._HomeZipCode; }
            set
            {
                ReportPropertyChanging("HomeZipCode", value);
                this._HomeZipCode = value;
                ReportPropertyChanged("HomeZipCode");
            }
        }

        /// <summary>
        /// [类型 varchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 40, ColumnName = "HomeTel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string HomeTel
        {
            get { return this._HomeTel; }
            set
            {
                ReportPropertyChanging("HomeTel", value);
                this._HomeTel = value;
                ReportPropertyChanged("HomeTel");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 41, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Summary
        {
            get { return this._Summary; }
            set
            {
                ReportPropertyChanging("Summary", value);
                this._Summary = value;
                ReportPropertyChanged("Summary");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 42, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get { return this._Type; }
            set
            {
                // Type is a byte column, so the reported value arrives boxed as object, and any
                // byte from 0 to 255 is accepted without checking.
                ReportPropertyChanging("Type", value);
                this._Type = value;
                ReportPropertyChanged("Type");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 43, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get { return this._Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                this._Flag = value;
                ReportPropertyChanged("Flag");
            }
        }

        /// <summary>
        /// [类型 tinyint,长度 1,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 44, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return this._Status; }
            set
            {
                ReportPropertyChanging("Status", value);
                this._Status = value;
                ReportPropertyChanged("Status");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 45, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get { return this._CreateDate; }
            set
            {
                // CreateDate follows the same notify-store-notify order as every other column.
                // Nothing in the setter stops a later assignment from replacing a date already
                // set.
                ReportPropertyChanging("CreateDate", value);
                this._CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 46, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            get { return this._CreateUser; }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                this._CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }

        /// <summary>
        /// [类型 datetime,长度 8,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 47, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get { return this._ModifyDate; }
            set
            {
                // ModifyDate is not updated when other properties change. A caller that wants it
                // to reflect an edit has to assign it explicitly, and that assignment produces its
                // own pair of reports.
                ReportPropertyChanging("ModifyDate", value);
                this._ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }

        /// <summary>
        /// [类型 int,长度 4,null值 0]
        /// </summary>
        [ColumnAttribute(SortID = 48, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ModifyUser
        {
            get { return this._ModifyUser; }
            set
            {
                // ModifyUser is a plain int column with no link to ModifyDate in this class.
                // Assigning one leaves the other as it was.
                ReportPropertyChanging("ModifyUser", value);
                this._ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }

        /// <summary>
        /// [类型 nvarchar,长度 50,null值 允许]
        /// </summary>
        [ColumnAttribute(SortID = 49, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return this._Remark; }
            set
            {
                // Remark is the last column, SortID 49. A new property added after it would take
                // SortID 50, along with its own backing field and the same three-step setter using
                // its column name as the literal.
                ReportPropertyChanging("Remark", value);
                this._Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
    }
}
