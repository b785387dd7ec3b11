/*
 * Maps one row of the Org_LegalPerson table through the same ORM attribute scheme. The class
 * attribute names the table, and each ColumnAttribute gives the column name, its SortID order from
 * 1 to 21, its DbType, its nullability and its key role. Unlike the family-member entity, the
 * identity column ID is not flagged as primary key; Key is the column marked IsPrimaryKey. Each
 * setter reports the pending change with the name and new value, writes the backing field, then
 * reports the completed change to the inherited EntityObject<OrgLegalPerson> base. Besides code
 * and names, a row holds a legal representative reference, a validity date range and registration
 * details.
 */
using System;
using System.Data;

using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 法人
    /// </summary>
    [TableAttribute(TableName = "Org_LegalPerson")]
    public class OrgLegalPerson : SOLVOTRA.ORM.Engine.EntityObject<OrgLegalPerson>
    {
        #region Entity Basic

        /// <summary>
        /// Backing fields follow the SortID order of the properties. After the empty constructor
        /// they hold 0 for Key, LegalRepKey and the user numbers, null for strings, and
        /// DateTime.MinValue for dates.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Key is not marked IsIdentity, so its value comes from the caller. Two objects built
        /// without setting it both hold 0.
        /// </summary>
        private int _Key;
        private string _Code;
        private string _Name;
        private string _ShortName;
        private byte _LegalPersonType;
        /// <summary>
        /// LegalRepKey is a plain int even though its column is marked IsNullable = true. An unset
        /// value therefore reads as 0 rather than null in this object.
        /// </summary>
        private int _LegalRepKey;
        private string _Address;
        /// <summary>
        /// ValidityBegin and ValidityEnd are non-nullable DateTime fields on nullable columns. This
        /// class enforces no order between the two dates.
        /// </summary>
        private DateTime _ValidityBegin;
        private DateTime _ValidityEnd;
        /// <summary>
        /// RegisterCode is the only column mapped as DbType.AnsiString, which is a non-Unicode
        /// string type in ADO.NET. Every other text column here uses DbType.String.
        /// </summary>
        private string _RegisterCode;
        private string _IssuedOrgan;
        private string _Summary;
        private byte _Type;
        private byte _Flag;
        private byte _Status;
        private DateTime _CreateDate;
        private int _CreateUser;
        private DateTime _ModifyDate;
        private int _ModifyUser;
        private string _Remark;

        #endregion


        #region Contructor

        /// <summary>
        /// Parameterless and empty, so no setter runs during construction and no change is reported
        /// for the default field values.
        /// </summary>
        public OrgLegalPerson()
        {
        }

        #endregion

        #region Entity Property

        /// <summary>
        /// Identity
        /// </summary>		
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int ID
        {
            // ID carries IsIdentity but IsPrimaryKey = false, which leaves Key as the single key
            // column. Both still go through the same changing and changed calls.
            get { return _ID; }
            set
            {
                // ReportPropertyChanging is called while _ID still holds the old value, with the
                // new value passed as its argument. ReportPropertyChanged runs after the write and
                // receives only the name.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// [PK], 键
        /// </summary>		
        [ColumnAttribute(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int Key
        {
            get { return _Key; }
            set
            {
                // The literal passed to both reports matches the property name and its ColumnName.
                // Renaming Key means keeping all three in step by hand.
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }

        /// <summary>
        /// 编码
        /// </summary>		
        [ColumnAttribute(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string Code
        {
            get { return _Code; }
            set
            {
                ReportPropertyChanging("Code", value);
                _Code = value;
                ReportPropertyChanged("Code");
            }
        }

        /// <summary>
        /// 名称
        /// </summary>		
        [ColumnAttribute(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public string Name
        {
            // Name starts as null after construction even though its column is marked IsNullable =
            // false. Code and ShortName, by contrast, are marked nullable.
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 简称
        /// </summary>		
        [ColumnAttribute(SortID = 5, ColumnName = "ShortName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string ShortName
        {
            get { return _ShortName; }
            set
            {
                ReportPropertyChanging("ShortName", value);
                _ShortName = value;
                ReportPropertyChanged("ShortName");
            }
        }
        /// <summary>
        /// 法人类型
        /// </summary>		
        [ColumnAttribute(SortID = 6, ColumnName = "LegalPersonType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public byte LegalPersonType
        {
            // LegalPersonType is a byte mapped to DbType.Byte, limited to 0 to 255. The shown code
            // attaches no meaning to particular values.
            get { return _LegalPersonType; }
            set
            {
                ReportPropertyChanging("LegalPersonType", value);
                _LegalPersonType = value;
                ReportPropertyChanged("LegalPersonType");
            }
        }

        /// <summary>
        /// 法人代表
        /// </summary>		
        [ColumnAttribute(SortID = 7, ColumnName = "LegalRepKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.Int32)]
        public int LegalRepKey
        {
            get { return _LegalRepKey; }
            set
            {
                // As in every setter, both reports fire even when the assigned value equals the
                // current one.
                ReportPropertyChanging("LegalRepKey", value);
                _LegalRepKey = value;
                ReportPropertyChanged("LegalRepKey");
            }
        }

        /// <summary>
        /// 法人住址
        /// </summary>		
        [ColumnAttribute(SortID = 8, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string Address
        {
            get { return _Address; }
            set
            {
                ReportPropertyChanging("Address", value);
                _Address = value;
                ReportPropertyChanged("Address");
            }
        }

        /// <summary>
        /// 效期开始日
        /// </summary>		
        [ColumnAttribute(SortID = 9, ColumnName = "ValidityBegin", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.DateTime)]
        public DateTime ValidityBegin
        {
            // Reading a date that was never set returns DateTime.MinValue, not a missing value.
            // The same holds for ValidityEnd.
            get { return _ValidityBegin; }
            set
            {
                ReportPropertyChanging("ValidityBegin", value);
                _ValidityBegin = value;
                ReportPropertyChanged("ValidityBegin");
            }
        }

        /// <summary>
        /// 效期终止日
        /// </summary>		
        [ColumnAttribute(SortID = 10, ColumnName = "ValidityEnd", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.DateTime)]
        public DateTime ValidityEnd
        {
            get { return _ValidityEnd; }
            set
            {
                ReportPropertyChanging("ValidityEnd", value);
                _ValidityEnd = value;
                ReportPropertyChanged("ValidityEnd");
            }
        }

        /// <summary>
        /// 注册号码
        /// </summary>		
        [ColumnAttribute(SortID = 11, ColumnName = "RegisterCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.AnsiString)]
        public string RegisterCode
        {
            get { return _RegisterCode; }
            set
            {
                ReportPropertyChanging("RegisterCode", value);
                _RegisterCode = value;
                ReportPropertyChanged("RegisterCode");
            }
        }

        /// <summary>
        /// 颁发机关
        /// </summary>		
        [ColumnAttribute(SortID = 12, ColumnName = "IssuedOrgan", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string IssuedOrgan
        {
            get { return _IssuedOrgan; }
            set
            {
                ReportPropertyChanging("IssuedOrgan", value);
                _IssuedOrgan = value;
                ReportPropertyChanged("IssuedOrgan");
            }
        }

        /// <summary>
        /// 简介
        /// </summary>		
        [ColumnAttribute(SortID = 13, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string Summary
        {
            get { return _Summary; }
            set
            {
                ReportPropertyChanging("Summary", value);
                _Summary = value;
                ReportPropertyChanged("Summary");
            }
        }

        /// <summary>
        /// 类别
        /// </summary> 	
        [ColumnAttribute(SortID = 14, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public byte Type
        {
            // Type, Flag and Status repeat the family-member entity's non-nullable byte
            // definitions, here at SortID 14 to 16.
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        
        /// <summary>
        /// 标记
        /// </summary> 	
        [ColumnAttribute(SortID = 15, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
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

        /// <summary>
        /// 状态
        /// </summary> 	
        [ColumnAttribute(SortID = 16, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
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

        /// <summary>
        /// 创建时间
        /// </summary>		
        [ColumnAttribute(SortID = 17, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.DateTime)]
        public DateTime CreateDate
        {
            // CreateDate, CreateUser, ModifyDate and ModifyUser are all non-nullable and none is
            // filled in by this class. Each holds only what the caller assigns, or its default.
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }

        /// <summary>
        /// 创建者
        /// </summary>		
        [ColumnAttribute(SortID = 18, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int CreateUser
        {
            get { return _CreateUser; }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }

        /// <summary>
        /// 修改时间
        /// </summary>		
        [ColumnAttribute(SortID = 19, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.DateTime)]
        public DateTime ModifyDate
        {
            get { return _ModifyDate; }
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }

        /// <summary>
        /// 修改者
        /// </summary>		
        [ColumnAttribute(SortID = 20, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int ModifyUser
        {
            get { return _ModifyUser; }
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }

        /// <summary>
        /// 备注
        /// </summary>		
        [ColumnAttribute(SortID = 21, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                // Remark closes the mapping at SortID 21. Columns are numbered one each from 1
                // with no gaps, in the same order as the backing fields.
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion

    }
}
