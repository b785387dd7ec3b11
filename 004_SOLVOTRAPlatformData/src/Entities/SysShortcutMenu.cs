/*
 * Maps one row of the Sys_ShortcutMenu table to an object. It holds an identity key, an int
 * MenuKey and three audit columns, all marked non-nullable. Every setter reports the coming change
 * with the new value to the EntityObject base, writes the backing field, then reports the change
 * as done.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Sys_ShortcutMenu.
    /// </summary>
    [Table(TableName = "Sys_ShortcutMenu")]
    public class SysShortcutMenu : EntityObject<SysShortcutMenu>
    {
        #region 私有属性定义
        /// <summary>
        /// The private backing fields are written only through the setters below. They start at 0
        /// for the ints and at DateTime.MinValue for the dates.
        /// </summary>
        int _ID;
        int _MenuKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        #endregion

        #region 构造函数
        public SysShortcutMenu()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// Here ID is both the identity and the primary key. SysMenu differs: its ID is only the
        /// identity, and Key is the primary key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Reported before the write, so _ID still holds the old value during the changing
                // call.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// MenuKey is a non-nullable Int32, so an unset instance carries 0 here.
        /// </summary>
        [Column(SortID = 2, ColumnName = "MenuKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int MenuKey
        {
            get { return _MenuKey; }
            set
            {
                ReportPropertyChanging("MenuKey", value);
                _MenuKey = value;
                ReportPropertyChanged("MenuKey");
            }
        }
        [Column(SortID = 3, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 4, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// The audit columns of this entity end with ModifyDate at SortID 5.
        /// </summary>
        [Column(SortID = 5, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
