/*
 * Maps a Libs_LoreDetail row in which ID is both the identity column and the primary key. Two
 * integer columns, MainKey and MappingKey, sit beside an untyped Value column. Each setter makes a
 * change call before and after writing its field, through the EntityObject<LibsLoreDetail> base.
 * The audit columns include CreateUser but no ModifyUser.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Libs_LoreDetail.
    /// </summary>
    [Table(TableName = "Libs_LoreDetail")]
    public class LibsLoreDetail : EntityObject<LibsLoreDetail>
    {
        #region 私有属性定义
        /// <summary>
        /// A new instance holds 0 in the int fields, DateTime.MinValue in the dates and null in
        /// both Value and Remark.
        /// </summary>
        int _ID;
        int _MainKey;
        int _MappingKey;
        object _Value;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        string _Remark;
        #endregion

        #region 构造函数
        public LibsLoreDetail()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the only column flagged as identity or primary key, so any keying by this entity's
        /// attributes rests on it.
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
        [Column(SortID = 2, ColumnName = "MainKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int MainKey
        {
            get { return _MainKey; }
            set
            {
                ReportPropertyChanging("MainKey", value);
                _MainKey = value;
                ReportPropertyChanged("MainKey");
            }
        }
        [Column(SortID = 3, ColumnName = "MappingKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int MappingKey
        {
            get { return _MappingKey; }
            set
            {
                ReportPropertyChanging("MappingKey", value);
                _MappingKey = value;
                ReportPropertyChanged("MappingKey");
            }
        }
        /// <summary>
        /// Value is typed as object and mapped to DbType.Object, so any value can be assigned, and
        /// a value type is boxed on assignment. The attribute flags the column non-nullable, yet
        /// the setter stores null as given.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Value", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Object)]
        public object Value
        {
            get { return _Value; }
            set
            {
                ReportPropertyChanging("Value", value);
                _Value = value;
                ReportPropertyChanged("Value");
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
        /// ModifyDate has no ModifyUser beside it, so the only user id this row carries is
        /// CreateUser.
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
