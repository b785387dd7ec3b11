/*
 * Reads rows of the Sys_MenuView view as objects. [Table] with TableType.View points the ORM at a
 * view rather than a table. The properties carry the first twelve Sys_Menu columns with the same
 * names, database types and SortIDs, but leave out the create, modify and remark columns.
 * RoleMenuDal queries this entity through SysMenuViewDal and starts each condition with a subquery
 * that keeps only menus whose Key is listed for the role in Com_MenuRoleMapping. As in the table
 * entities, each setter reports the change to the EntityObject base before and after writing the
 * field.
 */
using System;
using System.Data;

using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.ViewModel
{
    /// <summary>
    /// Read-only entity over the view Sys_MenuView, which shows the Sys_Menu columns below;
    /// RoleMenuDal filters it by role through Com_MenuRoleMapping.
    /// </summary>
    [Table(TableName = "Sys_MenuView", TableType = TableType.View)]
    public class SysMenuView : EntityObject<SysMenuView>
    {
        #region 私有属性定义
        /// <summary>
        /// The private backing fields are written only by the setters below. The ints default to 0
        /// and the two bytes to 0 until they are set.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        string _NavigateUrl;
        int _IconKey;
        byte _LayoutType;
        byte _Level;
        int _ParentKey;
        int _Sort;
        string _Target;
        string _Summary;
        #endregion

        #region 构造函数
        public SysMenuView()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the identity column but IsPrimaryKey is false; Key is the primary key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report comes before the write, so _ID still holds the old value
                // while value carries the new one.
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
        [Column(SortID = 5, ColumnName = "NavigateUrl", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string NavigateUrl
        {
            get { return _NavigateUrl; }
            set
            {
                ReportPropertyChanging("NavigateUrl", value);
                _NavigateUrl = value;
                ReportPropertyChanged("NavigateUrl");
            }
        }
        [Column(SortID = 6, ColumnName = "IconKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int IconKey
        {
            get { return _IconKey; }
            set
            {
                ReportPropertyChanging("IconKey", value);
                _IconKey = value;
                ReportPropertyChanged("IconKey");
            }
        }
        [Column(SortID = 7, ColumnName = "LayoutType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte LayoutType
        {
            get { return _LayoutType; }
            set
            {
                ReportPropertyChanging("LayoutType", value);
                _LayoutType = value;
                ReportPropertyChanged("LayoutType");
            }
        }
        /// <summary>
        /// Level is a byte from 0 to 255. GetRootMenuViews keeps rows with [Level] = 0, and
        /// GetMenuViews(roleKey) sorts by [Level] first.
        /// </summary>
        [Column(SortID = 8, ColumnName = "Level", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Level
        {
            get { return _Level; }
            set
            {
                ReportPropertyChanging("Level", value);
                _Level = value;
                ReportPropertyChanged("Level");
            }
        }
        [Column(SortID = 9, ColumnName = "ParentKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ParentKey
        {
            get { return _ParentKey; }
            set
            {
                ReportPropertyChanging("ParentKey", value);
                _ParentKey = value;
                ReportPropertyChanged("ParentKey");
            }
        }
        /// <summary>
        /// Every RoleMenuDal list query orders by Sort. For example, two children of one parent
        /// with Sort 5 and 2 come back with 2 first.
        /// </summary>
        [Column(SortID = 10, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 11, ColumnName = "Target", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Target
        {
            get { return _Target; }
            set
            {
                ReportPropertyChanging("Target", value);
                _Target = value;
                ReportPropertyChanged("Target");
            }
        }
        /// <summary>
        /// Summary carries SortID 12, the last value, the same as Sys_Menu's Summary column.
        /// </summary>
        [Column(SortID = 12, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        #endregion
    }
}
