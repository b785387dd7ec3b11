/*
 * Maps one row of the Emp_Position table to an object, with a Column attribute on each of the 15
 * properties giving its name, SortID, DbType and identity, key and nullability flags. Each setter
 * reports the change to the EntityObject<EmpPosition> base before writing its field and reports it
 * again after, passing a name string equal to the column name. Getters return the field unchanged.
 * ID is the identity column, while Key carries the primary key flag.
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
	[SOLVOTRA.ORM.Annotations.Table(TableName="Emp_Position")]
	public  class EmpPosition : EntityObject<EmpPosition>
	{
	
		/// <summary>
		/// Leaves every field at its CLR default: 0 for ints and bytes, null for strings and
		/// DateTime.MinValue for dates. Code and Name are declared not nullable, yet they start as
		/// null.
		/// </summary>
		public EmpPosition()
		{
		}
        #region Public Properties
        	

		
		
		private int _ID;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 1, ColumnName="ID", IsIdentity=true, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// ReportPropertyChanging sees the old field value through the getter and the new
				// one as its argument, since the write comes after it. With no equality check, an
				// unchanged assignment still reports.
				this.ReportPropertyChanging("ID", value);
				_ID = value;
				this.ReportPropertyChanged("ID");
			}
		}
		
		
		private int _Key;
		/// <summary>
		/// Key, not the identity column ID, is the primary key here.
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
		
		
		private string _Code;
		/// <summary>
		/// Code is mapped as DbType.AnsiString, a non-Unicode string, while Name, ShortName,
		/// Summary and Remark use DbType.String, which is Unicode.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 3, ColumnName="Code", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.AnsiString)]
		public string Code
		{
			get
			{
				return _Code;
			}
			set
			{
				this.ReportPropertyChanging("Code", value);
				_Code = value;
				this.ReportPropertyChanged("Code");
			}
		}
		
		
		private string _Name;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 4, ColumnName="Name", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.String)]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				this.ReportPropertyChanging("Name", value);
				_Name = value;
				this.ReportPropertyChanged("Name");
			}
		}
		
		
		private string _ShortName;
		/// <summary>
		/// ShortName and Summary are the nullable text columns besides Remark; Code and Name are
		/// declared not nullable.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 5, ColumnName="ShortName", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.String)]
		public string ShortName
		{
			get
			{
				return _ShortName;
			}
			set
			{
				this.ReportPropertyChanging("ShortName", value);
				_ShortName = value;
				this.ReportPropertyChanged("ShortName");
			}
		}
		
		
		private string _Summary;
		[SOLVOTRA.ORM.Annotations.Column(SortID = 6, ColumnName="Summary", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.String)]
		public string Summary
		{
			get
			{
				return _Summary;
			}
			set
			{
				this.ReportPropertyChanging("Summary", value);
				_Summary = value;
				this.ReportPropertyChanged("Summary");
			}
		}
		
		
		private int _Sort;
		/// <summary>
		/// Sort is a non-nullable Int32 column and starts at 0 in a new instance.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 7, ColumnName="Sort", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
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
		
		
		private byte _Type;
		/// <summary>
		/// Type, Flag and Status hold single bytes, so each stays within 0 to 255.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 8, ColumnName="Type", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 9, ColumnName="Flag", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 10, ColumnName="Status", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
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
		/// The columns from CreateDate to ModifyUser have ordinary setters, and this class assigns
		/// no values to them itself.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 11, ColumnName="CreateDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.DateTime)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 12, ColumnName="CreateUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 13, ColumnName="ModifyDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.DateTime)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 14, ColumnName="ModifyUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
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
		/// Remark closes the column order with SortID 15; the SortID values run from 1 to 15 with
		/// no gaps.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 15, ColumnName="Remark", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.String)]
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
