/*
 * Maps one row of table Proj_SubProjectRectiRecord to an object: an identity ID, a primary Key,
 * three int columns (SubProjKey, MainKey, RowIndex) and a nullable Content string. Each setter
 * calls ReportPropertyChanging on the EntityObject<ProjSubProjectRectiRecord> base while the old
 * value is still stored. It then writes the field and calls ReportPropertyChanged, so each
 * assignment gives one pair of reports.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_SubProjectRectiRecord.
    /// </summary>
    [Table(TableName = "Proj_SubProjectRectiRecord")]
    public class ProjSubProjectRectiRecord : EntityObject<ProjSubProjectRectiRecord>
    {
        #region 私有属性定义
        int _ID;
        int _Key;
        /// <summary>
        /// Both the column and the property use the short spelling SubProjKey, unlike the
        /// SubProjectKey columns of the other sub-project entities. Code that names this column
        /// must use SubProjKey.
        /// </summary>
        int _SubProjKey;
        int _MainKey;
        int _RowIndex;
        string _Content;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is empty: every int starts at 0 and Content at null.
        /// </summary>
        public ProjSubProjectRectiRecord()
        {
        }
        #endregion

        #region 公共属性定义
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
        [Column(SortID = 3, ColumnName = "SubProjKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SubProjKey
        {
            get { return _SubProjKey; }
            set
            {
                ReportPropertyChanging("SubProjKey", value);
                _SubProjKey = value;
                ReportPropertyChanged("SubProjKey");
            }
        }
        [Column(SortID = 4, ColumnName = "MainKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// <summary>
        /// RowIndex accepts any int, negatives included; the setter enforces neither a range nor
        /// uniqueness.
        /// </summary>
        [Column(SortID = 5, ColumnName = "RowIndex", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RowIndex
        {
            get { return _RowIndex; }
            set
            {
                ReportPropertyChanging("RowIndex", value);
                _RowIndex = value;
                ReportPropertyChanged("RowIndex");
            }
        }
        /// <summary>
        /// Content is the only nullable column here. Null is stored as given, while the int columns
        /// cannot hold a missing value and read 0 until assigned.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Content", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Content
        {
            get { return _Content; }
            set
            {
                ReportPropertyChanging("Content", value);
                _Content = value;
                ReportPropertyChanged("Content");
            }
        }
        #endregion
    }
}
