/*
 * Maps one row of the Busi_BusinessFollow table to an object through the ORM's Table and Column
 * attributes, with one private field and one property per column. Every property setter takes the
 * same three steps: it calls ReportPropertyChanging with the column name and the incoming value
 * while the field still holds the old value, then stores the value, then calls
 * ReportPropertyChanged with the name. Both calls come from the EntityObject<BusiBusinessFollow>
 * base, so every column reports its changes through that one base class. SortID fixes the column
 * order the ORM sees, running from 1 for ID to 23 for Remark.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{	
	/// <summary>
	/// The attribute binds the class to the table, so this name must match the database table
	/// whatever the class itself is called.
	/// </summary>
	[Table(TableName = "Busi_BusinessFollow")]
	public class BusiBusinessFollow : EntityObject<BusiBusinessFollow>
	{
		/// <summary>
		/// The empty constructor leaves every field at its default: zero for the int and byte
		/// fields, DateTime.MinValue for the dates and null for the strings.
		/// </summary>
		public BusiBusinessFollow()
		{}
	
		
		private int _ID;
		/// <summary>
		/// ID is flagged as an identity column but not as the primary key, so rows are identified
		/// by the separate Key column below; the flags on each column have to agree with the
		/// database schema.
		/// </summary>
		[Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ID
		{
			get{ return _ID; }
			set
			{
				// Passing value here, before the field is written, lets the base class see the new
				// value while _ID still holds the old one; moving this call below the assignment
				// would change what the base class sees at that moment.
				this.ReportPropertyChanging("ID",value);
				_ID=value;
				// The setter does not compare the old and new values, so assigning the same number
				// again still runs both report calls.
				this.ReportPropertyChanged("ID");
			}
		}
		
		private int _Key;
		/// <summary>
		/// Key is the only column flagged IsPrimaryKey, so it is the column that identifies a row,
		/// while ID carries only IsIdentity.
		/// </summary>
		[Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
		public int Key
		{
			get{ return _Key; }
			set
			{
				this.ReportPropertyChanging("Key",value);
				_Key=value;
				this.ReportPropertyChanged("Key");
			}
		}
		
		private int _CustomerKey;
		[Column(SortID = 3, ColumnName = "CustomerKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int CustomerKey
		{
			get{ return _CustomerKey; }
			set
			{
				this.ReportPropertyChanging("CustomerKey",value);
				_CustomerKey=value;
				this.ReportPropertyChanged("CustomerKey");
			}
		}
		
		private int _ProjectKey;
		[Column(SortID = 4, ColumnName = "ProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
		public int ProjectKey
		{
			get{ return _ProjectKey; }
			set
			{
				this.ReportPropertyChanging("ProjectKey",value);
				_ProjectKey=value;
				this.ReportPropertyChanged("ProjectKey");
			}
		}
		
		private DateTime _ContactDate;
		/// <summary>
		/// ContactDate is declared non-nullable with DbType.DateTime, and a new object holds
		/// DateTime.MinValue here until the caller sets it.
		/// </summary>
		[Column(SortID = 5, ColumnName = "ContactDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public DateTime ContactDate
		{
			get{ return _ContactDate; }
			set
			{
				this.ReportPropertyChanging("ContactDate",value);
				_ContactDate=value;
				this.ReportPropertyChanged("ContactDate");
			}
		}
		
		private byte _BusinessForms;
		/// <summary>
		/// BusinessForms, Type, Flag and Status are bytes mapped to DbType.Byte, so each holds 0 to
		/// 255; what each number means is not defined in this class.
		/// </summary>
		[Column(SortID = 6, ColumnName = "BusinessForms", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte BusinessForms
		{
			get{ return _BusinessForms; }
			set
			{
				this.ReportPropertyChanging("BusinessForms",value);
				_BusinessForms=value;
				this.ReportPropertyChanged("BusinessForms");
			}
		}
		
		private string _ContactMan;
		/// <summary>
		/// ContactMan is the only string column declared non-nullable, yet its field starts as
		/// null, so callers are expected to set it before the object is written.
		/// </summary>
		[Column(SortID = 7, ColumnName = "ContactMan", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
		public string ContactMan
		{
			get{ return _ContactMan; }
			set
			{
				this.ReportPropertyChanging("ContactMan",value);
				_ContactMan=value;
				this.ReportPropertyChanged("ContactMan");
			}
		}
		
		private string _ContactDept;
		[Column(SortID = 8, ColumnName = "ContactDept", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string ContactDept
		{
			get{ return _ContactDept; }
			set
			{
				this.ReportPropertyChanging("ContactDept",value);
				_ContactDept=value;
				this.ReportPropertyChanged("ContactDept");
			}
		}
		
		private int _BusiEmployeeKey;
		/// <summary>
		/// BusiEmployeeKey and TechnicalEmployeeKey are both non-nullable int columns, and nothing
		/// in this class checks their values beyond the int type.
		/// </summary>
		[Column(SortID = 9, ColumnName = "BusiEmployeeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int BusiEmployeeKey
		{
			get{ return _BusiEmployeeKey; }
			set
			{
				this.ReportPropertyChanging("BusiEmployeeKey",value);
				_BusiEmployeeKey=value;
				this.ReportPropertyChanged("BusiEmployeeKey");
			}
		}
		
		private int _TechnicalEmployeeKey;
		[Column(SortID = 10, ColumnName = "TechnicalEmployeeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int TechnicalEmployeeKey
		{
			get{ return _TechnicalEmployeeKey; }
			set
			{
				this.ReportPropertyChanging("TechnicalEmployeeKey",value);
				_TechnicalEmployeeKey=value;
				this.ReportPropertyChanged("TechnicalEmployeeKey");
			}
		}
		
		private string _BusinessProgress;
		[Column(SortID = 11, ColumnName = "BusinessProgress", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string BusinessProgress
		{
			get{ return _BusinessProgress; }
			set
			{
				this.ReportPropertyChanging("BusinessProgress",value);
				_BusinessProgress=value;
				this.ReportPropertyChanged("BusinessProgress");
			}
		}
		
		private string _Require;
		[Column(SortID = 12, ColumnName = "Require", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Require
		{
			get{ return _Require; }
			set
			{
				this.ReportPropertyChanging("Require",value);
				_Require=value;
				this.ReportPropertyChanged("Require");
			}
		}
		
		private string _Difficulties;
		[Column(SortID = 13, ColumnName = "Difficulties", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Difficulties
		{
			get{ return _Difficulties; }
			set
			{
				this.ReportPropertyChanging("Difficulties",value);
				_Difficulties=value;
				this.ReportPropertyChanged("Difficulties");
			}
		}
		
		private string _Competitors;
		[Column(SortID = 14, ColumnName = "Competitors", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Competitors
		{
			get{ return _Competitors; }
			set
			{
				this.ReportPropertyChanging("Competitors",value);
				_Competitors=value;
				this.ReportPropertyChanged("Competitors");
			}
		}
		
		private string _CompetitiveConditions;
		[Column(SortID = 15, ColumnName = "CompetitiveConditions", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string CompetitiveConditions
		{
			get{ return _CompetitiveConditions; }
			set
			{
				this.ReportPropertyChanging("CompetitiveConditions",value);
				_CompetitiveConditions=value;
				this.ReportPropertyChanged("CompetitiveConditions");
			}
		}
		
		private byte _Type;
		[Column(SortID = 16, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Type
		{
			get{ return _Type; }
			set
			{
				this.ReportPropertyChanging("Type",value);
				_Type=value;
				this.ReportPropertyChanged("Type");
			}
		}
		
		private byte _Flag;
		[Column(SortID = 17, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Flag
		{
			get{ return _Flag; }
			set
			{
				this.ReportPropertyChanging("Flag",value);
				_Flag=value;
				this.ReportPropertyChanged("Flag");
			}
		}
		
		private byte _Status;
		[Column(SortID = 18, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Status
		{
			get{ return _Status; }
			set
			{
				this.ReportPropertyChanging("Status",value);
				_Status=value;
				this.ReportPropertyChanged("Status");
			}
		}
		
		private DateTime _CreateDate;
		/// <summary>
		/// CreateDate, CreateUser, ModifyDate and ModifyUser are ordinary settable, non-nullable
		/// columns; this class fills in none of them itself, so they stay at their defaults until a
		/// caller assigns them.
		/// </summary>
		[Column(SortID = 19, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public DateTime CreateDate
		{
			get{ return _CreateDate; }
			set
			{
				this.ReportPropertyChanging("CreateDate",value);
				_CreateDate=value;
				this.ReportPropertyChanged("CreateDate");
			}
		}
		
		private int _CreateUser;
		[Column(SortID = 20, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int CreateUser
		{
			get{ return _CreateUser; }
			set
			{
				this.ReportPropertyChanging("CreateUser",value);
				_CreateUser=value;
				this.ReportPropertyChanged("CreateUser");
			}
		}
		
		private DateTime _ModifyDate;
		[Column(SortID = 21, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public DateTime ModifyDate
		{
			get{ return _ModifyDate; }
			set
			{
				this.ReportPropertyChanging("ModifyDate",value);
				_ModifyDate=value;
				this.ReportPropertyChanged("ModifyDate");
			}
		}
		
		private int _ModifyUser;
		[Column(SortID = 22, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ModifyUser
		{
			get{ return _ModifyUser; }
			set
			{
				this.ReportPropertyChanging("ModifyUser",value);
				_ModifyUser=value;
				this.ReportPropertyChanged("ModifyUser");
			}
		}
		
		private string _Remark;
		/// <summary>
		/// Remark is the last column at SortID 23, so a column added after it would take SortID 24
		/// to keep the order unbroken.
		/// </summary>
		[Column(SortID = 23, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Remark
		{
			get{ return _Remark; }
			set
			{
				this.ReportPropertyChanging("Remark",value);
				_Remark=value;
				this.ReportPropertyChanged("Remark");
			}
		}
	} 
}
