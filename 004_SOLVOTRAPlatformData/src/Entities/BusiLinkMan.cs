/*
 * Maps one row of Busi_LinkMan to an object with 22 column properties. The row holds a name, a
 * byte SexKey, a birthday, several phone and online contact strings, an address, a CustomerKey and
 * a UserKey. Each property has one private field and a Column attribute giving name, SortID
 * position, identity, primary-key and nullability marks, and DbType. Every setter brackets its
 * assignment with the inherited ReportPropertyChanging, which receives the name and new value, and
 * ReportPropertyChanged, which receives the name.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Busi_LinkMan.
    /// </summary>
    [Table(TableName = "Busi_LinkMan")]
    public class BusiLinkMan : EntityObject<BusiLinkMan>
    {
        #region 私有属性定义
        /// <summary>
        /// Fields stay private, so only the setters change them, and each change is bracketed by
        /// the inherited reports.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        /// <summary>
        /// SexKey is a byte code from 0 through 255, and no setter checks which values are allowed.
        /// </summary>
        byte _SexKey;
        /// <summary>
        /// Birthday is a non-nullable DateTime, so an unknown birthday cannot be null and reads as
        /// DateTime.MinValue until it is set.
        /// </summary>
        DateTime _Birthday;
        string _Tel;
        string _Phone;
        string _Email;
        string _Address;
        string _ZipCode;
        string _QQ;
        string _MSN;
        int _CustomerKey;
        string _Department;
        string _Position;
        int _UserKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Initializes nothing. Code and Name start as null though marked non-nullable, numeric
        /// keys start at 0, and dates start at DateTime.MinValue.
        /// </summary>
        public BusiLinkMan()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is marked as the identity column but not as the primary key, which is Key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report runs while _ID still holds the old value and receives the
                // new one. The changed report runs after the store. No comparison is made, so an
                // equal value still triggers both reports.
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
        [Column(SortID = 5, ColumnName = "SexKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte SexKey
        {
            get { return _SexKey; }
            set
            {
                ReportPropertyChanging("SexKey", value);
                _SexKey = value;
                ReportPropertyChanged("SexKey");
            }
        }
        [Column(SortID = 6, ColumnName = "Birthday", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime Birthday
        {
            get { return _Birthday; }
            set
            {
                ReportPropertyChanging("Birthday", value);
                _Birthday = value;
                ReportPropertyChanged("Birthday");
            }
        }
        /// <summary>
        /// Tel, Phone, Email, ZipCode, QQ and MSN use DbType.AnsiString and so map to non-Unicode
        /// columns. Address, Department and Position use DbType.String and keep full Unicode text.
        /// </summary>
        [Column(SortID = 7, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Tel
        {
            get { return _Tel; }
            set
            {
                ReportPropertyChanging("Tel", value);
                _Tel = value;
                ReportPropertyChanged("Tel");
            }
        }
        [Column(SortID = 8, ColumnName = "Phone", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        /// Email is stored exactly as given; no format check is made.
        /// </summary>
        [Column(SortID = 9, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Email
        {
            get { return _Email; }
            set
            {
                ReportPropertyChanging("Email", value);
                _Email = value;
                ReportPropertyChanged("Email");
            }
        }
        [Column(SortID = 10, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Address
        {
            get { return _Address; }
            set
            {
                ReportPropertyChanging("Address", value);
                _Address = value;
                ReportPropertyChanged("Address");
            }
        }
        [Column(SortID = 11, ColumnName = "ZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string ZipCode
        {
            get { return _ZipCode; }
            set
            {
                ReportPropertyChanging("ZipCode", value);
                _ZipCode = value;
                ReportPropertyChanged("ZipCode");
            }
        }
        [Column(SortID = 12, ColumnName = "QQ", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string QQ
        {
            get { return _QQ; }
            set
            {
                ReportPropertyChanging("QQ", value);
                _QQ = value;
                ReportPropertyChanged("QQ");
            }
        }
        [Column(SortID = 13, ColumnName = "MSN", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string MSN
        {
            get { return _MSN; }
            set
            {
                ReportPropertyChanging("MSN", value);
                _MSN = value;
                ReportPropertyChanged("MSN");
            }
        }
        /// <summary>
        /// CustomerKey is non-nullable, so a row with no customer assigned still stores 0 rather
        /// than null.
        /// </summary>
        [Column(SortID = 14, ColumnName = "CustomerKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 15, ColumnName = "Department", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Department
        {
            get { return _Department; }
            set
            {
                ReportPropertyChanging("Department", value);
                _Department = value;
                ReportPropertyChanged("Department");
            }
        }
        [Column(SortID = 16, ColumnName = "Position", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Position
        {
            get { return _Position; }
            set
            {
                ReportPropertyChanging("Position", value);
                _Position = value;
                ReportPropertyChanged("Position");
            }
        }
        /// <summary>
        /// UserKey is a non-nullable int as well, so an unassigned UserKey is stored as 0.
        /// </summary>
        [Column(SortID = 17, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int UserKey
        {
            get { return _UserKey; }
            set
            {
                ReportPropertyChanging("UserKey", value);
                _UserKey = value;
                ReportPropertyChanged("UserKey");
            }
        }
        /// <summary>
        /// The create and modify columns are plain settable properties, and the class does not fill
        /// them with the current time or user.
        /// </summary>
        [Column(SortID = 18, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 19, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 20, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 21, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark closes the list at SortID 22. Each report literal must equal its property name,
        /// or the reports would name the wrong column after a rename.
        /// </summary>
        [Column(SortID = 22, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
