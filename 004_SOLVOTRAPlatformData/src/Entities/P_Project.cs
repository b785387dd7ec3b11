/*
 * Maps three database tables to entity classes: one for the current state of network devices, one
 * for the current state of business data, and one for roles. Each class derives from EntityObject
 * of itself and has one property per column. A ColumnAttribute on each property gives the column
 * name, DbType, nullability, identity and primary-key flags, and a SortID. Every property is
 * backed by a private field, and every setter reports the change to the base class before and
 * after writing that field. The classes hold no logic beyond this and share no state with one
 * another.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 网络设备现状表
    /// </summary>
    [TableAttribute(TableName = "Proj_STNetDevSituation")]
    public class ProjSTNetDevSituation : EntityObject<ProjSTNetDevSituation>
    {
        /// <summary>
        /// The device table has an identity ID plus a separate Key, and the attributes make Key,
        /// not ID, the primary key. After these come the owning sub-project number, descriptive
        /// text columns, three importance ratings, and two byte columns, Flag and Status.
        /// </summary>
        private Int32 _ID;
        /// <summary>
        /// ID
        /// </summary>
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // ReportPropertyChanging runs while _ID still holds the old value, so the base
                // class receives the new value while the old one can still be read. The setter
                // does not compare the two, so assigning the current value again still raises both
                // reports.
                ReportPropertyChanging("ID", value);
                // The field is written only after ReportPropertyChanging returns. If that call
                // throws, the assignment and ReportPropertyChanged never run, and _ID keeps its
                // old value.
                this._ID =  value;
                // ReportPropertyChanged comes after the write, so anything it triggers reads the
                // new value through the getter.
                ReportPropertyChanged("ID");
            }
        }
                
        /// <summary>
        /// Being an Int32, an unset Key reads as 0 until it is loaded or assigned.
        /// </summary>
        private Int32 _Key;
        /// <summary>
        /// 主编号
        /// </summary>
        [ColumnAttribute(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public Int32 Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                // The property name is passed as a string literal to both reports. The compiler
                // does not check it, so renaming the property means changing both literals, and
                // ColumnName if the column changes too.
                ReportPropertyChanging("Key", value);
                this._Key =  value;
                ReportPropertyChanged("Key");
            }
        }
                
        /// <summary>
        /// This links the row to a sub-project only by number. The setter does not check that a
        /// sub-project with this number exists.
        /// </summary>
        private Int32 _SubProjectKey;
        /// <summary>
        /// 子项目编号
        /// </summary>
        [ColumnAttribute(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 SubProjectKey
        {
            get
            {
                return this._SubProjectKey;
            }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                this._SubProjectKey =  value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
                
        /// <summary>
        /// The attribute declares this column non-nullable, yet a String field starts as null and
        /// the setter accepts null. The rule lives only in the attribute.
        /// </summary>
        private String _NetDevName;
        /// <summary>
        /// 设备名称
        /// </summary>
        [ColumnAttribute(SortID = 4, ColumnName = "NetDevName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String NetDevName
        {
            get
            {
                return this._NetDevName;
            }
            set
            {
                ReportPropertyChanging("NetDevName", value);
                this._NetDevName =  value;
                ReportPropertyChanged("NetDevName");
            }
        }
                
        /// <summary>
        /// In this table Type is free text (DbType.String), unlike ProjRole.Type further down,
        /// which is a Byte.
        /// </summary>
        private String _Type;
        /// <summary>
        /// 类型
        /// </summary>
        [ColumnAttribute(SortID = 5, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                ReportPropertyChanging("Type", value);
                this._Type =  value;
                ReportPropertyChanged("Type");
            }
        }
                
        /// <summary>
        /// The address is stored as a plain string. Nothing here parses or checks its format, so
        /// any text is accepted as given.
        /// </summary>
        private String _IP;
        /// <summary>
        /// IP地址
        /// </summary>
        [ColumnAttribute(SortID = 6, ColumnName = "IP", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String IP
        {
            get
            {
                return this._IP;
            }
            set
            {
                ReportPropertyChanging("IP", value);
                this._IP =  value;
                ReportPropertyChanged("IP");
            }
        }
                
        private String _MainPurpose;
        /// <summary>
        /// 主要用途
        /// </summary>
        [ColumnAttribute(SortID = 7, ColumnName = "MainPurpose", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String MainPurpose
        {
            get
            {
                return this._MainPurpose;
            }
            set
            {
                ReportPropertyChanging("MainPurpose", value);
                this._MainPurpose =  value;
                ReportPropertyChanged("MainPurpose");
            }
        }
                
        /// <summary>
        /// The property name, the literal passed to both reports and ColumnName all use this exact
        /// spelling. Keep the three the same when editing.
        /// </summary>
        private String _BelongtoNetRegion;
        /// <summary>
        /// 所属网络区域
        /// </summary>
        [ColumnAttribute(SortID = 8, ColumnName = "BelongtoNetRegion", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String BelongtoNetRegion
        {
            get
            {
                return this._BelongtoNetRegion;
            }
            set
            {
                ReportPropertyChanging("BelongtoNetRegion", value);
                this._BelongtoNetRegion =  value;
                ReportPropertyChanged("BelongtoNetRegion");
            }
        }
                
        private String _Management;
        /// <summary>
        /// 管理方式
        /// </summary>
        [ColumnAttribute(SortID = 9, ColumnName = "Management", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String Management
        {
            get
            {
                return this._Management;
            }
            set
            {
                ReportPropertyChanging("Management", value);
                this._Management =  value;
                ReportPropertyChanged("Management");
            }
        }
                
        /// <summary>
        /// This is free-form text like the other descriptive columns. No structure is imposed on it
        /// by this class.
        /// </summary>
        private String _PhysicalLocation;
        /// <summary>
        /// 物理位置
        /// </summary>
        [ColumnAttribute(SortID = 10, ColumnName = "PhysicalLocation", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String PhysicalLocation
        {
            get
            {
                return this._PhysicalLocation;
            }
            set
            {
                ReportPropertyChanging("PhysicalLocation", value);
                this._PhysicalLocation =  value;
                ReportPropertyChanged("PhysicalLocation");
            }
        }
                
        /// <summary>
        /// Although the name reads like a yes/no flag, the column is DbType.String, so the value is
        /// text rather than a bool. Any test of it has to compare against whatever strings the
        /// stored data uses.
        /// </summary>
        private String _IsHotBackup;
        /// <summary>
        /// 是否热备
        /// </summary>
        [ColumnAttribute(SortID = 11, ColumnName = "IsHotBackup", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String IsHotBackup
        {
            get
            {
                return this._IsHotBackup;
            }
            set
            {
                ReportPropertyChanging("IsHotBackup", value);
                this._IsHotBackup =  value;
                ReportPropertyChanged("IsHotBackup");
            }
        }
                
        private String _ImportanceC;
        /// <summary>
        /// 重要性汇总_机密性C
        /// </summary>
        [ColumnAttribute(SortID = 12, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String ImportanceC
        {
            get
            {
                return this._ImportanceC;
            }
            set
            {
                ReportPropertyChanging("ImportanceC", value);
                this._ImportanceC =  value;
                ReportPropertyChanged("ImportanceC");
            }
        }
                
        private String _ImportanceI;
        /// <summary>
        /// 重要性汇总_完整性I
        /// </summary>
        [ColumnAttribute(SortID = 13, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String ImportanceI
        {
            get
            {
                return this._ImportanceI;
            }
            set
            {
                ReportPropertyChanging("ImportanceI", value);
                this._ImportanceI =  value;
                ReportPropertyChanged("ImportanceI");
            }
        }
                
        /// <summary>
        /// This one follows the same pattern as ImportanceC and ImportanceI. Setting it raises
        /// change reports for ImportanceA only.
        /// </summary>
        private String _ImportanceA;
        /// <summary>
        /// 重要性汇总_可用性A
        /// </summary>
        [ColumnAttribute(SortID = 14, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String ImportanceA
        {
            get
            {
                return this._ImportanceA;
            }
            set
            {
                ReportPropertyChanging("ImportanceA", value);
                this._ImportanceA =  value;
                ReportPropertyChanged("ImportanceA");
            }
        }
                
        /// <summary>
        /// Flag and Status are single bytes (0 to 255) with no summary, and this class does not
        /// interpret their values. Assigning from an Int32 needs an explicit cast, which wraps
        /// values above 255 in an unchecked context; for example, (byte)256 gives 0.
        /// </summary>
        private Byte _Flag;
        [ColumnAttribute(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                ReportPropertyChanging("Flag", value);
                this._Flag =  value;
                ReportPropertyChanged("Flag");
            }
        }
                
        /// <summary>
        /// Byte is a value type, so a fresh entity starts with Status 0 until a value is loaded or
        /// set.
        /// </summary>
        private Byte _Status;
        [ColumnAttribute(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                ReportPropertyChanging("Status", value);
                this._Status =  value;
                ReportPropertyChanged("Status");
            }
        }


    }

    /// <summary>
    /// 业务数据现状表
    /// </summary>
    [TableAttribute(TableName = "Proj_STBusinessDataSituation")]
    public class ProjSTBusinessDataSituation : EntityObject<ProjSTBusinessDataSituation>
    {
        /// <summary>
        /// This table has the same shape as the device table: identity ID, primary-key Key and
        /// SubProjectKey come first. Then come text columns describing one business data set and
        /// how it is backed up, the three importance ratings, a Remark, and the byte columns Flag
        /// and Status.
        /// </summary>
        private Int32 _ID;
        /// <summary>
        /// ID
        /// </summary>
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                ReportPropertyChanging("ID", value);
                this._ID =  value;
                ReportPropertyChanged("ID");
            }
        }
                
        /// <summary>
        /// As in the device table, Key rather than the identity ID is flagged as primary key. Rows
        /// are therefore identified by Key even though ID is the value the database generates.
        /// </summary>
        private Int32 _Key;
        /// <summary>
        /// 主编号
        /// </summary>
        [ColumnAttribute(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public Int32 Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                ReportPropertyChanging("Key", value);
                this._Key =  value;
                ReportPropertyChanged("Key");
            }
        }
                
        private Int32 _SubProjectKey;
        /// <summary>
        /// 子项目编号
        /// </summary>
        [ColumnAttribute(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 SubProjectKey
        {
            get
            {
                return this._SubProjectKey;
            }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                this._SubProjectKey =  value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
                
        /// <summary>
        /// This is the descriptive name of the business or data item. It is text, and no uniqueness
        /// is enforced by this class.
        /// </summary>
        private String _BusinessDataName;
        /// <summary>
        /// 业务/数据名称
        /// </summary>
        [ColumnAttribute(SortID = 4, ColumnName = "BusinessDataName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String BusinessDataName
        {
            get
            {
                return this._BusinessDataName;
            }
            set
            {
                ReportPropertyChanging("BusinessDataName", value);
                this._BusinessDataName =  value;
                ReportPropertyChanged("BusinessDataName");
            }
        }
                
        /// <summary>
        /// This names the application the data belongs to, as text. Nothing here ties it to another
        /// entity.
        /// </summary>
        private String _BusinessApplication;
        /// <summary>
        /// 业务应用
        /// </summary>
        [ColumnAttribute(SortID = 5, ColumnName = "BusinessApplication", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String BusinessApplication
        {
            get
            {
                return this._BusinessApplication;
            }
            set
            {
                ReportPropertyChanging("BusinessApplication", value);
                this._BusinessApplication =  value;
                ReportPropertyChanged("BusinessApplication");
            }
        }
                
        /// <summary>
        /// The quantity is held as text, so sorting or summing it needs parsing first. For example,
        /// "1200" sorts before "300" as a string because '1' comes before '3'.
        /// </summary>
        private String _DataQuantity;
        /// <summary>
        /// 数据数量
        /// </summary>
        [ColumnAttribute(SortID = 6, ColumnName = "DataQuantity", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String DataQuantity
        {
            get
            {
                return this._DataQuantity;
            }
            set
            {
                ReportPropertyChanging("DataQuantity", value);
                this._DataQuantity =  value;
                ReportPropertyChanged("DataQuantity");
            }
        }
                
        /// <summary>
        /// This holds a device name as text, not a key. Nothing here links it to a
        /// ProjSTNetDevSituation row, so matching the two depends on the strings being equal to
        /// NetDevName.
        /// </summary>
        private String _DataStorageDev;
        /// <summary>
        /// 数据/文件存放的设备名称
        /// </summary>
        [ColumnAttribute(SortID = 7, ColumnName = "DataStorageDev", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String DataStorageDev
        {
            get
            {
                return this._DataStorageDev;
            }
            set
            {
                ReportPropertyChanging("DataStorageDev", value);
                this._DataStorageDev =  value;
                ReportPropertyChanged("DataStorageDev");
            }
        }
                
        /// <summary>
        /// The allowed choices appear only in the summary. The setter accepts any string, so values
        /// outside that list are stored unchanged.
        /// </summary>
        private String _BackupMethod;
        /// <summary>
        /// 备份方式(人工/自动)
        /// </summary>
        [ColumnAttribute(SortID = 8, ColumnName = "BackupMethod", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String BackupMethod
        {
            get
            {
                return this._BackupMethod;
            }
            set
            {
                ReportPropertyChanging("BackupMethod", value);
                this._BackupMethod =  value;
                ReportPropertyChanged("BackupMethod");
            }
        }
                
        /// <summary>
        /// Like BackupMethod, the listed modes are not enforced here, and any text passes through
        /// the setter.
        /// </summary>
        private String _BackupMode;
        /// <summary>
        /// 备份模式(全备份/增量备份/差量备份)
        /// </summary>
        [ColumnAttribute(SortID = 9, ColumnName = "BackupMode", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String BackupMode
        {
            get
            {
                return this._BackupMode;
            }
            set
            {
                ReportPropertyChanging("BackupMode", value);
                this._BackupMode =  value;
                ReportPropertyChanged("BackupMode");
            }
        }
                
        /// <summary>
        /// The cycle is stored as a word rather than a number of days. Comparing or scheduling by
        /// it means mapping the text first.
        /// </summary>
        private String _BackupCycle;
        /// <summary>
        /// 备份周期(月/周/日)
        /// </summary>
        [ColumnAttribute(SortID = 10, ColumnName = "BackupCycle", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String BackupCycle
        {
            get
            {
                return this._BackupCycle;
            }
            set
            {
                ReportPropertyChanging("BackupCycle", value);
                this._BackupCycle =  value;
                ReportPropertyChanged("BackupCycle");
            }
        }
                
        /// <summary>
        /// Like IsHotBackup, this yes/no style column is declared as DbType.String rather than a
        /// Boolean type.
        /// </summary>
        private String _OffsiteSave;
        /// <summary>
        /// 异地保存
        /// </summary>
        [ColumnAttribute(SortID = 11, ColumnName = "OffsiteSave", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String OffsiteSave
        {
            get
            {
                return this._OffsiteSave;
            }
            set
            {
                ReportPropertyChanging("OffsiteSave", value);
                this._OffsiteSave =  value;
                ReportPropertyChanged("OffsiteSave");
            }
        }
                
        private String _ImportanceC;
        /// <summary>
        /// 重要性汇总_机密性C
        /// </summary>
        [ColumnAttribute(SortID = 12, ColumnName = "ImportanceC", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String ImportanceC
        {
            get
            {
                return this._ImportanceC;
            }
            set
            {
                ReportPropertyChanging("ImportanceC", value);
                this._ImportanceC =  value;
                ReportPropertyChanged("ImportanceC");
            }
        }
                
        private String _ImportanceI;
        /// <summary>
        /// 重要性汇总_完整性I
        /// </summary>
        [ColumnAttribute(SortID = 13, ColumnName = "ImportanceI", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String ImportanceI
        {
            get
            {
                return this._ImportanceI;
            }
            set
            {
                ReportPropertyChanging("ImportanceI", value);
                this._ImportanceI =  value;
                ReportPropertyChanged("ImportanceI");
            }
        }
                
        private String _ImportanceA;
        /// <summary>
        /// 重要性汇总_可用性A
        /// </summary>
        [ColumnAttribute(SortID = 14, ColumnName = "ImportanceA", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String ImportanceA
        {
            get
            {
                return this._ImportanceA;
            }
            set
            {
                ReportPropertyChanging("ImportanceA", value);
                this._ImportanceA =  value;
                ReportPropertyChanged("ImportanceA");
            }
        }
                
        /// <summary>
        /// This Remark is declared non-nullable, unlike ProjRole.Remark, which is the only column
        /// in this file marked IsNullable = true.
        /// </summary>
        private String _Remark;
        /// <summary>
        /// 备注
        /// </summary>
        [ColumnAttribute(SortID = 15, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                ReportPropertyChanging("Remark", value);
                this._Remark =  value;
                ReportPropertyChanged("Remark");
            }
        }
                
        /// <summary>
        /// Flag and Status here mirror those in the device table: one byte each, with values this
        /// class does not interpret.
        /// </summary>
        private Byte _Flag;
        [ColumnAttribute(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                ReportPropertyChanging("Flag", value);
                this._Flag =  value;
                ReportPropertyChanged("Flag");
            }
        }
                
        private Byte _Status;
        [ColumnAttribute(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                ReportPropertyChanging("Status", value);
                this._Status =  value;
                ReportPropertyChanged("Status");
            }
        }


    }

    /// <summary>
    /// Maps the role table. Unlike the two status tables it has no sub-project link and no
    /// summaries. It adds a Code, a byte Type and audit columns recording who created and last
    /// modified each row, and when.
    /// </summary>
    [TableAttribute(TableName = "Proj_Role")]
    public class ProjRole : EntityObject<ProjRole>
    {
        /// <summary>
        /// The identity column follows the same pattern as in the other two tables. ID is generated
        /// by the database, while Key below is the primary key.
        /// </summary>
        private Int32 _ID;
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                ReportPropertyChanging("ID", value);
                this._ID = value;
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Key is the primary key here as well. Its default of 0 applies until it is set.
        /// </summary>
        private Int32 _Key;
        [ColumnAttribute(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public Int32 Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                ReportPropertyChanging("Key", value);
                this._Key = value;
                ReportPropertyChanged("Key");
            }
        }

        /// <summary>
        /// DbType.AnsiString binds a non-Unicode parameter, so the text goes through the database's
        /// single-byte code page. Name, which uses DbType.String, is bound as Unicode instead.
        /// </summary>
        private String _Code;
        [ColumnAttribute(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public String Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                ReportPropertyChanging("Code", value);
                this._Code = value;
                ReportPropertyChanged("Code");
            }
        }

        /// <summary>
        /// This is a Unicode display name, kept apart from Code, which is typed as AnsiString.
        /// </summary>
        private String _Name;
        [ColumnAttribute(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                ReportPropertyChanging("Name", value);
                this._Name = value;
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Here the role type is a number from 0 to 255 rather than text. This class does not
        /// define what each number means.
        /// </summary>
        private Byte _Type;
        [ColumnAttribute(SortID = 5, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                ReportPropertyChanging("Type", value);
                this._Type = value;
                ReportPropertyChanged("Type");
            }
        }

        private Byte _Flag;
        [ColumnAttribute(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                ReportPropertyChanging("Flag", value);
                this._Flag = value;
                ReportPropertyChanged("Flag");
            }
        }

        private Byte _Status;
        [ColumnAttribute(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public Byte Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                ReportPropertyChanging("Status", value);
                this._Status = value;
                ReportPropertyChanged("Status");
            }
        }

        /// <summary>
        /// A non-nullable DateTime cannot be null, so an entity that is never given a value holds
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime _CreateDate;
        [ColumnAttribute(SortID = 8, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            // The setter stores whatever it receives. Nothing here fills in the current time, so
            // the caller supplies CreateDate and ModifyDate.
            set
            {
                ReportPropertyChanging("CreateDate", value);
                this._CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }

        /// <summary>
        /// The creator is recorded as an Int32 number, not a name. An unset value reads as 0.
        /// </summary>
        private Int32 _CreateUser;
        [ColumnAttribute(SortID = 9, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 CreateUser
        {
            get
            {
                return this._CreateUser;
            }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                this._CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }

        /// <summary>
        /// This has the same DateTime default as CreateDate when unset. Writing it raises change
        /// reports only for ModifyDate, not for ModifyUser.
        /// </summary>
        private DateTime _ModifyDate;
        [ColumnAttribute(SortID = 10, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get
            {
                return this._ModifyDate;
            }
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                this._ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }

        /// <summary>
        /// ModifyUser is independent of ModifyDate. Each has its own setter and reports, so
        /// updating one leaves the other unchanged.
        /// </summary>
        private Int32 _ModifyUser;
        [ColumnAttribute(SortID = 11, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public Int32 ModifyUser
        {
            get
            {
                return this._ModifyUser;
            }
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                this._ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }

        /// <summary>
        /// IsNullable = true here, so unlike the other columns in this file this one is declared to
        /// accept a missing value. The setter passes null through like any other string.
        /// </summary>
        private String _Remark;
        [ColumnAttribute(SortID = 12, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public String Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                ReportPropertyChanging("Remark", value);
                this._Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
    }
}
