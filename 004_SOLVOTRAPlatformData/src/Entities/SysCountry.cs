/*
 * Maps one row of Sys_Country onto a change-reporting entity whose primary key is a string rather
 * than a number. Alongside the key it holds a code, name, sort position, optional description,
 * type, flag and status bytes, audit dates and users, and an optional remark. Each property's
 * Column attribute fixes its column name, SortID from 1 to 14, nullability and DbType. Each setter
 * reports the change before and after writing its backing field. Key and Code use
 * DbType.AnsiString, the non-Unicode type, while Name, Description and Remark use the Unicode
 * DbType.String.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;
using TableAttribute = SOLVOTRA.ORM.Annotations.TableAttribute;
using ColumnAttribute = SOLVOTRA.ORM.Annotations.ColumnAttribute;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Follows the same EntityObject pattern as the other entities, with the class passing itself
    /// as the generic argument and TableName naming Sys_Country.
    /// </summary>
    [Table(TableName = "Sys_Country")]
    public class SysCountry : EntityObject<SysCountry>
    {
        #region Fields

        private int _ID;
        /// <summary>
        /// Unlike the integer keys of the other entities, this key field is a string, so it starts
        /// as null rather than 0.
        /// </summary>
        private string _Key;
        private string _Code;
        private string _Name;
        private int _Sort;
        private string _Description;
        private byte _Type;
        private byte _Flag;
        private byte _Status;
        private DateTime _CreateDate;
        private int _CreateUser;
        private DateTime _ModifyDate;
        private int _ModifyUser;
        private string _Remark;

        #endregion

        #region Constructor

        /// <summary>
        /// All fields remain at their defaults: Key, Code and Name are null, numbers are 0, and
        /// dates are DateTime.MinValue.
        /// </summary>
        public SysCountry()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the identity column, but the primary-key mark sits on Key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }

        
        /// <summary>
        /// AnsiString marks the key as non-Unicode text. The setter does not trim, change case or
        /// check for null or empty, so two keys that differ only in case or spacing reach the ORM
        /// as different strings.
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.AnsiString)]
        public  string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }

        
        /// <summary>
        /// Code is also non-Unicode and non-nullable, and the setter applies no format or length
        /// check.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public  string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code", value);
                _Code = value;
                ReportPropertyChanged("Code");
            }
        }

        
        /// <summary>
        /// Name uses the Unicode DbType.String, unlike Key and Code, and is non-nullable while its
        /// field starts as null.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public  string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }

        
        /// <summary>
        /// A plain Int32 order value; nothing here keeps values unique across rows.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int Sort
        {
            get
            {
                return _Sort;
            }
            set
            {
                ReportPropertyChanging("Sort", value);
                _Sort = value;
                ReportPropertyChanged("Sort");
            }
        }

        
        /// <summary>
        /// Description is nullable, so unlike Name, null is an allowed value here.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public  string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description", value);
                _Description = value;
                ReportPropertyChanged("Description");
            }
        }

        
        /// <summary>
        /// Type, Flag and Status are bytes limited to 0 through 255, and this class enforces no
        /// meaning for them.
        /// </summary>
        [Column(SortID = 7, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public  byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }

        
        [Column(SortID = 8, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public  byte Flag
        {
            get
            {
                return _Flag;
            }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }

        
        [Column(SortID = 9, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public  byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }

        
        /// <summary>
        /// These are the audit columns. The non-nullable dates default to DateTime.MinValue and the
        /// Int32 user columns default to 0; each changes only when someone assigns it.
        /// </summary>
        [Column(SortID = 10, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public  DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }

        
        [Column(SortID = 11, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int CreateUser
        {
            get
            {
                return _CreateUser;
            }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }

        
        [Column(SortID = 12, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public  DateTime ModifyDate
        {
            get
            {
                return _ModifyDate;
            }
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }

        
        [Column(SortID = 13, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int ModifyUser
        {
            get
            {
                return _ModifyUser;
            }
            set
            {
                // ReportPropertyChanging receives the new value while _ModifyUser still holds the
                // old one, and ReportPropertyChanged runs only after the write.
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }

        
        /// <summary>
        /// The last column, SortID 14, is nullable like Description.
        /// </summary>
        [Column(SortID = 14, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public  string Remark
        {
            get
            {
                return _Remark;
            }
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
