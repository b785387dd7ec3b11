/*
 * Maps one row of the Com_News table to an object, with a Table attribute on the class and a
 * Column attribute on each of its 21 properties giving the column name, SortID, DbType and the
 * identity, key and nullability flags. Every setter takes the same three steps: it reports the
 * coming change with the property name and new value, stores the value in its backing field, then
 * reports that the change happened. Getters just return the field. The two report calls come from
 * the EntityObject<ComNews> base class, which takes the class itself as its type argument.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.Entities
{
	/// <summary>
	/// This object represents the properties and methods of a table.
	/// </summary>
	[SOLVOTRA.ORM.Annotations.Table(TableName="Com_News")]
	public  class ComNews : EntityObject<ComNews>
	{
	
		/// <summary>
		/// Sets nothing, so a new instance starts with CLR defaults rather than any database
		/// default: ints and bytes 0, bools false, strings null and dates DateTime.MinValue. That
		/// includes columns marked not nullable, such as Title and Body.
		/// </summary>
		public ComNews()
		{
		}
        #region Public Properties
        	

		
		
		private int _ID;
		/// <summary>
		/// ID is flagged as the identity column but not as the primary key; Key below carries
		/// IsPrimaryKey, so the two roles sit on different columns in this table.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 1, ColumnName="ID", IsIdentity=true, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// ReportPropertyChanging runs before the field is written, so during that call the
				// getter still returns the old value while the argument holds the new one. There
				// is no equality check, so assigning the current value still makes both calls.
				this.ReportPropertyChanging("ID", value);
				_ID = value;
				// ReportPropertyChanged runs only after the assignment, so by then the getter
				// returns the new value. The name string equals the ColumnName in the attribute,
				// and renaming one without the other leaves them out of step.
				this.ReportPropertyChanged("ID");
			}
		}
		
		
		private int _Key;
		/// <summary>
		/// The primary key flag sits here rather than on the identity column ID.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 2, ColumnName="Key", IsIdentity=false, IsPrimaryKey=true, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int Key
		{
			get
			{
				return _Key;
			}
			set
			{
				this.ReportPropertyChanging("Key", value);
				_Key = value;
				this.ReportPropertyChanged("Key");
			}
		}
		
		
		private int _TypeKey;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 3, ColumnName="TypeKey", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int TypeKey
		{
			get
			{
				return _TypeKey;
			}
			set
			{
				this.ReportPropertyChanging("TypeKey", value);
				_TypeKey = value;
				this.ReportPropertyChanged("TypeKey");
			}
		}
		
		
		private string _Title;
		/// <summary>
		/// DbType.String is the Unicode string type, so Title is declared as Unicode text;
		/// IsNullable is false even though the field starts as null.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 4, ColumnName="Title", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.String)]
		public string Title
		{
			get
			{
				return _Title;
			}
			set
			{
				this.ReportPropertyChanging("Title", value);
				_Title = value;
				this.ReportPropertyChanged("Title");
			}
		}
		
		
		private string _Body;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 5, ColumnName="Body", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.String)]
		public string Body
		{
			get
			{
				return _Body;
			}
			set
			{
				this.ReportPropertyChanging("Body", value);
				_Body = value;
				this.ReportPropertyChanged("Body");
			}
		}
		
		
		private int _Sort;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 6, ColumnName="Sort", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int Sort
		{
			get
			{
				return _Sort;
			}
			set
			{
				this.ReportPropertyChanging("Sort", value);
				_Sort = value;
				this.ReportPropertyChanged("Sort");
			}
		}
		
		
		private bool _IsTopMost;
		/// <summary>
		/// Boolean columns such as IsTopMost and IsVerified read false in a new instance.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 7, ColumnName="IsTopMost", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Boolean)]
		public bool IsTopMost
		{
			get
			{
				return _IsTopMost;
			}
			set
			{
				this.ReportPropertyChanging("IsTopMost", value);
				_IsTopMost = value;
				this.ReportPropertyChanged("IsTopMost");
			}
		}
		
		
		private DateTime _TopMostDate;
		/// <summary>
		/// The column is marked nullable, but DateTime is a value type, so the property can't hold
		/// null and an unset value reads as DateTime.MinValue. The same holds for RefreshDate and
		/// VerifyDate.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 8, ColumnName="TopMostDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.DateTime)]
		public DateTime TopMostDate
		{
			get
			{
				return _TopMostDate;
			}
			set
			{
				this.ReportPropertyChanging("TopMostDate", value);
				_TopMostDate = value;
				this.ReportPropertyChanged("TopMostDate");
			}
		}
		
		
		private DateTime _RefreshDate;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 9, ColumnName="RefreshDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.DateTime)]
		public DateTime RefreshDate
		{
			get
			{
				return _RefreshDate;
			}
			set
			{
				this.ReportPropertyChanging("RefreshDate", value);
				_RefreshDate = value;
				this.ReportPropertyChanged("RefreshDate");
			}
		}
		
		
		private bool _IsVerified;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 10, ColumnName="IsVerified", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Boolean)]
		public bool IsVerified
		{
			get
			{
				return _IsVerified;
			}
			set
			{
				this.ReportPropertyChanging("IsVerified", value);
				_IsVerified = value;
				this.ReportPropertyChanged("IsVerified");
			}
		}
		
		
		private DateTime _VerifyDate;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 11, ColumnName="VerifyDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.DateTime)]
		public DateTime VerifyDate
		{
			get
			{
				return _VerifyDate;
			}
			set
			{
				this.ReportPropertyChanging("VerifyDate", value);
				_VerifyDate = value;
				this.ReportPropertyChanged("VerifyDate");
			}
		}
		
		
		private int _AuthorUser;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 12, ColumnName="AuthorUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int AuthorUser
		{
			get
			{
				return _AuthorUser;
			}
			set
			{
				this.ReportPropertyChanging("AuthorUser", value);
				_AuthorUser = value;
				this.ReportPropertyChanged("AuthorUser");
			}
		}
		
		
		private int _ViewsCount;
		/// <summary>
		/// ViewsCount is likewise marked nullable while its int property cannot be null, so an
		/// unset count reads as 0.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 13, ColumnName="ViewsCount", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.Int32)]
		public int ViewsCount
		{
			get
			{
				return _ViewsCount;
			}
			set
			{
				this.ReportPropertyChanging("ViewsCount", value);
				_ViewsCount = value;
				this.ReportPropertyChanged("ViewsCount");
			}
		}
		
		
		private byte _Type;
		/// <summary>
		/// Type, Flag and Status are DbType.Byte columns held in byte fields, so each value is
		/// limited to 0 through 255.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 14, ColumnName="Type", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
		public byte Type
		{
			get
			{
				return _Type;
			}
			set
			{
				this.ReportPropertyChanging("Type", value);
				_Type = value;
				this.ReportPropertyChanged("Type");
			}
		}
		
		
		private byte _Flag;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 15, ColumnName="Flag", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
		public byte Flag
		{
			get
			{
				return _Flag;
			}
			set
			{
				this.ReportPropertyChanging("Flag", value);
				_Flag = value;
				this.ReportPropertyChanged("Flag");
			}
		}
		
		
		private byte _Status;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 16, ColumnName="Status", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
		public byte Status
		{
			get
			{
				return _Status;
			}
			set
			{
				this.ReportPropertyChanging("Status", value);
				_Status = value;
				this.ReportPropertyChanged("Status");
			}
		}
		
		
		private DateTime _CreateDate;
		/// <summary>
		/// CreateDate, CreateUser, ModifyDate and ModifyUser are plain settable columns, and this
		/// class doesn't fill them in itself.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 17, ColumnName="CreateDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.DateTime)]
		public DateTime CreateDate
		{
			get
			{
				return _CreateDate;
			}
			set
			{
				this.ReportPropertyChanging("CreateDate", value);
				_CreateDate = value;
				this.ReportPropertyChanged("CreateDate");
			}
		}
		
		
		private int _CreateUser;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 18, ColumnName="CreateUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int CreateUser
		{
			get
			{
				return _CreateUser;
			}
			set
			{
				this.ReportPropertyChanging("CreateUser", value);
				_CreateUser = value;
				this.ReportPropertyChanged("CreateUser");
			}
		}
		
		
		private DateTime _ModifyDate;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 19, ColumnName="ModifyDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.DateTime)]
		public DateTime ModifyDate
		{
			get
			{
				return _ModifyDate;
			}
			set
			{
				this.ReportPropertyChanging("ModifyDate", value);
				_ModifyDate = value;
				this.ReportPropertyChanged("ModifyDate");
			}
		}
		
		
		private int _ModifyUser;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 20, ColumnName="ModifyUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int ModifyUser
		{
			get
			{
				return _ModifyUser;
			}
			set
			{
				this.ReportPropertyChanging("ModifyUser", value);
				_ModifyUser = value;
				this.ReportPropertyChanged("ModifyUser");
			}
		}
		
		
		private string _Remark;
		/// <summary>
		/// Remark is the last mapped column, with SortID 21 closing an unbroken run from 1. It is
		/// one of the nullable ones, so a null string here fits its mapping.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 21, ColumnName="Remark", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.String)]
		public string Remark
		{
			get
			{
				return _Remark;
			}
			set
			{
				this.ReportPropertyChanging("Remark", value);
				_Remark = value;
				this.ReportPropertyChanged("Remark");
			}
		}

        #endregion
    }
}
