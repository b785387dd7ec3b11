/*
 * Maps one row of the Org_LegalRep table onto an object for the SOLVOTRA ORM. The Table attribute
 * names the table, and each Column attribute ties a property to a column with its sort position,
 * nullability and DbType. Every property is backed by a private field, and every setter wraps the
 * field write in ReportPropertyChanging and ReportPropertyChanged calls inherited from
 * EntityObject<OrgLegalRep>. As a result, the base class hears of each assignment through one
 * uniform path. The class holds no other logic.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
	/// <summary>
	/// TableName has to match the database table. The class passes itself as the generic argument
	/// so the base type works with OrgLegalRep directly.
	/// </summary>
	[Table(TableName = "Org_LegalRep")]
	public class OrgLegalRep : EntityObject<OrgLegalRep>
	{

		#region 基本映射参数

		/// <summary>
		/// Until a setter runs, these fields keep CLR defaults. A new instance therefore holds 0 in
		/// every int and byte, null in every string and DateTime.MinValue in both dates.
		/// </summary>
		private int _ID;
        private int _Key;
        private string _Name;
        private string _Post;
        private string _AuthorizeOrgan;
        private byte _CretifType;
        private string _CretifCode;
        private string _Tel;
        private string _Phone;
        private string _Email;
        private string _Address;
        private byte _Type;
        private byte _Flag;
        private byte _Status;
        private DateTime _CreateDate;
        private int _CreateUser;
        private DateTime _ModifyDate;
        private int _ModifyUser;
        private string _Remark;
        #endregion

        #region 基本映射参数

        #region 有列信息的字段-映射列 ********************************/
        /// <summary>
        /// ID is the identity column but is not marked as primary key; that role belongs to Key
        /// below, so the two must not be swapped in the attributes.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The field still holds the old value while ReportPropertyChanging runs with the
                // new one. Swapping these three steps would hand the base class the wrong before
                // or after state. The notification is raised on every assignment, even when the
                // value is unchanged.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is flagged as the primary key with IsIdentity false, the reverse of ID.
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
        /// Name is the only string column marked non-nullable; every other string property here is
        /// declared nullable.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Name
        {
            get { return _Name; }
            set
            {
                // The literal passed to both notifications equals the property and column name, so
                // renaming the property means updating these strings as well.
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }
        [Column(SortID = 4, ColumnName = "Post", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Post
        {
            get { return _Post; }
            set
            {
                ReportPropertyChanging("Post", value);
                _Post = value;
                ReportPropertyChanged("Post");
            }
        }
        [Column(SortID = 5, ColumnName = "AuthorizeOrgan", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string AuthorizeOrgan
        {
            get { return _AuthorizeOrgan; }
            set
            {
                ReportPropertyChanging("AuthorizeOrgan", value);
                _AuthorizeOrgan = value;
                ReportPropertyChanged("AuthorizeOrgan");
            }
        }
        /// <summary>
        /// CretifType is stored as DbType.Byte, so its codes range from 0 to 255.
        /// </summary>
        [Column(SortID = 6, ColumnName = "CretifType", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)]
        public byte CretifType
        {
            get { return _CretifType; }
            set
            {
                ReportPropertyChanging("CretifType", value);
                _CretifType = value;
                ReportPropertyChanged("CretifType");
            }
        }
        [Column(SortID = 7, ColumnName = "CretifCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string CretifCode
        {
            get { return _CretifCode; }
            set
            {
                ReportPropertyChanging("CretifCode", value);
                _CretifCode = value;
                ReportPropertyChanged("CretifCode");
            }
        }
        /// <summary>
        /// Tel, Phone and Email use DbType.AnsiString, which is the non-Unicode string type, while
        /// the other text columns use DbType.String.
        /// </summary>
        [Column(SortID = 8, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Tel
        {
            get { return _Tel; }
            set
            {
                ReportPropertyChanging("Tel", value);
                _Tel = value;
                ReportPropertyChanged("Tel");
            }
        }
        [Column(SortID = 9, ColumnName = "Phone", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Phone
        {
            get { return _Phone; }
            set
            {
                ReportPropertyChanging("Phone", value);
                _Phone = value;
                ReportPropertyChanged("Phone");
            }
        }
        [Column(SortID = 10, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Email
        {
            get { return _Email; }
            set
            {
                ReportPropertyChanging("Email", value);
                _Email = value;
                ReportPropertyChanged("Email");
            }
        }
        [Column(SortID = 11, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
        /// Type, Flag and Status are non-nullable single-byte columns. A new entity therefore holds
        /// 0 in each of them until a value is assigned.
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
        /// CreateDate is non-nullable. If it is never set, the object still carries
        /// DateTime.MinValue into that column.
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
        /// <summary>
        /// CreateUser and ModifyUser hold int values and are non-nullable, so an unset instance
        /// reports 0 for each.
        /// </summary>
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
        /// <summary>
        /// ModifyDate follows the same rule as CreateDate: it is non-nullable and defaults to
        /// DateTime.MinValue on a fresh instance.
        /// </summary>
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
        /// Remark closes the mapping with SortID 19. The SortID values run 1 through 19 in the same
        /// order as the properties are declared, so a new column should take the next number.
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
        #endregion

		/// <summary>
		/// The constructor is parameterless and sets no fields, leaving every value at its default
		/// until properties are assigned.
		/// </summary>
		public OrgLegalRep() { }
	}
}
