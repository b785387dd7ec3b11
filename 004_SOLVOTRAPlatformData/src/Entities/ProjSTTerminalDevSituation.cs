/*
 * Maps one row of the Proj_STTerminalDevSituation table to an object, with the ORM using the
 * TableAttribute and each property's ColumnAttribute to link fields to columns. The class derives
 * from EntityObject with itself as the type argument and keeps one private field per column. Every
 * setter calls ReportPropertyChanging with the name and the incoming value, stores it, then calls
 * ReportPropertyChanged with the name, so the base class is told before and after each change. ID,
 * Key and SubProjectKey are integers, Flag and Status are bytes, and every descriptive column is a
 * string.
 */
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;
using System;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 终端设备现状 - 数据模型类型
    /// </summary>
    [TableAttribute (TableName = "Proj_STTerminalDevSituation")]
    public class ProjSTTerminalDevSituation : EntityObject<ProjSTTerminalDevSituation>
    {
        /// <summary>
        /// Empty and parameterless, so a new instance starts with 0 in numeric fields and null in
        /// string fields.
        /// </summary>
        public ProjSTTerminalDevSituation() { }
        
        #region Private members
        
        /// <summary>
        /// Backing field only; the mapping to the identity column sits on the ID property's
        /// attribute.
        /// </summary>
        private System.Int32 _ID;
        /// <summary>
        /// Backs Key, the one property this class marks IsPrimaryKey.
        /// </summary>
        private System.Int32 _Key;
        private System.Int32 _SubProjectKey;
        private System.String _TerminalDevName;
        private System.String _Type;
        private System.String _IP;
        /// <summary>
        /// Backs the OperatingSystem property; in expressions inside this class the name means that
        /// string, not System.OperatingSystem.
        /// </summary>
        private System.String _OperatingSystem;
        private System.String _MainPurpose;
        private System.String _PhysicalLocation;
        private System.String _BelongtoNetRegion;
        private System.String _ImportanceC;
        private System.String _ImportanceI;
        private System.String _ImportanceA;
        /// <summary>
        /// Bytes hold 0 to 255; an int needs a cast, and an unchecked (byte)256 stores 0.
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
            // ID is flagged identity but not primary key; the key role sits on Key, so row
            // matching must not swap the two.
            get { return _ID; }
            set
            {
                // Changing runs before the store, so during the call _ID still holds the previous
                // value and the new value arrives only as the argument.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // The string must match the property and ColumnName exactly; a rename that misses
                // it leaves the notification naming a missing column.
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
            // Any int is accepted, 0 and repeats included; keeping Key unique is left to the
            // caller and the database.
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
            // A plain Int32 column with no declared relation in this class; any link it stands for
            // is kept by the code that sets it.
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
        
        /// <summary>
        ///获取或设置 TerminalDevName 的值。
        /// 终端设备名称
        ///</summary>
        [ColumnAttribute (SortID = 4, ColumnName = "TerminalDevName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String TerminalDevName
        {
            // The string columns are marked IsNullable = false, but the setters store null as
            // readily as text; the rule lives only in the attribute.
            get { return _TerminalDevName; }
            set
            {
                ReportPropertyChanging("TerminalDevName", value);
                _TerminalDevName = value;
                ReportPropertyChanged("TerminalDevName");
            }
        }
        
        /// <summary>
        ///获取或设置 Type 的值。
        /// 类型
        ///</summary>
        [ColumnAttribute (SortID = 5, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String Type
        {
            // In expressions inside this class, the simple name Type reads this string property
            // rather than System.Type.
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
            // The address is kept as text and is not parsed or validated on assignment.
            get { return _IP; }
            set
            {
                ReportPropertyChanging("IP", value);
                _IP = value;
                ReportPropertyChanged("IP");
            }
        }
        
        /// <summary>
        ///获取或设置 OperatingSystem 的值。
        /// 操作系统
        ///</summary>
        [ColumnAttribute (SortID = 7, ColumnName = "OperatingSystem", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String OperatingSystem
        {
            // Inside this class, an expression that uses the name OperatingSystem refers to this
            // property, so code that needs the System type there must qualify it.
            get { return _OperatingSystem; }
            set
            {
                ReportPropertyChanging("OperatingSystem", value);
                _OperatingSystem = value;
                ReportPropertyChanged("OperatingSystem");
            }
        }
        
        /// <summary>
        ///获取或设置 MainPurpose 的值。
        /// 主要用途
        ///</summary>
        [ColumnAttribute (SortID = 8, ColumnName = "MainPurpose", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String MainPurpose
        {
            // Purpose and location are free text, with no list of allowed values in this class.
            get { return _MainPurpose; }
            set
            {
                ReportPropertyChanging("MainPurpose", value);
                _MainPurpose = value;
                ReportPropertyChanged("MainPurpose");
            }
        }
        
        /// <summary>
        ///获取或设置 PhysicalLocation 的值。
        /// 物理位置
        ///</summary>
        [ColumnAttribute (SortID = 9, ColumnName = "PhysicalLocation", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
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
        [ColumnAttribute (SortID = 10, ColumnName = "BelongtoNetRegion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String BelongtoNetRegion
        {
            // The region is held by name rather than key, so linking it to a region row is an
            // exact string comparison on the value as stored.
            get { return _BelongtoNetRegion; }
            set
            {
                ReportPropertyChanging("BelongtoNetRegion", value);
                _BelongtoNetRegion = value;
                ReportPropertyChanged("BelongtoNetRegion");
            }
        }
        
        /// <summary>
        ///获取或设置 ImportanceC 的值。
        /// 重要性等级（机密性）
        ///</summary>
        [ColumnAttribute (SortID = 11, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ImportanceC
        {
            // ImportanceC, ImportanceI and ImportanceA are three parallel string columns; each
            // level is stored as text and no range is checked here.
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
        [ColumnAttribute (SortID = 12, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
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
        [ColumnAttribute (SortID = 13, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ImportanceA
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
        ///获取或设置 Flag 的值。
        /// 附加存储过程标记位
        ///</summary>
        [ColumnAttribute (SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public System.Byte Flag
        {
            // Same Changing, store, Changed order as the string columns; only the Byte type and
            // DbType.Byte metadata differ.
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
            // Reads 0 on a fresh instance until the ORM or a caller assigns it.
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
