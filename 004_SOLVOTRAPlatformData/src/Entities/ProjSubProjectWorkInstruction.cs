/*
 * Maps one row of Proj_SubProjectWorkInstruction, the widest entity here with seventeen columns.
 * These are an identity ID, the primary Key, SubProjectKey and TierKey references, a required
 * Name, an optional ObjectName, a RelationSystemKey, an ObjectTypeKey and ObjectKey pair, two file
 * keys, a byte Status, audit stamps and an optional Remark. Each property is backed by one private
 * field and described to the ORM by its Column attribute. Every setter calls the inherited
 * ReportPropertyChanging, stores the value, then calls ReportPropertyChanged.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_SubProjectWorkInstruction.
    /// </summary>
    [Table(TableName = "Proj_SubProjectWorkInstruction")]
    public class ProjSubProjectWorkInstruction : EntityObject<ProjSubProjectWorkInstruction>
    {
        #region 私有属性定义
        /// <summary>
        /// Int and byte fields start at 0, DateTime fields at DateTime.MinValue and the two strings
        /// at null until a setter runs.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        int _TierKey;
        string _Name;
        string _ObjectName;
        int _RelationSystemKey;
        int _ObjectTypeKey;
        int _ObjectKey;
        /// <summary>
        /// DocumentFileKey and RecordFileKey are two independent non-nullable file references;
        /// either one stays 0 if unset.
        /// </summary>
        int _DocumentFileKey;
        int _RecordFileKey;
        /// <summary>
        /// _Status is the only byte field here, so it holds 0 to 255 and reads 0 on a new instance.
        /// </summary>
        byte _Status;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Creates a row with all defaults. Fill it through the properties so each assignment is
        /// reported.
        /// </summary>
        public ProjSubProjectWorkInstruction()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID carries the identity flag and Key the primary-key flag; the two roles are not on the
        /// same column.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // At this call _ID still holds the previous value and the argument is the incoming
                // one. ReportPropertyChanged runs after the store, and every setter in this class
                // keeps the same changing, store, changed order.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is not an identity, so its value is whatever the caller assigns; it defaults to 0.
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
        /// SubProjectKey and TierKey are non-nullable Int32 references, so a missing one is held as
        /// 0.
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
        [Column(SortID = 4, ColumnName = "TierKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TierKey
        {
            get { return _TierKey; }
            set
            {
                ReportPropertyChanging("TierKey", value);
                _TierKey = value;
                ReportPropertyChanged("TierKey");
            }
        }
        /// <summary>
        /// Name is non-nullable while ObjectName allows null, even though both are C# strings; only
        /// the IsNullable flag distinguishes them.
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
        [Column(SortID = 6, ColumnName = "ObjectName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ObjectName
        {
            get { return _ObjectName; }
            set
            {
                ReportPropertyChanging("ObjectName", value);
                _ObjectName = value;
                ReportPropertyChanged("ObjectName");
            }
        }
        /// <summary>
        /// RelationSystemKey, ObjectTypeKey and ObjectKey are three separate Int32 columns, and
        /// this class does not check them against one another.
        /// </summary>
        [Column(SortID = 7, ColumnName = "RelationSystemKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RelationSystemKey
        {
            get { return _RelationSystemKey; }
            set
            {
                ReportPropertyChanging("RelationSystemKey", value);
                _RelationSystemKey = value;
                ReportPropertyChanged("RelationSystemKey");
            }
        }
        [Column(SortID = 8, ColumnName = "ObjectTypeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ObjectTypeKey
        {
            get { return _ObjectTypeKey; }
            set
            {
                ReportPropertyChanging("ObjectTypeKey", value);
                _ObjectTypeKey = value;
                ReportPropertyChanged("ObjectTypeKey");
            }
        }
        [Column(SortID = 9, ColumnName = "ObjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ObjectKey
        {
            get { return _ObjectKey; }
            set
            {
                ReportPropertyChanging("ObjectKey", value);
                _ObjectKey = value;
                ReportPropertyChanged("ObjectKey");
            }
        }
        /// <summary>
        /// The two file-key columns follow the object columns in SortID order, 10 and 11.
        /// </summary>
        [Column(SortID = 10, ColumnName = "DocumentFileKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 11, ColumnName = "RecordFileKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RecordFileKey
        {
            get { return _RecordFileKey; }
            set
            {
                ReportPropertyChanging("RecordFileKey", value);
                _RecordFileKey = value;
                ReportPropertyChanged("RecordFileKey");
            }
        }
        /// <summary>
        /// The byte field, the byte property and DbType.Byte are declared separately, so a change
        /// to the column's width has to be made in all three places.
        /// </summary>
        [Column(SortID = 12, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// CreateDate and CreateUser, then ModifyDate and ModifyUser, form the two audit pairs.
        /// Nothing in this class sets them automatically.
        /// </summary>
        [Column(SortID = 13, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 14, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 15, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 16, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark takes the last SortID, 17. Together with ObjectName, it is one of only two
        /// columns in this entity flagged nullable.
        /// </summary>
        [Column(SortID = 17, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
