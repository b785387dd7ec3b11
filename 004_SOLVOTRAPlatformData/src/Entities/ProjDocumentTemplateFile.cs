/*
 * Maps one row of the Proj_DocumentTemplateFile table onto a change-reporting entity. The row
 * holds a named file's bytes with its recorded size, a sort position, flag and status bytes, audit
 * dates and users, and an optional remark. Each private field backs exactly one property. Each
 * property carries a Column attribute giving its column name, SortID position, key and identity
 * marks, nullability and DbType. Every setter wraps the field write between ReportPropertyChanging
 * and ReportPropertyChanged from the EntityObject base, so writing a field directly skips both
 * calls.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;
using TableAttribute = SOLVOTRA.ORM.Annotations.TableAttribute;
using ColumnAttribute = SOLVOTRA.ORM.Annotations.ColumnAttribute;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The generic argument is the class itself, which ties the EntityObject base to this entity
    /// type. TableName names the table that the Column mappings below belong to.
    /// </summary>
    [Table(TableName = "Proj_DocumentTemplateFile")]
    public class ProjDocumentTemplateFile : EntityObject<ProjDocumentTemplateFile>
    {
        #region Fields

        /// <summary>
        /// The parameterless constructor sets none of these fields, so a new instance starts with 0
        /// in the numeric fields, null in the strings and in _Body, and DateTime.MinValue in both
        /// dates.
        /// </summary>
        private int _ID;
        private int _Key;
        private string _Name;
        private long _Size;
        /// <summary>
        /// Holds the array reference itself; neither the getter nor the setter makes a copy.
        /// </summary>
        private byte[] _Body;
        private int _Sort;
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
        /// Leaves every field at its default, so a fresh entity has Key 0 and Name null until
        /// callers assign them.
        /// </summary>
        public ProjDocumentTemplateFile()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// ID is marked as the identity column but not as the primary key. Key below carries
        /// IsPrimaryKey, so the two roles sit on different columns.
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
        /// The primary key is a plain Int32 set by the caller; nothing here generates it, and a new
        /// instance holds 0.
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
        /// The column is marked non-nullable, but the field starts as null, so a name has to be
        /// assigned for the row to meet that mark. DbType.String is the Unicode string type.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
        /// Size is an Int64 column kept apart from Body, and assigning Body does not update it. For
        /// example, setting a 2048-byte array leaves Size at whatever it held before.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Size", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int64)]
        public  long Size
        {
            get
            {
                return _Size;
            }
            set
            {
                ReportPropertyChanging("Size", value);
                _Size = value;
                ReportPropertyChanged("Size");
            }
        }

        
        /// <summary>
        /// Body holds the file bytes (varbinary), as written by DocumentController and sent by
        /// Response.BinaryWrite; the column does not accept null.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Body", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Binary)]
        public  byte[] Body
        {
            // Returns the stored array itself, so changing its elements alters the entity's
            // contents without passing through the setter and its change reports.
            get
            {
                return _Body;
            }
            set
            {
                // ReportPropertyChanging receives the new array while _Body still holds the old
                // one. ReportPropertyChanged runs only after the field has been replaced.
                ReportPropertyChanging("Body", value);
                _Body = value;
                ReportPropertyChanged("Body");
            }
        }

        
        /// <summary>
        /// Sort, Flag and Status are plain numbers with no range checks. As bytes, Flag and Status
        /// are limited to 0 through 255.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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

        
        [Column(SortID = 7, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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

        
        [Column(SortID = 8, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// These are the audit fields. Both dates are non-nullable DateTime columns that default to
        /// DateTime.MinValue, and both user columns are Int32 with no check that a value was set.
        /// </summary>
        [Column(SortID = 9, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

        
        [Column(SortID = 10, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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

        
        [Column(SortID = 11, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

        
        [Column(SortID = 12, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark, SortID 13, is the only column here marked nullable, so null is an allowed value
        /// rather than one that needs an assignment.
        /// </summary>
        [Column(SortID = 13, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
