/*
 * Maps one row of the Com_Placard table onto a change-tracked object whose properties carry a
 * title and body, ordering and pin settings, verification state, an author, a view count and audit
 * columns. The Table and Column attributes describe the whole mapping: column name, position,
 * database type, nullability and which column is the identity and which the primary key. Each
 * setter calls ReportPropertyChanging with the new value while the field still holds the old one,
 * assigns it, then calls ReportPropertyChanged with the name. Nothing else happens in the class;
 * it only stores values and notifies the EntityObject base.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table name comes from this string, independent of the class name.
    /// </summary>
    [Table(TableName = "Com_Placard")]
    public class ComPlacard : EntityObject<ComPlacard>
    {
		/// <summary>
		/// The constructor only calls the base constructor; the base is generic over ComPlacard
		/// itself.
		/// </summary>
		public ComPlacard() : base()
		{
		}

		#region Private Fields

		/// <summary>
		/// Every backing field is written only through its setter; value types start at their
		/// defaults (0, false, DateTime.MinValue) and strings at null.
		/// </summary>
		private int _ID;
		private int _Key;
		private int _TypeKey;
		private string _Title;
		private string _Body;
		private int _Sort;
		private bool _IsTopMost;
		private DateTime _TopMostDate;
		private DateTime _RefreshDate;
		private bool _IsVerified;
		private DateTime _VerifyDate;
		private int _AuthorUser;
		private int _ViewsCount;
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
        /// ID is the identity column but not the primary key; Key below carries IsPrimaryKey, the
        /// same split as in BusiInfoSystemEvaluateRecord.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Called before the field changes, so the base sees the incoming value while _ID
                // still has the previous one.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the only primary-key property in this class and is not an identity column.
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
        /// TypeKey is a required Int32 column and reads 0 if never set.
        /// </summary>
        [Column(SortID = 3, ColumnName = "TypeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TypeKey
        {
            get { return _TypeKey; }
            set
            {
                ReportPropertyChanging("TypeKey", value);
                _TypeKey = value;
                ReportPropertyChanged("TypeKey");
            }
        }
        /// <summary>
        /// Title and Body are both mapped as required Unicode columns, but the setters do no
        /// checking, so any string, including null, is passed to the field as given.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Title", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Title
        {
            get { return _Title; }
            set
            {
                ReportPropertyChanging("Title", value);
                _Title = value;
                ReportPropertyChanged("Title");
            }
        }
        [Column(SortID = 5, ColumnName = "Body", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Body
        {
            get { return _Body; }
            set
            {
                ReportPropertyChanging("Body", value);
                _Body = value;
                ReportPropertyChanged("Body");
            }
        }
        /// <summary>
        /// Sort is a required Int32; the mapping sets no range, so any int value is stored as
        /// given.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Sort
        {
            get { return _Sort; }
            set
            {
                ReportPropertyChanging("Sort", value);
                _Sort = value;
                ReportPropertyChanged("Sort");
            }
        }
        /// <summary>
        /// IsTopMost is a required boolean column and defaults to false on a new instance.
        /// </summary>
        [Column(SortID = 7, ColumnName = "IsTopMost", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsTopMost
        {
            get { return _IsTopMost; }
            set
            {
                ReportPropertyChanging("IsTopMost", value);
                _IsTopMost = value;
                ReportPropertyChanged("IsTopMost");
            }
        }
        /// <summary>
        /// TopMostDate is marked nullable in the mapping, while the property is a non-nullable
        /// DateTime, so on the object it always holds a date, DateTime.MinValue until assigned.
        /// </summary>
        [Column(SortID = 8, ColumnName = "TopMostDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime TopMostDate
        {
            get { return _TopMostDate; }
            set
            {
                ReportPropertyChanging("TopMostDate", value);
                _TopMostDate = value;
                ReportPropertyChanged("TopMostDate");
            }
        }
        /// <summary>
        /// RefreshDate has the same mapping as TopMostDate: a nullable column behind a DateTime
        /// property that reads DateTime.MinValue when unset.
        /// </summary>
        [Column(SortID = 9, ColumnName = "RefreshDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime RefreshDate
        {
            get { return _RefreshDate; }
            set
            {
                ReportPropertyChanging("RefreshDate", value);
                _RefreshDate = value;
                ReportPropertyChanged("RefreshDate");
            }
        }
        /// <summary>
        /// IsVerified is required and defaults to false; VerifyDate below is a separate nullable
        /// column, and no code here keeps the two in step.
        /// </summary>
        [Column(SortID = 10, ColumnName = "IsVerified", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsVerified
        {
            get { return _IsVerified; }
            set
            {
                ReportPropertyChanging("IsVerified", value);
                _IsVerified = value;
                ReportPropertyChanged("IsVerified");
            }
        }
        [Column(SortID = 11, ColumnName = "VerifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime VerifyDate
        {
            get { return _VerifyDate; }
            set
            {
                ReportPropertyChanging("VerifyDate", value);
                _VerifyDate = value;
                ReportPropertyChanged("VerifyDate");
            }
        }
        /// <summary>
        /// AuthorUser is a required Int32 column holding a user number.
        /// </summary>
        [Column(SortID = 12, ColumnName = "AuthorUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int AuthorUser
        {
            get { return _AuthorUser; }
            set
            {
                ReportPropertyChanging("AuthorUser", value);
                _AuthorUser = value;
                ReportPropertyChanged("AuthorUser");
            }
        }
        /// <summary>
        /// ViewsCount is marked nullable but the property is an int, so the object reads 0 until a
        /// value is assigned; nothing here increments it.
        /// </summary>
        [Column(SortID = 13, ColumnName = "ViewsCount", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int ViewsCount
        {
            get { return _ViewsCount; }
            set
            {
                ReportPropertyChanging("ViewsCount", value);
                _ViewsCount = value;
                ReportPropertyChanged("ViewsCount");
            }
        }
        /// <summary>
        /// Type, Flag and Status are required byte columns, so each is limited to 0 to 255.
        /// </summary>
        [Column(SortID = 14, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 15, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 16, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// CreateDate, CreateUser, ModifyDate and ModifyUser are required audit columns that no
        /// setter here fills in automatically.
        /// </summary>
        [Column(SortID = 17, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 18, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 19, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 20, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// SortID values run from 1 to 21 in declaration order; Remark, the last one, is a nullable
        /// Unicode text column.
        /// </summary>
        [Column(SortID = 21, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
