/*
 * Maps one row of Busi_InfoSystem to an object with 18 column properties, each described by a
 * Column attribute giving name, SortID position, identity, primary-key and nullability marks, and
 * DbType. Every property is backed by one private field. Every setter calls the inherited
 * ReportPropertyChanging with the name and new value, stores the value, then calls
 * ReportPropertyChanged with the name. Getters return the field unchanged.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Busi_InfoSystem.
    /// </summary>
    [Table(TableName = "Busi_InfoSystem")]
    public class BusiInfoSystem : EntityObject<BusiInfoSystem>
    {
        #region 私有属性定义
        /// <summary>
        /// BusiSafeLevel, SystemSafeLevel, ProtectionLevel and InfoSystemType are bytes, so each
        /// holds 0 through 255, and no setter checks which codes are allowed.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        string _ShortName;
        int _CustomerKey;
        byte _BusiSafeLevel;
        byte _SystemSafeLevel;
        byte _ProtectionLevel;
        byte _InfoSystemType;
        string _Manager;
        string _Description;
        string _Summary;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Performs no initialization. Code and Name start as null despite their non-nullable
        /// marks, keys start at 0, and CreateDate and ModifyDate start at DateTime.MinValue.
        /// </summary>
        public BusiInfoSystem()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is marked as the identity column but not as the primary key. Key, at SortID 2,
        /// carries the primary-key mark instead.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report comes before the assignment, so _ID still holds the previous
                // value when it runs. No equality check is made, so setting the same value still
                // reports a change.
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
        /// <summary>
        /// Code is non-Unicode text through DbType.AnsiString, while Name, ShortName and the other
        /// text columns use DbType.String and keep full Unicode.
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
        /// ShortName is nullable and Name is not, so a row may carry a Name with no ShortName.
        /// </summary>
        [Column(SortID = 5, ColumnName = "ShortName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ShortName
        {
            get { return _ShortName; }
            set
            {
                ReportPropertyChanging("ShortName", value);
                _ShortName = value;
                ReportPropertyChanged("ShortName");
            }
        }
        /// <summary>
        /// CustomerKey is kept as a plain integer, and the class neither loads nor checks any row
        /// by it.
        /// </summary>
        [Column(SortID = 6, ColumnName = "CustomerKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// The three level fields are stored independently. No setter derives one from the others
        /// or compares them.
        /// </summary>
        [Column(SortID = 7, ColumnName = "BusiSafeLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte BusiSafeLevel
        {
            get { return _BusiSafeLevel; }
            set
            {
                ReportPropertyChanging("BusiSafeLevel", value);
                _BusiSafeLevel = value;
                ReportPropertyChanged("BusiSafeLevel");
            }
        }
        [Column(SortID = 8, ColumnName = "SystemSafeLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte SystemSafeLevel
        {
            get { return _SystemSafeLevel; }
            set
            {
                ReportPropertyChanging("SystemSafeLevel", value);
                _SystemSafeLevel = value;
                ReportPropertyChanged("SystemSafeLevel");
            }
        }
        [Column(SortID = 9, ColumnName = "ProtectionLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte ProtectionLevel
        {
            get { return _ProtectionLevel; }
            set
            {
                ReportPropertyChanging("ProtectionLevel", value);
                _ProtectionLevel = value;
                ReportPropertyChanged("ProtectionLevel");
            }
        }
        [Column(SortID = 10, ColumnName = "InfoSystemType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte InfoSystemType
        {
            get { return _InfoSystemType; }
            set
            {
                ReportPropertyChanging("InfoSystemType", value);
                _InfoSystemType = value;
                ReportPropertyChanged("InfoSystemType");
            }
        }
        /// <summary>
        /// Manager, Description and Summary are nullable strings, so null is a valid stored value
        /// for each.
        /// </summary>
        [Column(SortID = 11, ColumnName = "Manager", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Manager
        {
            get { return _Manager; }
            set
            {
                ReportPropertyChanging("Manager", value);
                _Manager = value;
                ReportPropertyChanged("Manager");
            }
        }
        [Column(SortID = 12, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// The create and modify columns change only through their setters, and the class never
        /// fills them with the current time or user.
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
        /// Remark is the last column, at SortID 18. The literal passed to each report must match
        /// the property name for the reports to identify the right column.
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
