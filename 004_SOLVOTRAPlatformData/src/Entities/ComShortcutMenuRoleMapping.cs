/*
 * Represents one row of Com_ShortcutMenuRoleMapping, tying a role key to a menu key with a Sort
 * value, creation and modification stamps, and an optional remark. The Column attributes describe
 * eight columns in SortID order 1 to 8, each with its DbType and its identity, key and nullability
 * flags. Each setter reports the change to the EntityObject base before and after storing the new
 * value, under the property's own column name.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_ShortcutMenuRoleMapping.
    /// </summary>
    [Table(TableName = "Com_ShortcutMenuRoleMapping")]
    public class ComShortcutMenuRoleMapping : EntityObject<ComShortcutMenuRoleMapping>
    {
        #region 私有属性定义
        /// <summary>
        /// Seven fields are value types that default to 0 or DateTime.MinValue. _Remark is a
        /// reference and stays null until set.
        /// </summary>
        int _ID;
        int _RoleKey;
        int _MenuKey;
        int _Sort;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is empty, so a fresh instance holds only the field defaults, and nothing
        /// here reports anything to the base.
        /// </summary>
        public ComShortcutMenuRoleMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the only column flagged identity and primary key, and its default of 0 stands
        /// until a value is assigned.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // No equality check comes before this call, so assigning the current value still
                // produces a changing and changed pair.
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
        [Column(SortID = 3, ColumnName = "MenuKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// Sort is a plain Int32 with no range check here. Any int is accepted, including negatives
        /// or values that repeat across rows.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// Remark is the only nullable column and the only string. DbType.String is the Unicode
        /// string type, and the attribute allows Remark to be null.
        /// </summary>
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
