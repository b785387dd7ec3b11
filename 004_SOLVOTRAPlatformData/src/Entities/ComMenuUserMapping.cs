/*
 * Maps rows of Com_MenuUserMapping to objects with a single column, ID. ID is both the identity
 * and the primary key, and its setter reports the change to EntityObject<ComMenuUserMapping>
 * before and after the write.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_MenuUserMapping.
    /// </summary>
    [Table(TableName = "Com_MenuUserMapping")]
    public class ComMenuUserMapping : EntityObject<ComMenuUserMapping>
    {
        #region 私有属性定义
        int _ID;
        #endregion

        #region 构造函数
        public ComMenuUserMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// With only this column mapped, an instance carries nothing but its ID, which stays 0
        /// until assigned.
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
        #endregion
    }
}
