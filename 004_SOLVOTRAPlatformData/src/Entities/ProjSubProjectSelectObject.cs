/*
 * Maps a row of Proj_SubProjectSelectObject: six non-nullable Int32 columns, namely identity ID,
 * primary Key, SubProjectKey, TierKey, ObjectTypeKey and ObjectKey. Unlike the other entities
 * shown, it has no name, audit stamps or remark. Each setter wraps its field write in the
 * inherited ReportPropertyChanging and ReportPropertyChanged calls.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_SubProjectSelectObject.
    /// </summary>
    [Table(TableName = "Proj_SubProjectSelectObject")]
    public class ProjSubProjectSelectObject : EntityObject<ProjSubProjectSelectObject>
    {
        #region 私有属性定义
        /// <summary>
        /// All fields are int, so a new instance reads 0 in every column until set.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        int _TierKey;
        int _ObjectTypeKey;
        int _ObjectKey;
        #endregion

        #region 构造函数
        public ProjSubProjectSelectObject()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID carries the identity flag and Key the primary-key flag, so the two roles sit on
        /// different columns.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Receives the new value while _ID still holds the old one; ReportPropertyChanged
                // runs after the store. Every setter below repeats this order.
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
        /// SubProjectKey and TierKey are separate non-nullable columns, so an unset reference reads
        /// 0, not null.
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
        /// ObjectTypeKey and ObjectKey are stored independently, and nothing in this class checks
        /// that they agree.
        /// </summary>
        [Column(SortID = 5, ColumnName = "ObjectTypeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 6, ColumnName = "ObjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        #endregion
    }
}
