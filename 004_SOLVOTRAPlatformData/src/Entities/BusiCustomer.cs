/*
 * Holds one customer row as an ORM entity. The class-level TableAttribute maps it to
 * Busi_Customer, and each property's ColumnAttribute gives its column name, its place by SortID,
 * its DbType, and whether it may be null, is the identity or is the primary key. Every setter
 * follows the same order: it calls ReportPropertyChanging with the property name and the incoming
 * value while the backing field still holds the old value, then stores the value, then calls
 * ReportPropertyChanged with the name. Both report methods come from the
 * EntityObject<BusiCustomer> base, so that base sees every assignment through this pair of calls.
 */
using System;

namespace SOLVOTRA.Platform.Data.Entities
{ 
	/// <summary>
	/// 项目管理_项目信息_客户
	/// </summary>
	[SOLVOTRA.ORM.Annotations.TableAttribute(TableName="Busi_Customer")]
	public class BusiCustomer:SOLVOTRA.ORM.Engine.EntityObject<BusiCustomer>
	{
		/// <summary>
		/// The empty constructor leaves every field at its language default until it is assigned:
		/// int and byte fields read 0, DateTime fields read DateTime.MinValue, and string fields
		/// read null. That includes Code and Name, even though their columns are declared
		/// non-nullable.
		/// </summary>
		public BusiCustomer()
		{}
		private int _ID;
		/// <summary>
		/// ID carries IsIdentity but not IsPrimaryKey, while Key below carries IsPrimaryKey.
		/// Identity and primary key therefore sit on two separate columns, and assigning one never
		/// changes the other.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=1,ColumnName="ID",IsIdentity=true,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int ID
		{
			get{ return _ID; }
			// The Changing call receives the new value before _ID is overwritten, so during that
			// call both the old value (in the field) and the new value (the argument) are
			// reachable. If the assignment came first, both reports would see only the new value.
			// The literal "ID" is not checked by the compiler against the property name, so
			// renaming the property means updating the string too.
			set{ ReportPropertyChanging("ID",value);  _ID=value;ReportPropertyChanged("ID");}
		}

		/// <summary>
		/// Key is the primary-key column. As a non-nullable Int32 it reads 0 until assigned, so a
		/// customer whose Key is never set carries 0 as its key value.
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
		/// Code is declared as DbType.AnsiString, a non-Unicode text type, whereas Name and
		/// ShortName use String. Characters outside the database's single-byte code page may
		/// therefore not survive being stored in this column.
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

		/// <summary>
		/// The setter stores whatever it is given, including null or an empty string.
		/// IsNullable=false only describes the column and is not enforced here.
		/// </summary>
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

		/// <summary>
		/// ShortName, LegalRepName, SecurityDepartment, Summary, Description, Address and Remark
		/// are all nullable Unicode String columns, so leaving them null matches their declared
		/// metadata.
		/// </summary>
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

		private string _LegalRepName;
		/// <summary>
		/// 法人
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=6,ColumnName="LegalRepName",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string LegalRepName
		{
			get{ return _LegalRepName; }
			set{ ReportPropertyChanging("LegalRepName",value);  _LegalRepName=value;ReportPropertyChanged("LegalRepName");}
		}

		/// <summary>
		/// IndustryType is a single byte, so its codes fit in 0–255, and being non-nullable it
		/// reads 0 until assigned. The same holds for CustomerType, Type, Flag and Status.
		/// </summary>
		private byte _IndustryType;
		/// <summary>
		/// 行业类别
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=7,ColumnName="IndustryType",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte IndustryType
		{
			get{ return _IndustryType; }
			set{ ReportPropertyChanging("IndustryType",value);  _IndustryType=value;ReportPropertyChanged("IndustryType");}
		}

		private string _SecurityDepartment;
		/// <summary>
		/// 保卫处
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=8,ColumnName="SecurityDepartment",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string SecurityDepartment
		{
			get{ return _SecurityDepartment; }
			set{ ReportPropertyChanging("SecurityDepartment",value);  _SecurityDepartment=value;ReportPropertyChanged("SecurityDepartment");}
		}

		private byte _CustomerType;
		/// <summary>
		/// 客户类型
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=9,ColumnName="CustomerType",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte CustomerType
		{
			get{ return _CustomerType; }
			set{ ReportPropertyChanging("CustomerType",value);  _CustomerType=value;ReportPropertyChanged("CustomerType");}
		}

		private string _Summary;
		/// <summary>
		/// 简介
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=10,ColumnName="Summary",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string Summary
		{
			get{ return _Summary; }
			set{ ReportPropertyChanging("Summary",value);  _Summary=value;ReportPropertyChanged("Summary");}
		}

		/// <summary>
		/// Description is a separate nullable String column at SortID 11, stored independently of
		/// Summary at SortID 10. Setting one does not touch the other.
		/// </summary>
		private string _Description;
		/// <summary>
		/// 简介
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=11,ColumnName="Description",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string Description
		{
			get{ return _Description; }
			set{ ReportPropertyChanging("Description",value);  _Description=value;ReportPropertyChanged("Description");}
		}

		private string _Address;
		/// <summary>
		/// 地址
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=12,ColumnName="Address",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string Address
		{
			get{ return _Address; }
			set{ ReportPropertyChanging("Address",value);  _Address=value;ReportPropertyChanged("Address");}
		}

		/// <summary>
		/// ZipCode, Email, Tel and Fax use AnsiString like Code, so they are passed as non-Unicode
		/// text, while Address just above uses String.
		/// </summary>
		private string _ZipCode;
		/// <summary>
		/// 邮编
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=13,ColumnName="ZipCode",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.AnsiString)]
		public string ZipCode
		{
			get{ return _ZipCode; }
			set{ ReportPropertyChanging("ZipCode",value);  _ZipCode=value;ReportPropertyChanged("ZipCode");}
		}

		private string _Email;
		/// <summary>
		/// 邮箱
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=14,ColumnName="Email",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.AnsiString)]
		public string Email
		{
			get{ return _Email; }
			set{ ReportPropertyChanging("Email",value);  _Email=value;ReportPropertyChanged("Email");}
		}

		private string _Tel;
		/// <summary>
		/// 电话
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=15,ColumnName="Tel",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.AnsiString)]
		public string Tel
		{
			get{ return _Tel; }
			set{ ReportPropertyChanging("Tel",value);  _Tel=value;ReportPropertyChanged("Tel");}
		}

		private string _Fax;
		/// <summary>
		/// 传真
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=16,ColumnName="Fax",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.AnsiString)]
		public string Fax
		{
			get{ return _Fax; }
			set{ ReportPropertyChanging("Fax",value);  _Fax=value;ReportPropertyChanged("Fax");}
		}

		private byte _Type;
		/// <summary>
		/// 类型
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=17,ColumnName="Type",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte Type
		{
			get{ return _Type; }
			set{ ReportPropertyChanging("Type",value);  _Type=value;ReportPropertyChanged("Type");}
		}

		private byte _Flag;
		/// <summary>
		/// 标志
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=18,ColumnName="Flag",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte Flag
		{
			get{ return _Flag; }
			set{ ReportPropertyChanging("Flag",value);  _Flag=value;ReportPropertyChanged("Flag");}
		}

		private byte _Status;
		/// <summary>
		/// 状态
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=19,ColumnName="Status",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Byte)]
		public byte Status
		{
			get{ return _Status; }
			set{ ReportPropertyChanging("Status",value);  _Status=value;ReportPropertyChanged("Status");}
		}

		/// <summary>
		/// CreateDate and ModifyDate are non-nullable DateTime values. A customer whose dates are
		/// never set holds DateTime.MinValue, which some database date types cannot store.
		/// </summary>
		private DateTime _CreateDate;
		/// <summary>
		/// 创建时间
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=20,ColumnName="CreateDate",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.DateTime)]
		public DateTime CreateDate
		{
			get{ return _CreateDate; }
			set{ ReportPropertyChanging("CreateDate",value);  _CreateDate=value;ReportPropertyChanged("CreateDate");}
		}

		/// <summary>
		/// CreateUser and ModifyUser are plain Int32 references with no nullable form, so an unset
		/// creator or modifier reads as 0.
		/// </summary>
		private int _CreateUser;
		/// <summary>
		/// 创建人
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=21,ColumnName="CreateUser",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int CreateUser
		{
			get{ return _CreateUser; }
			set{ ReportPropertyChanging("CreateUser",value);  _CreateUser=value;ReportPropertyChanged("CreateUser");}
		}

		/// <summary>
		/// The setter only stores the value it is given; it does not fill in the current time, so
		/// ModifyDate changes only when a caller assigns it.
		/// </summary>
		private DateTime _ModifyDate;
		/// <summary>
		/// 更改时间
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=22,ColumnName="ModifyDate",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.DateTime)]
		public DateTime ModifyDate
		{
			get{ return _ModifyDate; }
			set{ ReportPropertyChanging("ModifyDate",value);  _ModifyDate=value;ReportPropertyChanged("ModifyDate");}
		}

		private int _ModifyUser;
		/// <summary>
		/// 更改人
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=23,ColumnName="ModifyUser",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int ModifyUser
		{
			get{ return _ModifyUser; }
			set{ ReportPropertyChanging("ModifyUser",value);  _ModifyUser=value;ReportPropertyChanged("ModifyUser");}
		}

		/// <summary>
		/// SortID values run from 1 to 25 without gaps, in declaration order. A new column needs
		/// its own SortID placed relative to these.
		/// </summary>
		private string _Remark;
		/// <summary>
		/// 备注
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=24,ColumnName="Remark",IsIdentity=false,IsPrimaryKey=false,IsNullable=true,DataType=System.Data.DbType.String)]
		public string Remark
		{
			get{ return _Remark; }
			set{ ReportPropertyChanging("Remark",value);  _Remark=value;ReportPropertyChanged("Remark");}
		}

		/// <summary>
		/// UserKey is non-nullable at the last SortID, 25. An unassigned UserKey reads 0, so a
		/// lookup by user key finds such a customer only when 0 is the key asked for.
		/// </summary>
		private int _UserKey;
		/// <summary>
		/// User the customer belongs to (queried by CustomerController.GetCustomerByUserKey).
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=25,ColumnName="UserKey",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int UserKey
		{
			get{ return _UserKey; }
			// As in every setter here, the order of the three statements decides what the Changing
			// and Changed reports observe. Keep the report calls around the assignment if this
			// property is changed.
			set{ ReportPropertyChanging("UserKey",value);  _UserKey=value;ReportPropertyChanged("UserKey");}
		}

	}
}
