/*
 * Maps one row of Proj_STNetStructureSituation onto an object with fourteen ORM-annotated
 * properties, laid out like the person-situation entity. ID is the identity column, Key the
 * primary key and SubProjectKey a plain int, followed by nine Unicode text columns and then the
 * Flag and Status bytes. Counts and address ranges are held as text rather than numbers, so
 * nothing here parses or totals them. Every setter passes the name and new value to
 * ReportPropertyChanging before storing, then names the property to ReportPropertyChanged; getters
 * return fields as stored.
 */
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System;
using System.Data;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 二级项目--》网络结构
    /// </summary>
    [Table(TableName = "Proj_STNetStructureSituation")]
    public class ProjSTNetStructureSituation : EntityObject<ProjSTNetStructureSituation>
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _ID;

        /// <summary>
        /// Key
        /// </summary>
        private int _Key;

        /// <summary>
        /// 二级项目
        /// </summary>
        private int _SubProjectKey;

        /// <summary>
        /// 网络区域名称
        /// </summary>
        private string _NetRegionName;

        /// <summary>
        /// 主要功能
        /// </summary>
        private string _MainFunction;

        /// <summary>
        /// IP范围
        /// </summary>
        private string _IpRange;

        /// <summary>
        /// 服务器数量
        /// </summary>
        private string _ServerQuantity;

        /// <summary>
        /// 终端数量
        /// </summary>
        private string _TerminalQuantity;

        /// <summary>
        /// 连接网络区域
        /// </summary>
        private string _ConnectedNetRegion;

        /// <summary>
        /// 互联设备
        /// </summary>
        private string _InterconnectionDev;

        /// <summary>
        /// 管理部门
        /// </summary>
        private string _ManageDept;

        /// <summary>
        /// 备注
        /// </summary>
        private string _Remark;

        /// <summary>
        /// Flag
        /// </summary>
        private byte _Flag;

        /// <summary>
        /// 状态(1:有效,2:删除,3:无效)
        /// </summary>
        private byte _Status;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjSTNetStructureSituation" /> class.
        /// </summary>
        public ProjSTNetStructureSituation()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            // ID is identity but not primary key; rows are keyed by Key, as in
            // ProjSTInfoSystemSafeManagePersonSituation.
            get { return _ID; }
            // Reports fire on every assignment, even when the value is unchanged, because the
            // setter makes no comparison.
            set
            {
                // Called before the store, so _ID still has its prior value when the new one is
                // reported.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // Runs after the store; keep the literal equal to the property name if the
                // property is renamed, since nothing else links them.
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Key
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            // Primary key without identity, so the value is whatever the caller assigns; a fresh
            // instance has 0.
            get { return _Key; }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }

        /// <summary>
        /// 二级项目
        /// </summary>
        [Column(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SubProjectKey
        {
            // Accepts any int without checking that it exists elsewhere.
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }

        /// <summary>
        /// 网络区域名称
        /// </summary>
        [Column(SortID = 4, ColumnName = "NetRegionName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string NetRegionName
        {
            // Non-nullable Unicode text by attribute; the field itself starts as null and the
            // setter passes null through.
            get { return _NetRegionName; }
            set
            {
                ReportPropertyChanging("NetRegionName", value);
                _NetRegionName = value;
                ReportPropertyChanged("NetRegionName");
            }
        }

        /// <summary>
        /// 主要功能
        /// </summary>
        [Column(SortID = 5, ColumnName = "MainFunction", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string MainFunction
        {
            // Plain text with no length check in the setter.
            get { return _MainFunction; }
            set
            {
                ReportPropertyChanging("MainFunction", value);
                _MainFunction = value;
                ReportPropertyChanged("MainFunction");
            }
        }

        /// <summary>
        /// IP范围
        /// </summary>
        [Column(SortID = 6, ColumnName = "IpRange", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string IpRange
        {
            // The range is kept as one free-form string; nothing here parses it into addresses or
            // validates its bounds.
            get { return _IpRange; }
            set
            {
                ReportPropertyChanging("IpRange", value);
                _IpRange = value;
                ReportPropertyChanged("IpRange");
            }
        }

        /// <summary>
        /// 服务器数量
        /// </summary>
        [Column(SortID = 7, ColumnName = "ServerQuantity", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string ServerQuantity
        {
            // Declared DbType.String rather than a numeric type, so a value such as "12" is stored
            // as text and must be parsed by any code that wants to sum or compare it.
            get { return _ServerQuantity; }
            set
            {
                ReportPropertyChanging("ServerQuantity", value);
                _ServerQuantity = value;
                ReportPropertyChanged("ServerQuantity");
            }
        }

        /// <summary>
        /// 终端数量
        /// </summary>
        [Column(SortID = 8, ColumnName = "TerminalQuantity", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string TerminalQuantity
        {
            // Same text-typed count as ServerQuantity; the setter accepts "8" and "eight" alike.
            get { return _TerminalQuantity; }
            set
            {
                ReportPropertyChanging("TerminalQuantity", value);
                _TerminalQuantity = value;
                ReportPropertyChanged("TerminalQuantity");
            }
        }

        /// <summary>
        /// 连接网络区域
        /// </summary>
        [Column(SortID = 9, ColumnName = "ConnectedNetRegion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string ConnectedNetRegion
        {
            // Connected regions are held as a single string; this class has no list structure or
            // link to other rows for them.
            get { return _ConnectedNetRegion; }
            set
            {
                ReportPropertyChanging("ConnectedNetRegion", value);
                _ConnectedNetRegion = value;
                ReportPropertyChanged("ConnectedNetRegion");
            }
        }

        /// <summary>
        /// 互联设备
        /// </summary>
        [Column(SortID = 10, ColumnName = "InterconnectionDev", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string InterconnectionDev
        {
            // InterconnectionDev and ManageDept, like the other text columns, go through their
            // setters unchanged.
            get { return _InterconnectionDev; }
            set
            {
                ReportPropertyChanging("InterconnectionDev", value);
                _InterconnectionDev = value;
                ReportPropertyChanged("InterconnectionDev");
            }
        }

        /// <summary>
        /// 管理部门
        /// </summary>
        [Column(SortID = 11, ColumnName = "ManageDept", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string ManageDept
        {
            get { return _ManageDept; }
            set
            {
                ReportPropertyChanging("ManageDept", value);
                _ManageDept = value;
                ReportPropertyChanged("ManageDept");
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(SortID = 12, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Remark
        {
            // Remark is non-nullable here, as in the person-situation entity, while
            // ComUserApplyRegister declares its Remark nullable.
            get { return _Remark; }
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }

        /// <summary>
        /// Flag
        /// </summary>
        [Column(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            // A byte with no meaning defined in this class; any value from 0 to 255 is kept.
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }

        /// <summary>
        /// 状态(1:有效,2:删除,3:无效)
        /// </summary>
        [Column(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return _Status; }
            set 
            {
                // Any byte gets through, not only the three listed codes, and an unset instance
                // reads 0.
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
    }
}
