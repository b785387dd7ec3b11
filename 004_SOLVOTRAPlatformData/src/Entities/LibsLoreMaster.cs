/*
 * Maps a Libs_LoreMaster row to an entity that reports its own changes. The row has an identity
 * ID, a Key flagged as primary key, NodeKey and Sort integers, and audit columns that include
 * CreateUser but no ModifyUser. Every setter calls ReportPropertyChanging with the new value,
 * writes its field, then calls ReportPropertyChanged, with no validation or equality test.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Libs_LoreMaster.
    /// </summary>
    [Table(TableName = "Libs_LoreMaster")]
    public class LibsLoreMaster : EntityObject<LibsLoreMaster>
    {
        #region 私有属性定义
        /// <summary>
        /// Until a setter runs, the ints are 0, the dates are DateTime.MinValue and Remark is null.
        /// </summary>
        int _ID;
        int _Key;
        int _NodeKey;
        int _Sort;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        string _Remark;
        #endregion

        #region 构造函数
        public LibsLoreMaster()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged as identity only, while the primary-key flag sits on Key.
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
        /// Key is not an identity column, so its value is whatever a caller assigns, and it starts
        /// at 0.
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
        /// NodeKey is a non-nullable int. This class does not check it against any other table, so
        /// any integer, including 0, is stored.
        /// </summary>
        [Column(SortID = 3, ColumnName = "NodeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int NodeKey
        {
            get { return _NodeKey; }
            set
            {
                ReportPropertyChanging("NodeKey", value);
                _NodeKey = value;
                ReportPropertyChanged("NodeKey");
            }
        }
        [Column(SortID = 4, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Sort
        {
            get { return _Sort; }
            set
            {
                // The changing call runs before the write, so the getter still returns the old
                // Sort during that call.
                ReportPropertyChanging("Sort", value);
                _Sort = value;
                ReportPropertyChanged("Sort");
            }
        }
        [Column(SortID = 5, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 6, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// ModifyDate has no ModifyUser counterpart here, so CreateUser is the only user id the row
        /// holds.
        /// </summary>
        [Column(SortID = 7, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 8, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
