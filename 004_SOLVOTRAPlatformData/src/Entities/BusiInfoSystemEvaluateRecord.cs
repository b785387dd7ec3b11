/*
 * Maps one row of the Busi_InfoSystemEvaluateRecord table onto a change-tracked object. The Table
 * attribute names the table, and each Column attribute binds one property to a column with its
 * position, database type, nullability and key role. Every property setter reports the incoming
 * value to the EntityObject base before the backing field changes, then reports the property name
 * again once the field holds the new value. The class has no behaviour beyond storing values and
 * sending those two notifications; the whole mapping lives in the attributes.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table is named by a string here, so renaming the class does not change which table its
    /// rows map to.
    /// </summary>
    [Table(TableName = "Busi_InfoSystemEvaluateRecord")]
    public class BusiInfoSystemEvaluateRecord : EntityObject<BusiInfoSystemEvaluateRecord>
    {
		/// <summary>
		/// The base type is generic over this same class, so its members can work with
		/// BusiInfoSystemEvaluateRecord directly; the constructor adds nothing beyond the base
		/// call.
		/// </summary>
		public BusiInfoSystemEvaluateRecord() : base()
		{
		}

		#region Private Fields

		/// <summary>
		/// Each backing field is assigned only inside its property setter, so every change in this
		/// class passes through the two notification calls. Until assigned, ints read 0, bytes 0,
		/// DateTime fields DateTime.MinValue and strings null.
		/// </summary>
		private int _ID;
		private int _Key;
		private string _Code;
		private DateTime _EvaluateDate;
		private byte _EvaluateType;
		private byte _EvaluateLevel;
		private string _EvaluateContent;
		private string _Filing;
		private string _RectifContent;
		private string _Organization;
		private int _InfoSystemKey;
		private byte _Type;
		private byte _Flag;
		private byte _Status;
		private DateTime _CreateDate;
		private int _CreateUser;
		private DateTime _ModifyDate;
		private int _ModifyUser;
		private string _Remark;


		#endregion
		
		#region Public Properties

        /// <summary>
        /// ID is flagged as an identity column but not as the primary key; the primary-key flag
        /// sits on Key below, so code that matches rows by key should use Key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Runs before the assignment, while _ID still holds the previous value, and
                // receives the incoming value with the property name, so both old and new values
                // are reachable at this point.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // Runs after the assignment, so the getter already returns the new value by the
                // time this call is made.
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the only property in this class with IsPrimaryKey set, and it is not marked as an
        /// identity column, so nothing in this mapping marks its value as generated.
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
        /// Code is mapped as DbType.AnsiString, the non-Unicode string type, unlike the other text
        /// columns here, which use DbType.String.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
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
        /// EvaluateDate is required in the mapping and the property is a non-nullable DateTime, so
        /// an instance that never sets it carries DateTime.MinValue.
        /// </summary>
        [Column(SortID = 4, ColumnName = "EvaluateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime EvaluateDate
        {
            get { return _EvaluateDate; }
            set
            {
                ReportPropertyChanging("EvaluateDate", value);
                _EvaluateDate = value;
                ReportPropertyChanged("EvaluateDate");
            }
        }
        /// <summary>
        /// EvaluateType and EvaluateLevel are single bytes, so each can only hold 0 to 255; this
        /// class gives no meaning to the individual values.
        /// </summary>
        [Column(SortID = 5, ColumnName = "EvaluateType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte EvaluateType
        {
            get { return _EvaluateType; }
            set
            {
                ReportPropertyChanging("EvaluateType", value);
                _EvaluateType = value;
                ReportPropertyChanged("EvaluateType");
            }
        }
        [Column(SortID = 6, ColumnName = "EvaluateLevel", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte EvaluateLevel
        {
            get { return _EvaluateLevel; }
            set
            {
                ReportPropertyChanging("EvaluateLevel", value);
                _EvaluateLevel = value;
                ReportPropertyChanged("EvaluateLevel");
            }
        }
        /// <summary>
        /// EvaluateContent, Filing, RectifContent and Organization are all nullable Unicode text
        /// columns, so a null string property is allowed by the mapping.
        /// </summary>
        [Column(SortID = 7, ColumnName = "EvaluateContent", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string EvaluateContent
        {
            get { return _EvaluateContent; }
            set
            {
                ReportPropertyChanging("EvaluateContent", value);
                _EvaluateContent = value;
                ReportPropertyChanged("EvaluateContent");
            }
        }
        [Column(SortID = 8, ColumnName = "Filing", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Filing
        {
            get { return _Filing; }
            set
            {
                ReportPropertyChanging("Filing", value);
                _Filing = value;
                ReportPropertyChanged("Filing");
            }
        }
        [Column(SortID = 9, ColumnName = "RectifContent", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string RectifContent
        {
            get { return _RectifContent; }
            set
            {
                ReportPropertyChanging("RectifContent", value);
                _RectifContent = value;
                ReportPropertyChanged("RectifContent");
            }
        }
        [Column(SortID = 10, ColumnName = "Organization", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Organization
        {
            get { return _Organization; }
            set
            {
                ReportPropertyChanging("Organization", value);
                _Organization = value;
                ReportPropertyChanged("Organization");
            }
        }
        /// <summary>
        /// InfoSystemKey is a required Int32 column; as an int property it reads 0 if never
        /// assigned.
        /// </summary>
        [Column(SortID = 11, ColumnName = "InfoSystemKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int InfoSystemKey
        {
            get { return _InfoSystemKey; }
            set
            {
                ReportPropertyChanging("InfoSystemKey", value);
                _InfoSystemKey = value;
                ReportPropertyChanged("InfoSystemKey");
            }
        }
        /// <summary>
        /// Type, Flag and Status are required byte columns, each limited to 0 to 255, and the
        /// setters pass any byte through unchecked.
        /// </summary>
        [Column(SortID = 12, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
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
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// The four audit properties, CreateDate, CreateUser, ModifyDate and ModifyUser, are plain
        /// stored values; no setter here fills them in, so the caller must supply them before
        /// saving.
        /// </summary>
        [Column(SortID = 15, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }
        [Column(SortID = 16, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 17, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 18, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// SortID values run from 1 to 19 in the order the properties are declared, ending with
        /// Remark, a nullable Unicode text column.
        /// </summary>
        [Column(SortID = 19, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }

		#endregion
		
    }
}
