/*
 * Maps one row of table Proj_SubProjectReport onto an object with thirteen columns. These are an
 * identity ID, the primary Key, the SubProjectKey and SystemKey references, a name, report and
 * document codes, a document file key, creation and modification stamps, and a remark. Each public
 * property is backed by one private field. Its Column attribute gives the ORM the column name,
 * SortID, key and identity flags, nullability and DbType. Every setter brackets the field write
 * with the inherited ReportPropertyChanging and ReportPropertyChanged calls, so the EntityObject
 * base hears of each change.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_SubProjectReport.
    /// </summary>
    [Table(TableName = "Proj_SubProjectReport")]
    public class ProjSubProjectReport : EntityObject<ProjSubProjectReport>
    {
        #region 私有属性定义
        /// <summary>
        /// The backing fields hold the row values. Int fields start at 0, DateTime fields at
        /// DateTime.MinValue and string fields at null until a setter assigns them.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        int _SystemKey;
        string _Name;
        string _ReportCode;
        string _DocumentCode;
        int _DocumentFileKey;
        /// <summary>
        /// CreateDate and ModifyDate are non-nullable DateTime fields, so an unset stamp reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves every field at its default. Set columns through the properties rather than the
        /// fields, so that each change passes through the two report calls.
        /// </summary>
        public ProjSubProjectReport()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID carries the identity flag but not the primary-key flag, while Key below is the
        /// primary key. The two roles are split across two columns.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Runs while _ID still holds the old value and receives the incoming one.
                // ReportPropertyChanged follows only after the store, so the pair brackets the
                // write. The property name is passed as text and the compiler does not check it
                // against the property.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the primary-key column but is not an identity, so its value is whatever the
        /// caller assigns; it stays 0 if never set.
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
        /// SubProjectKey and SystemKey are plain Int32 columns marked non-nullable, so a missing
        /// reference is held as 0, not null.
        /// </summary>
        [Column(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SubProjectKey
        {
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
        [Column(SortID = 4, ColumnName = "SystemKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SystemKey
        {
            get { return _SystemKey; }
            set
            {
                ReportPropertyChanging("SystemKey", value);
                _SystemKey = value;
                ReportPropertyChanged("SystemKey");
            }
        }
        /// <summary>
        /// Name is flagged non-nullable, while ReportCode, DocumentCode and Remark allow null. The
        /// C# field is a string in every case, so the attribute flag is the only place the
        /// difference is recorded.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
        [Column(SortID = 6, ColumnName = "ReportCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ReportCode
        {
            get { return _ReportCode; }
            set
            {
                ReportPropertyChanging("ReportCode", value);
                _ReportCode = value;
                ReportPropertyChanged("ReportCode");
            }
        }
        [Column(SortID = 7, ColumnName = "DocumentCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string DocumentCode
        {
            get { return _DocumentCode; }
            set
            {
                ReportPropertyChanging("DocumentCode", value);
                _DocumentCode = value;
                ReportPropertyChanged("DocumentCode");
            }
        }
        /// <summary>
        /// DocumentFileKey is an Int32 column that cannot be null, unlike DocumentCode before it,
        /// so "no file" can only be expressed as a number such as 0.
        /// </summary>
        [Column(SortID = 8, ColumnName = "DocumentFileKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int DocumentFileKey
        {
            get { return _DocumentFileKey; }
            set
            {
                ReportPropertyChanging("DocumentFileKey", value);
                _DocumentFileKey = value;
                ReportPropertyChanged("DocumentFileKey");
            }
        }
        /// <summary>
        /// The four audit columns pair a DateTime with an Int32 user key, once for creation and
        /// once for the last change. Nothing in this class fills them in automatically.
        /// </summary>
        [Column(SortID = 9, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 10, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 11, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 12, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark takes the last SortID, 13. SortID values here run from 1 to 13 in the same order
        /// in which the properties are declared.
        /// </summary>
        [Column(SortID = 13, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
