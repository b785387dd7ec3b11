/*
 * Holds one row of Sys_City as five private fields behind properties whose Column attributes give
 * column name, SortID, DbType and key flags. Each setter reports the coming change, assigns the
 * field, then reports the change done. The primary key Key here is a string of DbType.AnsiString,
 * a non-Unicode type in System.Data, and Name is the one column that uses DbType.String.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Sys_City.
    /// </summary>
    [Table(TableName = "Sys_City")]
    public class SysCity : EntityObject<SysCity>
    {
        #region 私有属性定义
        /// <summary>
        /// There are only five columns, with none of the create or modify audit fields that the
        /// other entities in this namespace carry.
        /// </summary>
        int _ID;
        string _Key;
        string _ProvinceKey;
        string _Code;
        string _Name;
        #endregion

        #region 构造函数
        public SysCity()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged as identity only. The primary-key flag is on the string Key.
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
        /// Key is a string primary key. The setter stores null even though the column is declared
        /// non-nullable.
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.AnsiString)]
        public string Key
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
        /// ProvinceKey is the only nullable column in this entity. It is an AnsiString like Key and
        /// Code.
        /// </summary>
        [Column(SortID = 3, ColumnName = "ProvinceKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string ProvinceKey
        {
            get { return _ProvinceKey; }
            set
            {
                ReportPropertyChanging("ProvinceKey", value);
                _ProvinceKey = value;
                ReportPropertyChanged("ProvinceKey");
            }
        }
        [Column(SortID = 4, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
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
        /// <summary>
        /// Name is DbType.String while Key, ProvinceKey and Code are AnsiString, so only Name is
        /// declared as Unicode text.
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
        #endregion
    }
}
