/*
 * Maps one row of the Sys_Portlets table to an object. [Table] names the table, and each
 * property's [Column] gives the column name, database type, nullability and key role. Every setter
 * reports the coming change with the new value to the EntityObject base, writes the backing field,
 * then reports the change as done. Rows are keyed by Key, while ID is only the identity column.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Sys_Portlets.
    /// </summary>
    [Table(TableName = "Sys_Portlets")]
    public class SysPortlets : EntityObject<SysPortlets>
    {
        #region 私有属性定义
        /// <summary>
        /// The private backing fields are written only by the property setters below. Until they
        /// are set, the ints default to 0, Iniframe to false and the dates to DateTime.MinValue.
        /// </summary>
        int _ID;
        int _Key;
        string _Title;
        int _IconKey;
        string _Href;
        string _Height;
        bool _Iniframe;
        string _Description;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// This parameterless constructor is the only one. An instance therefore starts with
        /// default field values and is filled in property by property.
        /// </summary>
        public SysPortlets()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the identity column but IsPrimaryKey is false; Key, the next column, is the
        /// primary key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report comes before the field is written, so _ID still holds the
                // old value while value carries the new one.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // Reported after the assignment, so the field already holds the new value.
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
        [Column(SortID = 3, ColumnName = "Title", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Title
        {
            get { return _Title; }
            set
            {
                ReportPropertyChanging("Title", value);
                _Title = value;
                ReportPropertyChanged("Title");
            }
        }
        [Column(SortID = 4, ColumnName = "IconKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// Href, Height, Description and Remark are the only columns here marked IsNullable = true.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Href", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Href
        {
            get { return _Href; }
            set
            {
                ReportPropertyChanging("Href", value);
                _Href = value;
                ReportPropertyChanged("Href");
            }
        }
        /// <summary>
        /// Height is stored as a string column rather than a number, so whatever text is assigned
        /// is kept as given.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Height", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Height
        {
            get { return _Height; }
            set
            {
                ReportPropertyChanging("Height", value);
                _Height = value;
                ReportPropertyChanged("Height");
            }
        }
        /// <summary>
        /// Iniframe is a non-nullable Boolean column. A new instance holds false, the bool default,
        /// until it is set.
        /// </summary>
        [Column(SortID = 7, ColumnName = "Iniframe", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool Iniframe
        {
            get { return _Iniframe; }
            set
            {
                ReportPropertyChanging("Iniframe", value);
                _Iniframe = value;
                ReportPropertyChanged("Iniframe");
            }
        }
        [Column(SortID = 8, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description", value);
                _Description = value;
                ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// The audit columns CreateDate, CreateUser, ModifyDate and ModifyUser are non-nullable,
        /// and nothing in this class fills them in.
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
        /// Remark carries SortID 13, the last value. SortID runs from 1 to 13 in declaration order.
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
