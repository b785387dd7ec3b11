/*
 * Maps one row of the Proj_STServerDevSituation table to an object, with the ORM reading the
 * TableAttribute and the ColumnAttribute on each property to link fields to columns. The class
 * derives from EntityObject with itself as the type argument and keeps one private field per
 * column. Each setter calls ReportPropertyChanging with the name and new value, stores the value,
 * then calls ReportPropertyChanged with the name, so the base class hears about the change on both
 * sides of the store. ID, Key and SubProjectKey are integers, Flag and Status are bytes, and every
 * descriptive column, including the yes/no and importance columns, is a string. No other behaviour
 * lives here.
 */
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;
using System;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 服务器设备现状 - 数据模型类型
    /// </summary>
    [TableAttribute (TableName = "Proj_STServerDevSituation")]
    public class ProjSTServerDevSituation : EntityObject<ProjSTServerDevSituation>
    {
        /// <summary>
        /// Parameterless and empty, so all numeric fields start at 0 and all string fields at null
        /// until the properties are set.
        /// </summary>
        public ProjSTServerDevSituation() { }
        
        #region Private members
        
        /// <summary>
        /// Backing field only; the attribute on the ID property carries the identity mapping.
        /// </summary>
        private System.Int32 _ID;
        /// <summary>
        /// Backs the single property whose attribute sets IsPrimaryKey.
        /// </summary>
        private System.Int32 _Key;
        private System.Int32 _SubProjectKey;
        private System.String _ServerDevName;
        /// <summary>
        /// Holds the value of the Type property; the name only clashes with System.Type in
        /// expressions, where it means this string.
        /// </summary>
        private System.String _Type;
        private System.String _IP;
        private System.String _SystemVersion;
        private System.String _DataBaseVersion;
        private System.String _BusinessApplication;
        private System.String _BusinessData;
        private System.String _PhysicalLocation;
        private System.String _BelongtoNetRegion;
        /// <summary>
        /// Holds a string, not a bool, so any text can be stored in this column.
        /// </summary>
        private System.String _IsHotBackup;
        private System.String _ImportanceC;
        private System.String _ImportanceI;
        private System.String _ImportanceA;
        /// <summary>
        /// Byte fields cover 0 to 255; a cast such as (byte)300 in an unchecked context stores 44
        /// (300 minus 256).
        /// </summary>
        private System.Byte _Flag;
        private System.Byte _Status;
        #endregion
            
        #region Public Properties
        
        /// <summary>
        ///获取或设置 ID 的值。
        ///</summary>
        [ColumnAttribute (SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public System.Int32 ID
        {
            // ID is flagged as the identity column but not as primary key; Key below carries that
            // flag, so the two are not interchangeable when rows are matched.
            get { return _ID; }
            set
            {
                // Changing runs before the assignment, so during the call _ID still holds the old
                // value and the new one is only in the argument; the order must stay Changing,
                // store, Changed.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // The literal must equal the property and ColumnName; a rename that misses this
                // string makes the notification name a column that does not exist.
                ReportPropertyChanged("ID");
            }
        }
        
        /// <summary>
        ///获取或设置 Key 的值。
        /// 主键
        ///</summary>
        [ColumnAttribute (SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public System.Int32 Key
        {
            // The setter accepts any int, including 0 and values already used by other rows;
            // uniqueness depends on the caller and the database, not on this class.
            get { return _Key; }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }
        
        /// <summary>
        ///获取或设置 SubProjectKey 的值。
        /// 子项目主键
        ///</summary>
        [ColumnAttribute (SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public System.Int32 SubProjectKey
        {
            // A plain Int32 column; no relation to another table is declared here, so any link it
            // stands for is kept by the code that assigns it.
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
        
        /// <summary>
        ///获取或设置 ServerDevName 的值。
        /// 服务器设备名称
        ///</summary>
        [ColumnAttribute (SortID = 4, ColumnName = "ServerDevName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ServerDevName
        {
            // The string columns carry IsNullable = false, yet the setters store null without
            // complaint; that rule exists only as attribute metadata.
            get { return _ServerDevName; }
            set
            {
                ReportPropertyChanging("ServerDevName", value);
                _ServerDevName = value;
                ReportPropertyChanged("ServerDevName");
            }
        }
        
        /// <summary>
        ///获取或设置 Type 的值。
        /// 类型
        ///</summary>
        [ColumnAttribute (SortID = 5, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String Type
        {
            // Inside this class, an expression that uses the simple name Type reads this string
            // property, not System.Type; a type name written in a declaration is not affected.
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        
        /// <summary>
        ///获取或设置 IP 的值。
        ///</summary>
        [ColumnAttribute (SortID = 6, ColumnName = "IP", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String IP
        {
            // The address is stored as free text and is not parsed or checked here.
            get { return _IP; }
            set
            {
                ReportPropertyChanging("IP", value);
                _IP = value;
                ReportPropertyChanged("IP");
            }
        }
        
        /// <summary>
        ///获取或设置 SystemVersion 的值。
        /// 系统版本
        ///</summary>
        [ColumnAttribute (SortID = 7, ColumnName = "SystemVersion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String SystemVersion
        {
            // Version columns are strings, so comparing two versions compares characters, and "10"
            // sorts before "9" unless the text is parsed first.
            get { return _SystemVersion; }
            set
            {
                ReportPropertyChanging("SystemVersion", value);
                _SystemVersion = value;
                ReportPropertyChanged("SystemVersion");
            }
        }
        
        /// <summary>
        ///获取或设置 DataBaseVersion 的值。
        /// 数据库版本
        ///</summary>
        [ColumnAttribute (SortID = 8, ColumnName = "DataBaseVersion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String DataBaseVersion
        {
            get { return _DataBaseVersion; }
            set
            {
                ReportPropertyChanging("DataBaseVersion", value);
                _DataBaseVersion = value;
                ReportPropertyChanged("DataBaseVersion");
            }
        }
        
        /// <summary>
        ///获取或设置 BusinessApplication 的值。
        /// 业务应用
        ///</summary>
        [ColumnAttribute (SortID = 9, ColumnName = "BusinessApplication", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String BusinessApplication
        {
            // Application and data descriptions are free text with no fixed list of values in this
            // class.
            get { return _BusinessApplication; }
            set
            {
                ReportPropertyChanging("BusinessApplication", value);
                _BusinessApplication = value;
                ReportPropertyChanged("BusinessApplication");
            }
        }
        
        /// <summary>
        ///获取或设置 BusinessData 的值。
        /// 业务数据
        ///</summary>
        [ColumnAttribute (SortID = 10, ColumnName = "BusinessData", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String BusinessData
        {
            get { return _BusinessData; }
            set
            {
                ReportPropertyChanging("BusinessData", value);
                _BusinessData = value;
                ReportPropertyChanged("BusinessData");
            }
        }
        
        /// <summary>
        ///获取或设置 PhysicalLocation 的值。
        /// 物理位置
        ///</summary>
        [ColumnAttribute (SortID = 11, ColumnName = "PhysicalLocation", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String PhysicalLocation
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
        ///获取或设置 BelongtoNetRegion 的值。
        /// 所属网络区域
        ///</summary>
        [ColumnAttribute (SortID = 12, ColumnName = "BelongtoNetRegion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String BelongtoNetRegion
        {
            // The network region is held by name, not by key, so matching it to a region row
            // compares the strings exactly as stored.
            get { return _BelongtoNetRegion; }
            set
            {
                ReportPropertyChanging("BelongtoNetRegion", value);
                _BelongtoNetRegion = value;
                ReportPropertyChanged("BelongtoNetRegion");
            }
        }
        
        /// <summary>
        ///获取或设置 IsHotBackup 的值。
        /// 是否热备
        ///</summary>
        [ColumnAttribute (SortID = 13, ColumnName = "IsHotBackup", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String IsHotBackup
        {
            // A yes/no answer kept as text, so readers of this column must agree on the exact
            // spellings used, since the type itself limits nothing.
            get { return _IsHotBackup; }
            set
            {
                ReportPropertyChanging("IsHotBackup", value);
                _IsHotBackup = value;
                ReportPropertyChanged("IsHotBackup");
            }
        }
        
        /// <summary>
        ///获取或设置 ImportanceC 的值。
        /// 重要性等级（机密性）
        ///</summary>
        [ColumnAttribute (SortID = 14, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ImportanceC
        {
            // ImportanceC, ImportanceI and ImportanceA are three parallel string columns with the
            // same setter pattern; each level is stored as text and no range is checked here.
            get { return _ImportanceC; }
            set
            {
                ReportPropertyChanging("ImportanceC", value);
                _ImportanceC = value;
                ReportPropertyChanged("ImportanceC");
            }
        }
        
        /// <summary>
        ///获取或设置 ImportanceI 的值。
        /// 重要性等级（完整性）
        ///</summary>
        [ColumnAttribute (SortID = 15, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ImportanceI
        {
            get { return _ImportanceI; }
            set
            {
                ReportPropertyChanging("ImportanceI", value);
                _ImportanceI = value;
                ReportPropertyChanged("ImportanceI");
            }
        }
        
        /// <summary>
        ///获取或设置 ImportanceA 的值。
        /// 重要性等级（可用性）
        ///</summary>
        [ColumnAttribute (SortID = 16, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ImportanceA
        {
            // The last of the three importance columns; as with the other two, the value is stored
            // without any range check, and any ordering between levels is applied by the code that
            // reads them.
            get { return _ImportanceA; }
            set
            {
                ReportPropertyChanging("ImportanceA", value);
                _ImportanceA = value;
                ReportPropertyChanged("ImportanceA");
            }
        }
        
        /// <summary>
        ///获取或设置 Flag 的值。
        /// 附加存储过程标记位
        ///</summary>
        [ColumnAttribute (SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public System.Byte Flag
        {
            // Uses the same Changing, store, Changed order as the string columns; only the Byte
            // type and DbType.Byte metadata differ.
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }
        
        /// <summary>
        ///获取或设置 Status 的值。
        /// 数据完整性标记
        ///</summary>
        [ColumnAttribute (SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public System.Byte Status
        {
            // Reads 0 on a new instance until the ORM or a caller assigns it.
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
} // End of Namespace
