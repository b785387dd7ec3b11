/*
 * Represents one row of Com_UserPortletsMapping, linking a user key to a portlet key with a column
 * index, a sort position, and creation and modification stamps. Compared with the role-based
 * portlet mapping, it adds ColumnIndex and Sort, giving eight columns in SortID order. Every
 * property maps through a Column attribute. Every setter reports the change to the EntityObject
 * base under its column name, before and after storing the value.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_UserPortletsMapping.
    /// </summary>
    [Table(TableName = "Com_UserPortletsMapping")]
    public class ComUserPortletsMapping : EntityObject<ComUserPortletsMapping>
    {
        #region 私有属性定义
        /// <summary>
        /// All eight fields are value types, so none can be null, and each starts at 0 or
        /// DateTime.MinValue.
        /// </summary>
        int _ID;
        int _UserKey;
        int _PortletKey;
        int _ColumnIndex;
        int _Sort;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        #endregion

        #region 构造函数
        public ComUserPortletsMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the sole identity and primary-key column. Every other column is non-nullable,
        /// matching the value-type fields.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 2, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int UserKey
        {
            get { return _UserKey; }
            set
            {
                ReportPropertyChanging("UserKey", value);
                _UserKey = value;
                ReportPropertyChanged("UserKey");
            }
        }
        [Column(SortID = 3, ColumnName = "PortletKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int PortletKey
        {
            get { return _PortletKey; }
            set
            {
                ReportPropertyChanging("PortletKey", value);
                _PortletKey = value;
                ReportPropertyChanged("PortletKey");
            }
        }
        /// <summary>
        /// ColumnIndex is stored as given with no range check, so this setter accepts any int,
        /// including negatives.
        /// </summary>
        [Column(SortID = 4, ColumnName = "ColumnIndex", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ColumnIndex
        {
            get { return _ColumnIndex; }
            set
            {
                // The string passed here is the name the base receives for the column. It is a
                // literal, so it has to be kept equal to ColumnName by hand.
                ReportPropertyChanging("ColumnIndex", value);
                _ColumnIndex = value;
                ReportPropertyChanged("ColumnIndex");
            }
        }
        /// <summary>
        /// Sort sits alongside ColumnIndex, and this class puts no bound or uniqueness rule on
        /// either.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Sort
        {
            get { return _Sort; }
            set
            {
                ReportPropertyChanging("Sort", value);
                _Sort = value;
                ReportPropertyChanged("Sort");
            }
        }
        [Column(SortID = 6, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 7, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// This table has no ModifyUser column, so only the time of the last change is held, not
        /// who made it.
        /// </summary>
        [Column(SortID = 8, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        #endregion
    }
}
