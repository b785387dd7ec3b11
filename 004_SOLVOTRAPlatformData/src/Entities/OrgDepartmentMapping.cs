/*
 * Maps a row of Org_DepartmentMapping onto an ORM entity. The row pairs a DeptKey with a
 * MappingDeptKey and adds creation and modification stamps. Each property's Column attribute
 * supplies the column name, order, flags and DbType. Every setter reports ReportPropertyChanging
 * with the new value, writes the field, then reports ReportPropertyChanged.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Org_DepartmentMapping.
    /// </summary>
    [Table(TableName = "Org_DepartmentMapping")]
    public class OrgDepartmentMapping : EntityObject<OrgDepartmentMapping>
    {
        #region 私有属性定义
        /// <summary>
        /// No field is initialised, so both keys and CreateUser start at 0 and both dates at
        /// DateTime.MinValue.
        /// </summary>
        int _ID;
        int _DeptKey;
        int _MappingDeptKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        #endregion

        #region 构造函数
        public OrgDepartmentMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// Here ID is both the identity column and the primary key. The other entities above and
        /// below put the primary key on a separate Key column instead.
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
        [Column(SortID = 2, ColumnName = "DeptKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int DeptKey
        {
            get { return _DeptKey; }
            set
            {
                ReportPropertyChanging("DeptKey", value);
                _DeptKey = value;
                ReportPropertyChanged("DeptKey");
            }
        }
        /// <summary>
        /// The class itself does not reject a MappingDeptKey equal to DeptKey, nor the same pair
        /// being set on two instances.
        /// </summary>
        [Column(SortID = 3, ColumnName = "MappingDeptKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int MappingDeptKey
        {
            get { return _MappingDeptKey; }
            set
            {
                ReportPropertyChanging("MappingDeptKey", value);
                _MappingDeptKey = value;
                ReportPropertyChanged("MappingDeptKey");
            }
        }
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
        /// <summary>
        /// This table has no ModifyUser or Remark column, so ModifyDate is the last mapped
        /// property, with SortID 6.
        /// </summary>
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
