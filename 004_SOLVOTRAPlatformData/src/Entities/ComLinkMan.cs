/*
 * Maps rows of Com_LinkMan to objects for the ORM engine, across eighteen columns. They hold an
 * identity ID, a primary Key, a required Code and Name, two byte-sized code columns, a set of
 * optional contact strings, audit dates and users, and a free-text Remark. Each setter calls
 * ReportPropertyChanging with the new value before it writes the field and ReportPropertyChanged
 * after, both inherited from EntityObject<ComLinkMan>. Column order for the ORM comes from SortID,
 * which runs 1 to 18 in declaration order.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_LinkMan.
    /// </summary>
    [Table(TableName = "Com_LinkMan")]
    public class ComLinkMan : EntityObject<ComLinkMan>
    {
        #region 私有属性定义
        /// <summary>
        /// These fields are written only by the property setters below. Value-typed fields start at
        /// 0 or DateTime.MinValue and string fields start at null.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        /// <summary>
        /// SexKey and LinkManType are bytes, so they hold 0 to 255 and map to DbType.Byte. The
        /// class gives no meaning to particular values.
        /// </summary>
        byte _SexKey;
        string _Tel;
        string _Phone;
        string _Email;
        string _Address;
        string _ZipCode;
        string _QQ;
        string _MSN;
        byte _LinkManType;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        public ComLinkMan()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the identity column but not the primary key; Key carries that role.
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
        /// Key is the primary key, a required Int32 that defaults to 0.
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
        /// Code is non-Unicode text (AnsiString), while Name is Unicode (String). Both are
        /// non-nullable in the mapping.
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
        /// SexKey is non-nullable, so a row always has a value, which is 0 if never set.
        /// </summary>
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
        /// <summary>
        /// Tel, Phone, Email, ZipCode, QQ and MSN are all nullable and mapped as AnsiString, so
        /// they go to the database as non-Unicode text.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        [Column(SortID = 7, ColumnName = "Phone", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        [Column(SortID = 8, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        /// <summary>
        /// Address is the one contact field mapped as DbType.String, which is Unicode. Like the
        /// other contact fields, it is nullable.
        /// </summary>
        [Column(SortID = 9, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 10, ColumnName = "ZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        [Column(SortID = 11, ColumnName = "QQ", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        [Column(SortID = 12, ColumnName = "MSN", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        /// LinkManType is non-nullable, so a row always carries a value, which is 0 if it is never
        /// assigned.
        /// </summary>
        [Column(SortID = 13, ColumnName = "LinkManType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte LinkManType
        {
            get { return _LinkManType; }
            set
            {
                ReportPropertyChanging("LinkManType", value);
                _LinkManType = value;
                ReportPropertyChanged("LinkManType");
            }
        }
        /// <summary>
        /// The create and modify columns are all non-nullable. Unassigned dates are written as
        /// DateTime.MinValue and unassigned users as 0.
        /// </summary>
        [Column(SortID = 14, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 15, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// ModifyDate and ModifyUser are plain properties. The class does not update them when
        /// other properties change.
        /// </summary>
        [Column(SortID = 16, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 17, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark is the last column (SortID 18) and is a nullable Unicode string.
        /// </summary>
        [Column(SortID = 18, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
