/*
 * Maps one row of Sys_LogLevel onto a change-reporting entity. The row pairs an integer key with a
 * code, a name, an enum-name string and a byte level. It also holds an optional description and
 * summary, type, flag and status bytes, audit dates and users, and an optional remark. Column
 * attributes give each of the sixteen properties its column name, SortID from 1 to 16, nullability
 * and DbType. Each setter calls ReportPropertyChanging with the incoming value, writes the field,
 * then calls ReportPropertyChanged, so a field written directly inside the class would skip both
 * reports.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;
using TableAttribute = SOLVOTRA.ORM.Annotations.TableAttribute;
using ColumnAttribute = SOLVOTRA.ORM.Annotations.ColumnAttribute;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// TableName ties these sixteen mappings to Sys_LogLevel, and the generic base receives this
    /// class as its type argument.
    /// </summary>
    [Table(TableName = "Sys_LogLevel")]
    public class SysLogLevel : EntityObject<SysLogLevel>
    {
        #region Fields

        private int _ID;
        private int _Key;
        private string _Code;
        private string _Name;
        /// <summary>
        /// Holds the text stored in the Enum column; it is a string, not a .NET enum value.
        /// </summary>
        private string _Enum;
        private byte _Level;
        private string _Description;
        private string _Summary;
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
        /// Leaves all fields at their defaults, so Level starts at 0 and Code, Name and Enum start
        /// at null, despite their non-nullable columns.
        /// </summary>
        public SysLogLevel()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the identity column, but it lacks the primary-key mark; Key carries it.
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
        /// The Int32 primary key is supplied by the caller, and a new instance holds 0.
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public  int Key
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
        /// Code is non-Unicode (AnsiString), while Name and Enum below are Unicode strings.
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
        /// Because this property is named Enum, the simple name Enum refers to it inside this
        /// class. The System.Enum type would need its full name here.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Enum", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public  string Enum
        {
            get
            {
                return _Enum;
            }
            set
            {
                ReportPropertyChanging("Enum", value);
                _Enum = value;
                ReportPropertyChanged("Enum");
            }
        }

        
        /// <summary>
        /// Level is a byte, so it ranges from 0 to 255. Nothing here orders it or checks it against
        /// other rows.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Level", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public  byte Level
        {
            get
            {
                return _Level;
            }
            set
            {
                ReportPropertyChanging("Level", value);
                _Level = value;
                ReportPropertyChanged("Level");
            }
        }

        
        /// <summary>
        /// Description and Summary are the nullable text columns besides Remark; the other strings
        /// are marked non-nullable.
        /// </summary>
        [Column(SortID = 7, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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

        
        [Column(SortID = 8, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public  string Summary
        {
            get
            {
                return _Summary;
            }
            set
            {
                ReportPropertyChanging("Summary", value);
                _Summary = value;
                ReportPropertyChanged("Summary");
            }
        }

        
        /// <summary>
        /// The same name lookup applies here: within this class, Type means this byte property, not
        /// System.Type.
        /// </summary>
        [Column(SortID = 9, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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

        
        /// <summary>
        /// Flag and Status are byte columns with no checks on their values.
        /// </summary>
        [Column(SortID = 10, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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

        
        [Column(SortID = 11, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// The audit dates default to DateTime.MinValue and the user columns to 0 until assigned;
        /// all four are non-nullable.
        /// </summary>
        [Column(SortID = 12, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

        
        [Column(SortID = 13, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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

        
        [Column(SortID = 14, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

        
        [Column(SortID = 15, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int ModifyUser
        {
            get
            {
                return _ModifyUser;
            }
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }

        
        /// <summary>
        /// Remark, SortID 16, is the last column and the third nullable one.
        /// </summary>
        [Column(SortID = 16, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public  string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                // ReportPropertyChanging sees the new value while _Remark still holds the old one.
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
