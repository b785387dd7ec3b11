/*
 * Represents one row of Proj_STNetSafeDevSituation, mapped through the Table attribute and a
 * Column attribute on each of its sixteen properties. Each Column attribute gives the column name,
 * SortID in declaration order, identity and key flags, nullability and DbType. Every getter
 * returns its private field. Every setter calls the inherited ReportPropertyChanging with the
 * property name and value, assigns the field, and then calls ReportPropertyChanged. ID is the
 * identity column and Key the primary key, and SubProjectKey is a required int. The eleven columns
 * from NetDevName to ImportanceA are nullable strings, and Flag and Status are required bytes.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_STNetSafeDevSituation.
    /// </summary>
    [Table(TableName = "Proj_STNetSafeDevSituation")]
    public class ProjSTNetSafeDevSituation : EntityObject<ProjSTNetSafeDevSituation>
    {
        #region 私有属性定义
        /// <summary>
        /// The empty constructor leaves the ints and bytes at 0 and all eleven string fields at
        /// null.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        string _NetDevName;
        string _Type;
        string _IP;
        string _MainPurpose;
        string _BelongtoNetRegion;
        string _Management;
        string _PhysicalLocation;
        string _IsHotBackup;
        string _ImportanceC;
        string _ImportanceI;
        string _ImportanceA;
        byte _Flag;
        byte _Status;
        #endregion

        #region 构造函数
        /// <summary>
        /// Sets no values, so a new instance has Key 0 and null text columns until its setters run.
        /// </summary>
        public ProjSTNetSafeDevSituation()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged IsIdentity and not IsPrimaryKey, so rows are keyed by Key.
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
        /// Key is the only IsPrimaryKey column in this entity.
        /// </summary>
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
        /// SubProjectKey is a required int with no null form, so if it is never assigned it remains
        /// 0.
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
        [Column(SortID = 4, ColumnName = "NetDevName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string NetDevName
        {
            get { return _NetDevName; }
            set
            {
                ReportPropertyChanging("NetDevName", value);
                _NetDevName = value;
                ReportPropertyChanged("NetDevName");
            }
        }
        /// <summary>
        /// Type here is a nullable string column, unlike the byte Type column in
        /// ProjRolePowerMapping. Code that handles both must not assume the same type.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// IP is plain nullable text. The setter stores whatever string it receives, without
        /// parsing or format checks.
        /// </summary>
        [Column(SortID = 6, ColumnName = "IP", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string IP
        {
            get { return _IP; }
            set
            {
                ReportPropertyChanging("IP", value);
                _IP = value;
                ReportPropertyChanged("IP");
            }
        }
        [Column(SortID = 7, ColumnName = "MainPurpose", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 8, ColumnName = "BelongtoNetRegion", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string BelongtoNetRegion
        {
            get { return _BelongtoNetRegion; }
            set
            {
                ReportPropertyChanging("BelongtoNetRegion", value);
                _BelongtoNetRegion = value;
                ReportPropertyChanged("BelongtoNetRegion");
            }
        }
        [Column(SortID = 9, ColumnName = "Management", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Management
        {
            get { return _Management; }
            set
            {
                ReportPropertyChanging("Management", value);
                _Management = value;
                ReportPropertyChanged("Management");
            }
        }
        [Column(SortID = 10, ColumnName = "PhysicalLocation", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string PhysicalLocation
        {
            get { return _PhysicalLocation; }
            set
            {
                ReportPropertyChanging("PhysicalLocation", value);
                _PhysicalLocation = value;
                ReportPropertyChanged("PhysicalLocation");
            }
        }
        /// <summary>
        /// IsHotBackup is stored as a nullable string, not a bool, so its meaning depends on the
        /// text the caller writes.
        /// </summary>
        [Column(SortID = 11, ColumnName = "IsHotBackup", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string IsHotBackup
        {
            get { return _IsHotBackup; }
            set
            {
                ReportPropertyChanging("IsHotBackup", value);
                _IsHotBackup = value;
                ReportPropertyChanged("IsHotBackup");
            }
        }
        /// <summary>
        /// ImportanceC, ImportanceI and ImportanceA occupy SortIDs 12 to 14 as three separate
        /// nullable text columns.
        /// </summary>
        [Column(SortID = 12, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 13, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        [Column(SortID = 14, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// Flag and Status are required bytes at SortIDs 15 and 16, with values from 0 to 255. An
        /// unchecked (byte)300 arrives as 44.
        /// </summary>
        [Column(SortID = 15, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 16, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return _Status; }
            set
            {
                // There is no equality check, so assigning the current Status again still produces
                // both the changing and changed reports.
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        #endregion
    }
}
