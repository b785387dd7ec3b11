/*
 * Maps one row of the Tmpt_Table table to an object with nine mapped properties, each tagged with
 * its column name, a SortID from 1 to 9, a DbType and flags. Setters report the change to the
 * EntityObject<TmptTable> base, store the value, then report it again; getters just read the
 * field.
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
	[SOLVOTRA.ORM.Annotations.Table(TableName="Tmpt_Table")]
	public  class TmptTable : EntityObject<TmptTable>
	{
	
		/// <summary>
		/// New instances keep CLR defaults: 0 for ID, the user columns and the byte columns, null
		/// for Remark and DateTime.MinValue for the two dates.
		/// </summary>
		public TmptTable()
		{
		}
        #region Public Properties
        	

		
		
		private int _ID;
		/// <summary>
		/// Unlike ComNews and EmpPosition, ID is both the identity column and the primary key, and
		/// there is no separate Key column.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 1, ColumnName="ID", IsIdentity=true, IsPrimaryKey=true, IsNullable=false, DataType=System.Data.DbType.Int32)]
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// This runs before the write, so the getter still gives the old value during the
				// call; after the assignment, ReportPropertyChanged sees the new one.
				this.ReportPropertyChanging("ID", value);
				_ID = value;
				this.ReportPropertyChanged("ID");
			}
		}
		
		
		private byte _Type;
		/// <summary>
		/// Type, Flag and Status are byte-backed, so each is limited to 0 through 255.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 2, ColumnName="Type", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 3, ColumnName="Flag", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 4, ColumnName="Status", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Byte)]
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
		/// The date columns are not nullable, and their DateTime fields can't hold null either.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 5, ColumnName="CreateDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.DateTime)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 6, ColumnName="CreateUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 7, ColumnName="ModifyDate", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.DateTime)]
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
		[SOLVOTRA.ORM.Annotations.Column(SortID = 8, ColumnName="ModifyUser", IsIdentity=false, IsPrimaryKey=false, IsNullable=false, DataType=System.Data.DbType.Int32)]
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
		/// Remark is the only column in this table marked nullable.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.Column(SortID = 9, ColumnName="Remark", IsIdentity=false, IsPrimaryKey=false, IsNullable=true, DataType=System.Data.DbType.String)]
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
