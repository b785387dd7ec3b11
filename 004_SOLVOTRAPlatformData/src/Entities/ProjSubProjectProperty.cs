/*
 * Maps one row of table Proj_SubProjectProperty to an object: four int columns (ID, Key,
 * SubProjectKey, SystemKey), a Name string and three double importance values. Each property
 * stores into its private field between two calls inherited from
 * EntityObject<ProjSubProjectProperty>. ReportPropertyChanging runs while the field still holds
 * its old value, and ReportPropertyChanged runs after the write. The Column attributes carry the
 * column name, SortID order 1 to 8, the key, identity and nullability flags, and the DbType that
 * the mapping uses.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_SubProjectProperty.
    /// </summary>
    [Table(TableName = "Proj_SubProjectProperty")]
    public class ProjSubProjectProperty : EntityObject<ProjSubProjectProperty>
    {
        #region 私有属性定义
        /// <summary>
        /// The constructor sets none of these fields, so ints and doubles start at 0 and _Name
        /// starts at null.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        int _SystemKey;
        string _Name;
        double _ImportanceC;
        double _ImportanceI;
        double _ImportanceA;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is empty, so an instance built here has Key 0 and SubProjectKey 0 until
        /// they are assigned.
        /// </summary>
        public ProjSubProjectProperty()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID carries IsIdentity while Key carries IsPrimaryKey, so the row's declared primary key
        /// is Key, not the identity column.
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
                // The reported name is the same literal as the attribute's ColumnName. If either
                // is renamed alone, the change report and the column mapping name different
                // things.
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
        [Column(SortID = 4, ColumnName = "SystemKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SystemKey
        {
            get { return _SystemKey; }
            set
            {
                ReportPropertyChanging("SystemKey", value);
                _SystemKey = value;
                ReportPropertyChanged("SystemKey");
            }
        }
        /// <summary>
        /// Name is declared non-nullable, yet a fresh instance holds null in _Name, so a value has
        /// to be assigned before the row meets this column's declaration.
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
        /// <summary>
        /// The three importance columns are non-nullable DbType.Double. The setter stores any
        /// double as given, including negatives, NaN or infinity, with no range check or rounding.
        /// </summary>
        [Column(SortID = 6, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Double)]
        public double ImportanceC
        {
            get { return _ImportanceC; }
            set
            {
                ReportPropertyChanging("ImportanceC", value);
                _ImportanceC = value;
                ReportPropertyChanged("ImportanceC");
            }
        }
        [Column(SortID = 7, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Double)]
        public double ImportanceI
        {
            get { return _ImportanceI; }
            set
            {
                ReportPropertyChanging("ImportanceI", value);
                _ImportanceI = value;
                ReportPropertyChanged("ImportanceI");
            }
        }
        [Column(SortID = 8, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Double)]
        public double ImportanceA
        {
            get { return _ImportanceA; }
            set
            {
                ReportPropertyChanging("ImportanceA", value);
                _ImportanceA = value;
                ReportPropertyChanged("ImportanceA");
            }
        }
        #endregion
    }
}
