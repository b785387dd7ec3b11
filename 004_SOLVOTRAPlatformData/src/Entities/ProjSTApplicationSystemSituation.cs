/*
 * Carries one row of Proj_STApplicationSystemSituation, mapped by attributes. The Table attribute
 * names the table, and each property's Column attribute gives its column name, SortID 1 to 17 in
 * declaration order, identity and key flags, nullability and DbType. Each property reads straight
 * from a private field. Each setter reports the pending change with the property name and new
 * value, assigns it, and then reports that it changed, through methods inherited from
 * EntityObject. ID is the identity column and Key the primary key, and SubProjectKey is a required
 * int. The twelve text columns from SystemName to ImportanceA are nullable strings, and Flag and
 * Status are required bytes.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_STApplicationSystemSituation.
    /// </summary>
    [Table(TableName = "Proj_STApplicationSystemSituation")]
    public class ProjSTApplicationSystemSituation : EntityObject<ProjSTApplicationSystemSituation>
    {
        #region 私有属性定义
        /// <summary>
        /// With the empty constructor, every int and byte field starts at 0 and every string field
        /// at null. A fresh instance therefore has Key 0 and SubProjectKey 0 until something sets
        /// them.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        string _SystemName;
        string _BusinessData;
        string _MainPurpose;
        string _SoftwareName;
        string _MiddlewareName;
        string _Developers;
        string _csOrbs;
        string _DayRunning;
        string _UserAmount;
        string _ImportanceC;
        string _ImportanceI;
        string _ImportanceA;
        byte _Flag;
        byte _Status;
        #endregion

        #region 构造函数
        /// <summary>
        /// Performs no initialisation. A caller that never assigns SubProjectKey leaves 0 in that
        /// non-nullable column.
        /// </summary>
        public ProjSTApplicationSystemSituation()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID has IsIdentity set and IsPrimaryKey left false, so the primary key is Key, declared
        /// next.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The change is reported before the store, so _ID still has its previous value
                // while this call runs.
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
        /// <summary>
        /// SubProjectKey is a non-nullable int, so it cannot express an absent value. If it is
        /// never assigned, it holds 0.
        /// </summary>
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
        /// Every string column in this entity is nullable and takes any text, including empty
        /// strings. The setter passes the value through without checks.
        /// </summary>
        [Column(SortID = 4, ColumnName = "SystemName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SystemName
        {
            get { return _SystemName; }
            set
            {
                ReportPropertyChanging("SystemName", value);
                _SystemName = value;
                ReportPropertyChanged("SystemName");
            }
        }
        [Column(SortID = 5, ColumnName = "BusinessData", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string BusinessData
        {
            get { return _BusinessData; }
            set
            {
                ReportPropertyChanging("BusinessData", value);
                _BusinessData = value;
                ReportPropertyChanged("BusinessData");
            }
        }
        [Column(SortID = 6, ColumnName = "MainPurpose", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string MainPurpose
        {
            get { return _MainPurpose; }
            set
            {
                ReportPropertyChanging("MainPurpose", value);
                _MainPurpose = value;
                ReportPropertyChanged("MainPurpose");
            }
        }
        [Column(SortID = 7, ColumnName = "SoftwareName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SoftwareName
        {
            get { return _SoftwareName; }
            set
            {
                ReportPropertyChanging("SoftwareName", value);
                _SoftwareName = value;
                ReportPropertyChanged("SoftwareName");
            }
        }
        [Column(SortID = 8, ColumnName = "MiddlewareName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string MiddlewareName
        {
            get { return _MiddlewareName; }
            set
            {
                ReportPropertyChanging("MiddlewareName", value);
                _MiddlewareName = value;
                ReportPropertyChanged("MiddlewareName");
            }
        }
        [Column(SortID = 9, ColumnName = "Developers", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Developers
        {
            get { return _Developers; }
            set
            {
                ReportPropertyChanging("Developers", value);
                _Developers = value;
                ReportPropertyChanged("Developers");
            }
        }
        /// <summary>
        /// csOrbs keeps the same lowercase spelling in the field, the property, ColumnName and the
        /// reported name. A rename has to change all four together to keep them equal, as every
        /// other property here does.
        /// </summary>
        [Column(SortID = 10, ColumnName = "csOrbs", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string csOrbs
        {
            get { return _csOrbs; }
            set
            {
                ReportPropertyChanging("csOrbs", value);
                _csOrbs = value;
                ReportPropertyChanged("csOrbs");
            }
        }
        [Column(SortID = 11, ColumnName = "DayRunning", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string DayRunning
        {
            get { return _DayRunning; }
            set
            {
                ReportPropertyChanging("DayRunning", value);
                _DayRunning = value;
                ReportPropertyChanged("DayRunning");
            }
        }
        /// <summary>
        /// UserAmount and DayRunning are typed string, not numeric, so a value such as "120" is
        /// stored as text. In an ordinal string comparison "120" sorts before "90", so numeric
        /// ordering or arithmetic needs the caller to convert the value first.
        /// </summary>
        [Column(SortID = 12, ColumnName = "UserAmount", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string UserAmount
        {
            get { return _UserAmount; }
            set
            {
                ReportPropertyChanging("UserAmount", value);
                _UserAmount = value;
                ReportPropertyChanged("UserAmount");
            }
        }
        /// <summary>
        /// ImportanceC, ImportanceI and ImportanceA are three separate nullable text columns at
        /// SortIDs 13 to 15, and they keep that order.
        /// </summary>
        [Column(SortID = 13, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ImportanceC
        {
            get { return _ImportanceC; }
            set
            {
                ReportPropertyChanging("ImportanceC", value);
                _ImportanceC = value;
                ReportPropertyChanged("ImportanceC");
            }
        }
        [Column(SortID = 14, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ImportanceI
        {
            get { return _ImportanceI; }
            set
            {
                ReportPropertyChanging("ImportanceI", value);
                _ImportanceI = value;
                ReportPropertyChanged("ImportanceI");
            }
        }
        [Column(SortID = 15, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ImportanceA
        {
            get { return _ImportanceA; }
            set
            {
                ReportPropertyChanging("ImportanceA", value);
                _ImportanceA = value;
                ReportPropertyChanged("ImportanceA");
            }
        }
        /// <summary>
        /// Flag and Status end the column list at SortIDs 16 and 17. As bytes they range from 0 to
        /// 255 and cannot be null.
        /// </summary>
        [Column(SortID = 16, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                // No equality check comes before the store, so writing the current value still
                // triggers both reports.
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }
        [Column(SortID = 17, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
