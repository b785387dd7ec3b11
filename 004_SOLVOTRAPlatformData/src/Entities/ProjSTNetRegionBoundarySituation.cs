/*
 * Maps one row of the Proj_STNetRegionBoundarySituation table to an object through the ORM's
 * TableAttribute and ColumnAttribute metadata, with EntityObject taking this class itself as its
 * type argument. Each column has a private backing field and a public property. Every setter wraps
 * the store in two calls: ReportPropertyChanging gets the name and the incoming value, and
 * ReportPropertyChanged gets only the name, so the base class is told both before and after the
 * field changes. ID, Key and SubProjectKey are integers, Flag and Status are bytes, and every
 * other column is a string. The class holds no logic beyond these assignments.
 */
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;
using System;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 网络区域边界现状 - 数据模型类型
    /// </summary>
    [TableAttribute (TableName = "Proj_STNetRegionBoundarySituation")]
    public class ProjSTNetRegionBoundarySituation : EntityObject<ProjSTNetRegionBoundarySituation>
    {
        /// <summary>
        /// Takes no arguments and does nothing, so a new instance has 0 in every numeric field and
        /// null in every string field until the properties are set.
        /// </summary>
        public ProjSTNetRegionBoundarySituation() { }
        
        #region Private members
        
        /// <summary>
        /// Backing field only; the column mapping lives in the attribute on the ID property, not
        /// here.
        /// </summary>
        private System.Int32 _ID;
        /// <summary>
        /// Backs Key, the one property in this class whose attribute sets IsPrimaryKey.
        /// </summary>
        private System.Int32 _Key;
        private System.Int32 _SubProjectKey;
        private System.String _RegionName;
        private System.String _BoundaryDevName;
        private System.String _BoundaryDevIP;
        private System.String _ConnectedNetRegion;
        private System.String _ConnectedLineType;
        private System.String _LineBandwidth;
        private System.String _Remark;
        /// <summary>
        /// Flag and Status are bytes, so they hold 0 to 255; an int needs an explicit cast, and in
        /// an unchecked context (byte)256 stores 0.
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
            // ID is marked IsIdentity = true but IsPrimaryKey = false, while Key carries the
            // primary-key flag, so the two must not be swapped when matching rows.
            get { return _ID; }
            set
            {
                // The Changing call runs before the store, so while it runs _ID still holds the
                // old value and the new one is only in its argument; moving it below the
                // assignment would hand the base class an object that already holds the new value.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // The literal "ID" matches the property and ColumnName; renaming the property
                // without changing these strings leaves the notifications naming a column that no
                // longer exists.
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
            // No check for zero or duplicates happens here, so the uniqueness that IsPrimaryKey
            // implies rests on whoever assigns Key and on the database.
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
            // A plain Int32 column; no relation to another table is declared in this class, so any
            // link the value stands for is kept only by the code that sets it.
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
        
        /// <summary>
        ///获取或设置 RegionName 的值。
        /// 区域名称
        ///</summary>
        [ColumnAttribute (SortID = 4, ColumnName = "RegionName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String RegionName
        {
            // The string columns are marked IsNullable = false, but the setters store whatever
            // they receive, null included; the non-null rule exists only as attribute metadata.
            get { return _RegionName; }
            set
            {
                ReportPropertyChanging("RegionName", value);
                _RegionName = value;
                ReportPropertyChanged("RegionName");
            }
        }
        
        /// <summary>
        ///获取或设置 BoundaryDevName 的值。
        /// 边界设备名称
        ///</summary>
        [ColumnAttribute (SortID = 5, ColumnName = "BoundaryDevName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String BoundaryDevName
        {
            get { return _BoundaryDevName; }
            set
            {
                ReportPropertyChanging("BoundaryDevName", value);
                _BoundaryDevName = value;
                ReportPropertyChanged("BoundaryDevName");
            }
        }
        
        /// <summary>
        ///获取或设置 BoundaryDevIP 的值。
        /// 边界设备IP
        ///</summary>
        [ColumnAttribute (SortID = 6, ColumnName = "BoundaryDevIP", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String BoundaryDevIP
        {
            // The address is kept as text, and no format is checked on the way in.
            get { return _BoundaryDevIP; }
            set
            {
                ReportPropertyChanging("BoundaryDevIP", value);
                _BoundaryDevIP = value;
                ReportPropertyChanged("BoundaryDevIP");
            }
        }
        
        /// <summary>
        ///获取或设置 ConnectedNetRegion 的值。
        /// 相连接的网络区域
        ///</summary>
        [ColumnAttribute (SortID = 7, ColumnName = "ConnectedNetRegion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ConnectedNetRegion
        {
            // The connected region is free text rather than a key, so any match against another
            // row's RegionName is a string comparison on the value exactly as stored.
            get { return _ConnectedNetRegion; }
            set
            {
                ReportPropertyChanging("ConnectedNetRegion", value);
                _ConnectedNetRegion = value;
                ReportPropertyChanged("ConnectedNetRegion");
            }
        }
        
        /// <summary>
        ///获取或设置 ConnectedLineType 的值。
        /// 相连线路类型
        ///</summary>
        [ColumnAttribute (SortID = 8, ColumnName = "ConnectedLineType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String ConnectedLineType
        {
            get { return _ConnectedLineType; }
            set
            {
                ReportPropertyChanging("ConnectedLineType", value);
                _ConnectedLineType = value;
                ReportPropertyChanged("ConnectedLineType");
            }
        }
        
        /// <summary>
        ///获取或设置 LineBandwidth 的值。
        /// 线路带宽
        ///</summary>
        [ColumnAttribute (SortID = 9, ColumnName = "LineBandwidth", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String LineBandwidth
        {
            // Bandwidth is a string, not a number, so it keeps whatever unit and format was
            // entered and must be parsed before any arithmetic.
            get { return _LineBandwidth; }
            set
            {
                ReportPropertyChanging("LineBandwidth", value);
                _LineBandwidth = value;
                ReportPropertyChanged("LineBandwidth");
            }
        }
        
        /// <summary>
        ///获取或设置 Remark 的值。
        /// 备注信息
        ///</summary>
        [ColumnAttribute (SortID = 10, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public System.String Remark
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
        ///获取或设置 Flag 的值。
        /// 附加存储过程标记位
        ///</summary>
        [ColumnAttribute (SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public System.Byte Flag
        {
            // Follows the same Changing, store, Changed order as the string columns; only the
            // DbType.Byte metadata and the field type differ.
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
            // Like Flag, Status reads 0 on a fresh instance until the ORM or a caller sets it.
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
