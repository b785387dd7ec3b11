/*
 * Maps one row of Proj_STManageDocumentSituation to an object whose seven properties carry Column
 * attributes. Those attributes give each column's name, SortID 1 to 7 in declaration order,
 * identity and key flags, nullability and DbType. Each setter calls the inherited
 * ReportPropertyChanging with the name and new value, stores the value in its private field, and
 * then calls ReportPropertyChanged. ID is the identity column, while Key is the primary key.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_STManageDocumentSituation.
    /// </summary>
    [Table(TableName = "Proj_STManageDocumentSituation")]
    public class ProjSTManageDocumentSituation : EntityObject<ProjSTManageDocumentSituation>
    {
        #region 私有属性定义
        /// <summary>
        /// Left at C# defaults by the empty constructor: 0 for the int and byte fields, and null
        /// for _DocumentName and _Remark.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        string _DocumentName;
        string _Remark;
        byte _Flag;
        byte _Status;
        #endregion

        #region 构造函数
        public ProjSTManageDocumentSituation()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// IsIdentity is set on ID, but IsPrimaryKey is false. Key, next, is the primary key.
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
        /// <summary>
        /// DocumentName and Remark are the only nullable columns here. Both accept null or empty
        /// text unchanged.
        /// </summary>
        [Column(SortID = 4, ColumnName = "DocumentName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string DocumentName
        {
            get { return _DocumentName; }
            set
            {
                ReportPropertyChanging("DocumentName", value);
                _DocumentName = value;
                ReportPropertyChanged("DocumentName");
            }
        }
        [Column(SortID = 5, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// <summary>
        /// Flag and Status are required byte columns at SortIDs 6 and 7, holding 0 to 255. An unset
        /// value reads as 0.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }
        [Column(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        #endregion
    }
}
