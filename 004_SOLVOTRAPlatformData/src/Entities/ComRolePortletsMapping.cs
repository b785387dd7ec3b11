/*
 * Represents one row of the Com_RolePortletsMapping table, linking a role key to a portlet key
 * with creation and modification stamps. Each column is a private field behind a property. The
 * property's Column attribute supplies the column name, its SortID position, its DbType, and its
 * identity, key and nullability flags. Every setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged from the EntityObject base.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_RolePortletsMapping.
    /// </summary>
    [Table(TableName = "Com_RolePortletsMapping")]
    public class ComRolePortletsMapping : EntityObject<ComRolePortletsMapping>
    {
        #region 私有属性定义
        /// <summary>
        /// Fields start at CLR defaults, 0 for the ints and DateTime.MinValue for the dates, until
        /// a setter assigns them.
        /// </summary>
        int _ID;
        int _RoleKey;
        int _PortletKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        #endregion

        #region 构造函数
        public ComRolePortletsMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is both identity and primary key, so it alone identifies a row. SortID runs from 1 to
        /// 6 across the columns in declaration order.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // This is reported before the write, so while the call runs the getter still
                // returns the old value and the new one arrives as the argument. The name string
                // must match ColumnName so both refer to the same column.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        [Column(SortID = 2, ColumnName = "RoleKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RoleKey
        {
            get { return _RoleKey; }
            set
            {
                ReportPropertyChanging("RoleKey", value);
                _RoleKey = value;
                ReportPropertyChanged("RoleKey");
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
        /// IsNullable false fits a DateTime field, which is a value type and can never hold null.
        /// </summary>
        [Column(SortID = 4, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 5, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 6, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
