/*
 * Maps one row of the Org_Company table onto an object whose properties each carry a Column
 * attribute giving the column name, position, key and identity flags, nullability and database
 * type. Every setter follows the same three steps: it reports the pending change with the new
 * value, stores it in the backing field, then reports that the change is done. The inherited
 * EntityObject members hear of each assignment in that order. Getters only return their field. No
 * setter checks, trims or converts its value, so the codes and ranges listed in the summaries are
 * not enforced here.
 */
using System;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;
using System.Data;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table name Org_Company is given explicitly and differs from the class name, and the
    /// class passes its own type to the generic EntityObject base.
    /// </summary>
    [Table(TableName="Org_Company")]
    public class OrgCompany : EntityObject<OrgCompany>
    {
        #region 构造函数
        /// <summary>
        /// The constructor assigns nothing, so a new instance holds CLR defaults until its setters
        /// run: 0 for int, byte and decimal members, null for strings, and DateTime.MinValue for
        /// DateTime members.
        /// </summary>
        public OrgCompany()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// ID carries IsIdentity = true but IsPrimaryKey = false, while the primary key flag sits
        /// on Key below, so the identity role and the key role fall on two different columns.
        /// </summary>
        private int _ID;
        /// <summary>
        /// ID
        /// </summary>
        [Column( SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            set
            {
                // This runs before the field is written, so _ID still holds the old value while
                // value carries the new one; moving this call below the assignment would leave
                // both equal.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // This runs after the store, so anything that reads ID while handling this report
                // sees the new value.
                ReportPropertyChanged("ID");
            }
            get { return _ID; }
        }
        /// <summary>
        /// Key is the only member flagged IsPrimaryKey = true, and it is not flagged as identity.
        /// </summary>
        private int _Key;
        /// <summary>
        /// Key
        /// </summary>
        [Column( SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            set
            {
                // The property name is passed as a string literal, so renaming the property means
                // updating this literal and the ColumnName by hand; the compiler does not catch a
                // mismatch.
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
            get { return _Key; }
        }
        /// <summary>
        /// CompCode is typed DbType.String, which is Unicode, while OrgCode below uses
        /// DbType.AnsiString, which is non-Unicode; the choice per column decides which text type
        /// each value is sent as.
        /// </summary>
        private string _CompCode;
        /// <summary>
        /// 企业编码
        /// </summary>
        [Column( SortID = 3, ColumnName = "CompCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string CompCode
        {
            set
            {
                ReportPropertyChanging("CompCode", value);
                _CompCode = value;
                ReportPropertyChanged("CompCode");
            }
            get { return _CompCode; }
        }
        /// <summary>
        /// OrgCode is nullable and AnsiString, and the setter accepts any string, including an
        /// empty one.
        /// </summary>
        private string _OrgCode;
        /// <summary>
        /// 组织机构代码
        /// </summary>
        [Column( SortID = 4, ColumnName = "OrgCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string OrgCode
        {
            set
            {
                ReportPropertyChanging("OrgCode", value);
                _OrgCode = value;
                ReportPropertyChanged("OrgCode");
            }
            get { return _OrgCode; }
        }
        /// <summary>
        /// CompName is one of the string columns marked IsNullable = false, yet its setter accepts
        /// null without complaint, so a null stays stored on the object.
        /// </summary>
        private string _CompName;
        /// <summary>
        /// 企业名称
        /// </summary>
        [Column( SortID = 5, ColumnName = "CompName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string CompName
        {
            set
            {
                ReportPropertyChanging("CompName", value);
                _CompName = value;
                ReportPropertyChanged("CompName");
            }
            get { return _CompName; }
        }
        /// <summary>
        /// ShortName and CompEngName below are both nullable Unicode strings with no length limit
        /// in their attributes.
        /// </summary>
        private string _ShortName;
        /// <summary>
        /// 简称
        /// </summary>
        [Column( SortID = 6, ColumnName = "ShortName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ShortName
        {
            set
            {
                ReportPropertyChanging("ShortName", value);
                _ShortName = value;
                ReportPropertyChanged("ShortName");
            }
            get { return _ShortName; }
        }
        private string _CompEngName;
        /// <summary>
        /// 英文名称
        /// </summary>
        [Column( SortID = 7, ColumnName = "CompEngName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string CompEngName
        {
            set
            {
                ReportPropertyChanging("CompEngName", value);
                _CompEngName = value;
                ReportPropertyChanged("CompEngName");
            }
            get { return _CompEngName; }
        }
        /// <summary>
        /// LegalPersonKey is an int, which cannot hold null, so an instance that never sets it
        /// reads 0 even though the column is marked IsNullable = true.
        /// </summary>
        private int _LegalPersonKey;
        /// <summary>
        /// 法定代表人
        /// </summary>
        [Column( SortID = 8, ColumnName = "LegalPersonKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int LegalPersonKey
        {
            set
            {
                ReportPropertyChanging("LegalPersonKey", value);
                _LegalPersonKey = value;
                ReportPropertyChanged("LegalPersonKey");
            }
            get { return _LegalPersonKey; }
        }
        /// <summary>
        /// RegAddr pairs with RegAddrZipCode below, just as Address pairs with ZipCode; each pair
        /// is set independently and nothing keeps them consistent.
        /// </summary>
        private string _RegAddr;
        /// <summary>
        /// 注册地址
        /// </summary>
        [Column( SortID = 9, ColumnName = "RegAddr", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string RegAddr
        {
            set
            {
                ReportPropertyChanging("RegAddr", value);
                _RegAddr = value;
                ReportPropertyChanged("RegAddr");
            }
            get { return _RegAddr; }
        }
        /// <summary>
        /// Postal codes here and in ZipCode use AnsiString, while the matching address columns use
        /// the Unicode String type.
        /// </summary>
        private string _RegAddrZipCode;
        /// <summary>
        /// 注册地址邮编
        /// </summary>
        [Column( SortID = 10, ColumnName = "RegAddrZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string RegAddrZipCode
        {
            set
            {
                ReportPropertyChanging("RegAddrZipCode", value);
                _RegAddrZipCode = value;
                ReportPropertyChanged("RegAddrZipCode");
            }
            get { return _RegAddrZipCode; }
        }
        /// <summary>
        /// Address and RegAddr are separate columns, and setting one never copies into the other.
        /// </summary>
        private string _Address;
        /// <summary>
        /// 通讯地址
        /// </summary>
        [Column( SortID = 11, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Address
        {
            set
            {
                ReportPropertyChanging("Address", value);
                _Address = value;
                ReportPropertyChanged("Address");
            }
            get { return _Address; }
        }
        private string _ZipCode;
        /// <summary>
        /// 通讯地址邮编
        /// </summary>
        [Column( SortID = 12, ColumnName = "ZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string ZipCode
        {
            set
            {
                ReportPropertyChanging("ZipCode", value);
                _ZipCode = value;
                ReportPropertyChanged("ZipCode");
            }
            get { return _ZipCode; }
        }
        /// <summary>
        /// Email and Tel are AnsiString columns whose setters store the text as given, with no
        /// format check.
        /// </summary>
        private string _Email;
        /// <summary>
        /// Email
        /// </summary>
        [Column( SortID = 13, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Email
        {
            set
            {
                ReportPropertyChanging("Email", value);
                _Email = value;
                ReportPropertyChanged("Email");
            }
            get { return _Email; }
        }
        private string _Tel;
        /// <summary>
        /// 企业电话
        /// </summary>
        [Column( SortID = 14, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Tel
        {
            set
            {
                ReportPropertyChanging("Tel", value);
                _Tel = value;
                ReportPropertyChanged("Tel");
            }
            get { return _Tel; }
        }
        /// <summary>
        /// BusiCretifCode is a Unicode string, unlike the AnsiString contact fields above.
        /// </summary>
        private string _BusiCretifCode;
        /// <summary>
        /// 营业执照号
        /// </summary>
        [Column( SortID = 15, ColumnName = "BusiCretifCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string BusiCretifCode
        {
            set
            {
                ReportPropertyChanging("BusiCretifCode", value);
                _BusiCretifCode = value;
                ReportPropertyChanged("BusiCretifCode");
            }
            get { return _BusiCretifCode; }
        }
        /// <summary>
        /// BusiCretifValidity is a DateTime value, so it cannot be null; an unset instance reads
        /// DateTime.MinValue even though the column is marked nullable.
        /// </summary>
        private DateTime _BusiCretifValidity;
        /// <summary>
        /// 营业执照有效期
        /// </summary>
        [Column( SortID = 16, ColumnName = "BusiCretifValidity", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime BusiCretifValidity
        {
            set
            {
                ReportPropertyChanging("BusiCretifValidity", value);
                _BusiCretifValidity = value;
                ReportPropertyChanged("BusiCretifValidity");
            }
            get { return _BusiCretifValidity; }
        }
        /// <summary>
        /// TaxCode is a nullable Unicode string stored as given.
        /// </summary>
        private string _TaxCode;
        /// <summary>
        /// 税务登记证号
        /// </summary>
        [Column( SortID = 17, ColumnName = "TaxCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string TaxCode
        {
            set
            {
                ReportPropertyChanging("TaxCode", value);
                _TaxCode = value;
                ReportPropertyChanged("TaxCode");
            }
            get { return _TaxCode; }
        }
        /// <summary>
        /// EconomicType is a byte, so the setter accepts any value from 0 to 255; a code such as 99
        /// from the summary is stored the same as any other, and the default 0 is not one of the
        /// listed codes.
        /// </summary>
        private byte _EconomicType;
        /// <summary>
        /// 经济类型(1国有企业,2集体所有制企业,3股份制企业,4合资经营企业,5私营企业,6外商投资企业,7个体企业,99其他)
        /// </summary>
        [Column( SortID = 18, ColumnName = "EconomicType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte EconomicType
        {
            set
            {
                ReportPropertyChanging("EconomicType", value);
                _EconomicType = value;
                ReportPropertyChanged("EconomicType");
            }
            get { return _EconomicType; }
        }
        /// <summary>
        /// EmpCounts and TechEmpCounts are plain ints; nothing here keeps them non-negative or
        /// keeps TechEmpCounts at or below EmpCounts.
        /// </summary>
        private int _EmpCounts;
        /// <summary>
        /// 企业职工人数
        /// </summary>
        [Column( SortID = 19, ColumnName = "EmpCounts", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int EmpCounts
        {
            set
            {
                ReportPropertyChanging("EmpCounts", value);
                _EmpCounts = value;
                ReportPropertyChanged("EmpCounts");
            }
            get { return _EmpCounts; }
        }
        /// <summary>
        /// Like EmpCounts, TechEmpCounts reads 0 when unset even though its column is nullable.
        /// </summary>
        private int _TechEmpCounts;
        /// <summary>
        /// 科技人员数
        /// </summary>
        [Column( SortID = 20, ColumnName = "TechEmpCounts", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int TechEmpCounts
        {
            set
            {
                ReportPropertyChanging("TechEmpCounts", value);
                _TechEmpCounts = value;
                ReportPropertyChanged("TechEmpCounts");
            }
            get { return _TechEmpCounts; }
        }
        /// <summary>
        /// The three decimal columns carry no precision or scale in their attributes, so any
        /// rounding depends on what receives them.
        /// </summary>
        private decimal _AssetsTotal;
        /// <summary>
        /// 资产总额
        /// </summary>
        [Column( SortID = 21, ColumnName = "AssetsTotal", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Decimal)]
        public decimal AssetsTotal
        {
            set
            {
                ReportPropertyChanging("AssetsTotal", value);
                _AssetsTotal = value;
                ReportPropertyChanged("AssetsTotal");
            }
            get { return _AssetsTotal; }
        }
        /// <summary>
        /// FixedAssetsTotal is not checked against AssetsTotal; for example, 500 fixed against 300
        /// total is stored as given.
        /// </summary>
        private decimal _FixedAssetsTotal;
        /// <summary>
        /// 固定资产总额
        /// </summary>
        [Column( SortID = 22, ColumnName = "FixedAssetsTotal", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Decimal)]
        public decimal FixedAssetsTotal
        {
            set
            {
                ReportPropertyChanging("FixedAssetsTotal", value);
                _FixedAssetsTotal = value;
                ReportPropertyChanged("FixedAssetsTotal");
            }
            get { return _FixedAssetsTotal; }
        }
        /// <summary>
        /// DebtAssetRatio is stored as assigned rather than derived from the asset fields, so it
        /// changes only when this setter is called.
        /// </summary>
        private decimal _DebtAssetRatio;
        /// <summary>
        /// 资产负债率
        /// </summary>
        [Column( SortID = 23, ColumnName = "DebtAssetRatio", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Decimal)]
        public decimal DebtAssetRatio
        {
            set
            {
                ReportPropertyChanging("DebtAssetRatio", value);
                _DebtAssetRatio = value;
                ReportPropertyChanged("DebtAssetRatio");
            }
            get { return _DebtAssetRatio; }
        }
        /// <summary>
        /// Summary is a nullable Unicode string, set and read like the other free-text fields.
        /// </summary>
        private string _Summary;
        /// <summary>
        /// 企业情况简介
        /// </summary>
        [Column( SortID = 24, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Summary
        {
            set
            {
                ReportPropertyChanging("Summary", value);
                _Summary = value;
                ReportPropertyChanged("Summary");
            }
            get { return _Summary; }
        }
        /// <summary>
        /// Type is a byte whose setter stores any value; the default 0 falls outside the four codes
        /// in its summary.
        /// </summary>
        private byte _Type;
        /// <summary>
        /// 企业类型：域外1 省内2 市内3 区内4
        /// </summary>
        [Column( SortID = 25, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
            get { return _Type; }
        }
        /// <summary>
        /// Flag is a non-nullable byte with no listed meanings, and it is stored unchanged.
        /// </summary>
        private byte _Flag;
        /// <summary>
        /// 企业Flag标志
        /// </summary>
        [Column( SortID = 26, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
            get { return _Flag; }
        }
        /// <summary>
        /// The listed Status values 1, 2, 4 and 8 are each a single bit, and the default 0 matches
        /// none of them; the setter accepts any byte.
        /// </summary>
        private byte _Status;
        /// <summary>
        /// 1激活,2不活动,4终止,8锁定
        /// </summary>
        [Column( SortID = 27, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
            get { return _Status; }
        }
        /// <summary>
        /// CreateDate is not filled in automatically by this class, so a new instance reads
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _CreateDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        [Column( SortID = 28, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
            get { return _CreateDate; }
        }
        /// <summary>
        /// CreateUser is an int that reads 0 until it is set, and this class never changes it.
        /// </summary>
        private int _CreateUser;
        /// <summary>
        /// 创建人
        /// </summary>
        [Column( SortID = 29, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
            get { return _CreateUser; }
        }
        /// <summary>
        /// ModifyDate and ModifyUser are not touched by the other setters, so changing CompName,
        /// for example, leaves them as they were.
        /// </summary>
        private DateTime _ModifyDate;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        [Column( SortID = 30, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
            get { return _ModifyDate; }
        }
        /// <summary>
        /// ModifyUser, like CreateUser, is a non-nullable int stored exactly as assigned.
        /// </summary>
        private int _ModifyUser;
        /// <summary>
        /// 最后修改人
        /// </summary>
        [Column( SortID = 31, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ModifyUser
        {
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
            get { return _ModifyUser; }
        }
        /// <summary>
        /// Remark is the last column, and the SortID values run 1 to 32 in the same order as the
        /// properties are declared.
        /// </summary>
        private string _Remark;
        /// <summary>
        /// 备注
        /// </summary>
        [Column( SortID = 32, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
            get { return _Remark; }
        }
        #endregion

    }

}
