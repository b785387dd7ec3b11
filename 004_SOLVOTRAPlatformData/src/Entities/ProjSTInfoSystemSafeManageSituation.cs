/*
 * Represents one row of Proj_STInfoSystemSafeManageSituation, with the Table attribute naming the
 * table and a Column attribute on each property. Each Column attribute sets the column name,
 * SortID 1 to 14 in declaration order, identity and key flags, nullability and DbType. The getters
 * return private fields directly. The setters bracket each assignment between
 * ReportPropertyChanging, which receives the name and the incoming value, and
 * ReportPropertyChanged, which receives the name; both are inherited from EntityObject. ID is the
 * identity column, Key the primary key, and SubProjectKey a required int. The nine columns from
 * SystemName to ContainChildSystem are nullable text, and Flag and Status are required bytes.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_STInfoSystemSafeManageSituation.
    /// </summary>
    [Table(TableName = "Proj_STInfoSystemSafeManageSituation")]
    public class ProjSTInfoSystemSafeManageSituation : EntityObject<ProjSTInfoSystemSafeManageSituation>
    {
        #region 私有属性定义
        /// <summary>
        /// Because the constructor is empty, these fields hold 0 for the ints and bytes and null
        /// for the strings until a setter assigns them.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        string _SystemName;
        string _ProtectionLevel;
        string _BusiSafeLevel;
        string _SystemSafeLevel;
        string _SystemSafeManageDeptBuild;
        string _SystemSafeManageDeptOperation;
        string _SystemSafeManageDeptUser;
        string _SystemServiceRange;
        string _ContainChildSystem;
        byte _Flag;
        byte _Status;
        #endregion

        #region 构造函数
        /// <summary>
        /// Assigns nothing. Every field keeps its language default, and values are expected to
        /// arrive through the reporting setters.
        /// </summary>
        public ProjSTInfoSystemSafeManageSituation()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID carries IsIdentity but not IsPrimaryKey. The row's primary key is the Key property
        /// below.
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
                // The new key is stored only between the two reporting calls, and the name passed
                // to both matches the property and column name "Key".
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }
        /// <summary>
        /// SubProjectKey is a required int with no nullable form, so an unassigned value stays 0.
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
        /// <summary>
        /// ProtectionLevel and the two SafeLevel columns are strings, not numbers. Sorting them as
        /// text places "10" before "2", so any numeric comparison needs the caller to parse them.
        /// </summary>
        [Column(SortID = 5, ColumnName = "ProtectionLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ProtectionLevel
        {
            get { return _ProtectionLevel; }
            set
            {
                ReportPropertyChanging("ProtectionLevel", value);
                _ProtectionLevel = value;
                ReportPropertyChanged("ProtectionLevel");
            }
        }
        [Column(SortID = 6, ColumnName = "BusiSafeLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string BusiSafeLevel
        {
            get { return _BusiSafeLevel; }
            set
            {
                ReportPropertyChanging("BusiSafeLevel", value);
                _BusiSafeLevel = value;
                ReportPropertyChanged("BusiSafeLevel");
            }
        }
        [Column(SortID = 7, ColumnName = "SystemSafeLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SystemSafeLevel
        {
            get { return _SystemSafeLevel; }
            set
            {
                ReportPropertyChanging("SystemSafeLevel", value);
                _SystemSafeLevel = value;
                ReportPropertyChanged("SystemSafeLevel");
            }
        }
        /// <summary>
        /// The three SystemSafeManageDept columns (Build, Operation, User) are independent nullable
        /// strings at SortIDs 8 to 10. Setting one does not touch the others.
        /// </summary>
        [Column(SortID = 8, ColumnName = "SystemSafeManageDeptBuild", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SystemSafeManageDeptBuild
        {
            get { return _SystemSafeManageDeptBuild; }
            set
            {
                ReportPropertyChanging("SystemSafeManageDeptBuild", value);
                _SystemSafeManageDeptBuild = value;
                ReportPropertyChanged("SystemSafeManageDeptBuild");
            }
        }
        [Column(SortID = 9, ColumnName = "SystemSafeManageDeptOperation", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SystemSafeManageDeptOperation
        {
            get { return _SystemSafeManageDeptOperation; }
            set
            {
                ReportPropertyChanging("SystemSafeManageDeptOperation", value);
                _SystemSafeManageDeptOperation = value;
                ReportPropertyChanged("SystemSafeManageDeptOperation");
            }
        }
        [Column(SortID = 10, ColumnName = "SystemSafeManageDeptUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SystemSafeManageDeptUser
        {
            get { return _SystemSafeManageDeptUser; }
            set
            {
                ReportPropertyChanging("SystemSafeManageDeptUser", value);
                _SystemSafeManageDeptUser = value;
                ReportPropertyChanged("SystemSafeManageDeptUser");
            }
        }
        [Column(SortID = 11, ColumnName = "SystemServiceRange", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SystemServiceRange
        {
            get { return _SystemServiceRange; }
            set
            {
                ReportPropertyChanging("SystemServiceRange", value);
                _SystemServiceRange = value;
                ReportPropertyChanged("SystemServiceRange");
            }
        }
        /// <summary>
        /// ContainChildSystem is stored as a nullable string rather than a bool. Any yes/no reading
        /// of it depends on the text the caller supplies.
        /// </summary>
        [Column(SortID = 12, ColumnName = "ContainChildSystem", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ContainChildSystem
        {
            get { return _ContainChildSystem; }
            set
            {
                ReportPropertyChanging("ContainChildSystem", value);
                _ContainChildSystem = value;
                ReportPropertyChanged("ContainChildSystem");
            }
        }
        /// <summary>
        /// Flag and Status are required byte columns limited to 0 to 255. An unchecked (byte)256
        /// becomes 0 before it reaches the setter.
        /// </summary>
        [Column(SortID = 13, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 14, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return _Status; }
            set
            {
                // The setter reports even when the new value equals the current one, because it
                // makes no comparison first.
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        #endregion
    }
}
