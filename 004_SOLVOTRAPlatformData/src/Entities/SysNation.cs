/*
 * Holds one nation row from Sys_Nation as an ORM entity: an identity ID, a primary-key Key, Code
 * and Name, an ordering value, descriptive text, byte codes and audit fields. Every setter calls
 * ReportPropertyChanging with the name and the new value, assigns the backing field, then calls
 * ReportPropertyChanged, so the EntityObject<SysNation> base sees each assignment while the old
 * value is still in place during the first call. Column order, DbType and nullability come only
 * from each property's ColumnAttribute.
 */
using System;

namespace SOLVOTRA.Platform.Data.Entities
{ 
	/// <summary>
	/// 系统信息_系统_民族
	/// </summary>
	[SOLVOTRA.ORM.Annotations.TableAttribute(TableName="Sys_Nation")]
	public class SysNation:SOLVOTRA.ORM.Engine.EntityObject<SysNation>
	{
		/// <summary>
		/// The empty constructor leaves fields at their defaults: 0 for int and byte fields,
		/// DateTime.MinValue for dates, and null for strings, including the non-nullable Code and
		/// Name.
		/// </summary>
		public SysNation()
		{}
		private int _ID;
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=1,ColumnName="ID",IsIdentity=true,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int ID
		{
			get{ return _ID; }
			// The literal "ID" passed to both report calls must match the property name by hand,
			// since the compiler does not check it.
			set{ ReportPropertyChanging("ID",value);  _ID=value;ReportPropertyChanged("ID");}
		}

		/// <summary>
		/// Key is the primary-key column and reads 0 until assigned, so a nation whose Key is never
		/// set carries 0 as its key.
		/// </summary>
		private int _Key;
		/// <summary>
		/// 关键字
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=2,ColumnName="Key",IsIdentity=false,IsPrimaryKey=true,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int Key
		{
			get{ return _Key; }
			set{ ReportPropertyChanging("Key",value);  _Key=value;ReportPropertyChanged("Key");}
		}

		/// <summary>
		/// Code uses AnsiString, a non-Unicode type, while Name and ShortName use String, so only
		/// Code is limited to the database's single-byte character set.
		/// </summary>
		private string _Code;
		/// <summary>
		/// 代码
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=3,ColumnName="Code",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.AnsiString)]
		public string Code
		{
			get{ return _Code; }
			set{ ReportPropertyChanging("Code",value);  _Code=value;ReportPropertyChanged("Code");}
		}

		private string _Name;
		/// <summary>
		/// 名称
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=4,ColumnName="Name",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.String)]
		public string Name
		{
			get{ return _Name; }
			set{ ReportPropertyChanging("Name",value);  _Name=value;ReportPropertyChanged("Name");}
		}

		private string _ShortName;
		/// <summary>
		/// 简称
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=5,ColumnName="ShortName",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string ShortName
		{
			get{ return _ShortName; }
			set{ ReportPropertyChanging("ShortName",value);  _ShortName=value;ReportPropertyChanged("ShortName");}
		}

		/// <summary>
		/// Sort is a non-nullable Int32 that reads 0 when unset. Rows with equal Sort values, such
		/// as several left at 0, get no order between them from this field alone.
		/// </summary>
		private int _Sort;
		/// <summary>
		/// 排序
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=6,ColumnName="Sort",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int Sort
		{
			get{ return _Sort; }
			set{ ReportPropertyChanging("Sort",value);  _Sort=value;ReportPropertyChanged("Sort");}
		}

		private string _Description;
		/// <summary>
		/// 简介
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=7,ColumnName="Description",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string Description
		{
			get{ return _Description; }
			set{ ReportPropertyChanging("Description",value);  _Description=value;ReportPropertyChanged("Description");}
		}

		/// <summary>
		/// Type, Flag and Status are non-nullable bytes, each limited to 0–255 and reading 0 until
		/// assigned.
		/// </summary>
		private byte _Type;
		/// <summary>
		/// 类型
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=8,ColumnName="Type",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte Type
		{
			get{ return _Type; }
			set{ ReportPropertyChanging("Type",value);  _Type=value;ReportPropertyChanged("Type");}
		}

		private byte _Flag;
		/// <summary>
		/// 标志
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=9,ColumnName="Flag",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte Flag
		{
			get{ return _Flag; }
			set{ ReportPropertyChanging("Flag",value);  _Flag=value;ReportPropertyChanged("Flag");}
		}

		private byte _Status;
		/// <summary>
		/// 状态
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=10,ColumnName="Status",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte Status
		{
			get{ return _Status; }
			set{ ReportPropertyChanging("Status",value);  _Status=value;ReportPropertyChanged("Status");}
		}

		/// <summary>
		/// CreateDate and ModifyDate hold DateTime.MinValue until set, and some database date types
		/// cannot store that value.
		/// </summary>
		private DateTime _CreateDate;
		/// <summary>
		/// 创建时间
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=11,ColumnName="CreateDate",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.DateTime)]
		public DateTime CreateDate
		{
			get{ return _CreateDate; }
			set{ ReportPropertyChanging("CreateDate",value);  _CreateDate=value;ReportPropertyChanged("CreateDate");}
		}

		private int _CreateUser;
		/// <summary>
		/// 创建人
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=12,ColumnName="CreateUser",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int CreateUser
		{
			get{ return _CreateUser; }
			set{ ReportPropertyChanging("CreateUser",value);  _CreateUser=value;ReportPropertyChanged("CreateUser");}
		}

		private DateTime _ModifyDate;
		/// <summary>
		/// 更改时间
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=13,ColumnName="ModifyDate",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.DateTime)]
		public DateTime ModifyDate
		{
			get{ return _ModifyDate; }
			set{ ReportPropertyChanging("ModifyDate",value);  _ModifyDate=value;ReportPropertyChanged("ModifyDate");}
		}

		/// <summary>
		/// ModifyUser, like CreateUser, is a non-nullable Int32, so an unrecorded modifier reads as
		/// 0. The setter does not update ModifyDate alongside it.
		/// </summary>
		private int _ModifyUser;
		/// <summary>
		/// 更改人
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=14,ColumnName="ModifyUser",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int ModifyUser
		{
			get{ return _ModifyUser; }
			set{ ReportPropertyChanging("ModifyUser",value);  _ModifyUser=value;ReportPropertyChanged("ModifyUser");}
		}

		/// <summary>
		/// Remark is nullable and has the last SortID, 15; a new column would follow it.
		/// </summary>
		private string _Remark;
		/// <summary>
		/// 备注
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=15,ColumnName="Remark",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string Remark
		{
			get{ return _Remark; }
			set{ ReportPropertyChanging("Remark",value);  _Remark=value;ReportPropertyChanged("Remark");}
		}

	}
}
