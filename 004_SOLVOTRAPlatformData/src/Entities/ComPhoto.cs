/*
 * Maps rows of Com_Photo to objects for the ORM engine, across twenty-one columns. The columns
 * cover where content is held (StorageType, Uri, UriType), the content itself and its facts
 * (BinaryValue, FileLength, LastWriteTime, Extension), a VerifyCode string with its type,
 * descriptive text, three byte-sized code columns, and audit dates and users. Every setter calls
 * ReportPropertyChanging with the new value before it writes its field and ReportPropertyChanged
 * after, both inherited from EntityObject<ComPhoto>. SortID runs 1 to 21 in declaration order. The
 * class stores what it is given and does not check one column against another.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_Photo.
    /// </summary>
    [Table(TableName = "Com_Photo")]
    public class ComPhoto : EntityObject<ComPhoto>
    {
        #region 私有属性定义
        /// <summary>
        /// These fields are written only by the setters below. Each starts at its type default: 0,
        /// null or DateTime.MinValue.
        /// </summary>
        int _ID;
        int _Key;
        int _StorageType;
        string _Uri;
        int _UriType;
        byte[] _BinaryValue;
        string _VerifyCode;
        int _VerifyCodeType;
        int _FileLength;
        DateTime _LastWriteTime;
        string _Extension;
        string _SrcDescription;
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
        public ComPhoto()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the identity column but not the primary key. Key below carries that role.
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
        /// StorageType is a required Int32. The class stores any value and gives none a meaning.
        /// </summary>
        [Column(SortID = 3, ColumnName = "StorageType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int StorageType
        {
            get { return _StorageType; }
            set
            {
                ReportPropertyChanging("StorageType", value);
                _StorageType = value;
                ReportPropertyChanged("StorageType");
            }
        }
        /// <summary>
        /// Uri is nullable, but UriType below is a required Int32. A row without a Uri therefore
        /// still carries a UriType, which is 0 unless set.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Uri", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Uri
        {
            get { return _Uri; }
            set
            {
                ReportPropertyChanging("Uri", value);
                _Uri = value;
                ReportPropertyChanged("Uri");
            }
        }
        [Column(SortID = 5, ColumnName = "UriType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int UriType
        {
            get { return _UriType; }
            set
            {
                ReportPropertyChanging("UriType", value);
                _UriType = value;
                ReportPropertyChanged("UriType");
            }
        }
        /// <summary>
        /// BinaryValue is declared non-nullable, yet the field starts as null. The setter stores
        /// the array reference it receives, and the getter returns that same reference. Changing
        /// bytes inside the array does not go through this setter and raises no change report; only
        /// assigning a new array does.
        /// </summary>
        [Column(SortID = 6, ColumnName = "BinaryValue", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Binary)]
        public byte[] BinaryValue
        {
            get { return _BinaryValue; }
            set
            {
                ReportPropertyChanging("BinaryValue", value);
                _BinaryValue = value;
                ReportPropertyChanged("BinaryValue");
            }
        }
        /// <summary>
        /// VerifyCode is a nullable Unicode string, while its companion VerifyCodeType is a
        /// required Int32.
        /// </summary>
        [Column(SortID = 7, ColumnName = "VerifyCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string VerifyCode
        {
            get { return _VerifyCode; }
            set
            {
                ReportPropertyChanging("VerifyCode", value);
                _VerifyCode = value;
                ReportPropertyChanged("VerifyCode");
            }
        }
        [Column(SortID = 8, ColumnName = "VerifyCodeType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int VerifyCodeType
        {
            get { return _VerifyCodeType; }
            set
            {
                ReportPropertyChanging("VerifyCodeType", value);
                _VerifyCodeType = value;
                ReportPropertyChanged("VerifyCodeType");
            }
        }
        /// <summary>
        /// FileLength is an Int32, so it holds at most 2,147,483,647. For example, a 3 MB file
        /// (3,145,728 bytes) fits easily. Nothing in this class ties it to BinaryValue.Length.
        /// </summary>
        [Column(SortID = 9, ColumnName = "FileLength", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int FileLength
        {
            get { return _FileLength; }
            set
            {
                ReportPropertyChanging("FileLength", value);
                _FileLength = value;
                ReportPropertyChanged("FileLength");
            }
        }
        /// <summary>
        /// LastWriteTime is non-nullable. If it is not assigned, it is written as
        /// DateTime.MinValue.
        /// </summary>
        [Column(SortID = 10, ColumnName = "LastWriteTime", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime LastWriteTime
        {
            get { return _LastWriteTime; }
            set
            {
                ReportPropertyChanging("LastWriteTime", value);
                _LastWriteTime = value;
                ReportPropertyChanged("LastWriteTime");
            }
        }
        /// <summary>
        /// Extension, SrcDescription and Summary are nullable Unicode strings.
        /// </summary>
        [Column(SortID = 11, ColumnName = "Extension", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Extension
        {
            get { return _Extension; }
            set
            {
                ReportPropertyChanging("Extension", value);
                _Extension = value;
                ReportPropertyChanged("Extension");
            }
        }
        [Column(SortID = 12, ColumnName = "SrcDescription", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SrcDescription
        {
            get { return _SrcDescription; }
            set
            {
                ReportPropertyChanging("SrcDescription", value);
                _SrcDescription = value;
                ReportPropertyChanged("SrcDescription");
            }
        }
        [Column(SortID = 13, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// Type, Flag and Status are bytes, mapped to DbType.Byte, and each holds 0 to 255. All
        /// three are non-nullable and default to 0.
        /// </summary>
        [Column(SortID = 14, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 15, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 16, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// The create and modify columns are all required. The class never fills them itself, so
        /// unassigned ones go out as DateTime.MinValue or 0.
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
        /// Remark is the last column (SortID 21) and is a nullable Unicode string.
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
