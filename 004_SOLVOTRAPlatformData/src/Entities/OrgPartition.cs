/*
 * Maps one row of the Org_Partition table onto a change-reporting entity whose base type is
 * EntityObject<OrgPartition>. Each of its 21 properties wraps a private field and carries a Column
 * attribute. That attribute gives the column name, its SortID order, its DbType, and its key,
 * identity and nullability flags. Every setter takes the same three steps: it reports the pending
 * change with the property name and new value, stores the value, and then reports that the change
 * happened. No property holds logic beyond that.
 */
using System;
using System.Data;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
	/// <summary>
	/// 部门表[Org_Partition]
	/// </summary>
	[Table(TableName = "Org_Partition")]
	public class OrgPartition : EntityObject<OrgPartition>
	{
		/// <summary>
		/// 实体对象构造函数
		/// </summary>
		public OrgPartition() { }
	
		/// <summary>
		/// The identity flag sits on ID while IsPrimaryKey is false. The column the database
		/// numbers itself and the column marked as primary key are therefore two different fields.
		/// </summary>
		private int _ID;
		/// <summary>
		/// 逻辑键, 主要用于业务方便定位数据
		/// </summary>
		[Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ID
		{
			get { return _ID; }
			set 
			{  
				// ReportPropertyChanging runs before the assignment, so during that call _ID still
				// holds the old value and the incoming one arrives only as the argument. If the
				// assignment were moved above this call, the field would already hold the new
				// value when the call runs.
				ReportPropertyChanging("ID",value);
				_ID = value;  
				// The setter compares nothing, so assigning the value a property already holds
				// still produces both reports.
				ReportPropertyChanged ("ID");
			}
		}
		
		/// <summary>
		/// Key is the only column in this class with IsPrimaryKey set to true, and unlike ID it is
		/// not flagged as identity.
		/// </summary>
		private int _Key;
		/// <summary>
		/// 物理键, 用于实现表间关联关系
		/// </summary>
		[Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
		public int Key
		{
			get { return _Key; }
			set 
			{  
				ReportPropertyChanging("Key",value);
				_Key = value;  
				ReportPropertyChanged ("Key");
			}
		}
		
		/// <summary>
		/// Code uses DbType.AnsiString, the non-Unicode string type, while Name below uses
		/// DbType.String, the Unicode one. The same split holds for ZipCode, Tel and Email (Ansi)
		/// against ShortName, Address and Remark (Unicode).
		/// </summary>
		private string _Code;
		/// <summary>
		/// 部门编号
		/// </summary>
		[Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
		public string Code
		{
			get { return _Code; }
			set 
			{  
				// The setter never rejects null even though the column is marked IsNullable =
				// false. The attribute is the only place that rule is written down.
				ReportPropertyChanging("Code",value);
				_Code = value;  
				ReportPropertyChanged ("Code");
			}
		}
		
		private string _Name;
		/// <summary>
		/// 部门名称
		/// </summary>
		[Column(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
		public string Name
		{
			get { return _Name; }
			set 
			{  
				ReportPropertyChanging("Name",value);
				_Name = value;  
				ReportPropertyChanged ("Name");
			}
		}
		
		private string _ShortName;
		/// <summary>
		/// 简称
		/// </summary>
		[Column(SortID = 5, ColumnName = "ShortName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string ShortName
		{
			get { return _ShortName; }
			set 
			{  
				ReportPropertyChanging("ShortName",value);
				_ShortName = value;  
				ReportPropertyChanged ("ShortName");
			}
		}
		
		/// <summary>
		/// PartType is stored as a single byte, so its codes must fit in 0 to 255. The setter does
		/// not restrict the value to the codes listed in the summary.
		/// </summary>
		private byte _PartType;
		/// <summary>
		/// 部门类型, 可选值: 内部[01]公司[02] 部门[03]外部单位[04]服务商
		/// </summary>
		[Column(SortID = 6, ColumnName = "PartType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte PartType
		{
			get { return _PartType; }
			set 
			{  
				ReportPropertyChanging("PartType",value);
				_PartType = value;  
				ReportPropertyChanged ("PartType");
			}
		}
		
		private System.DateTime _BuildDate;
		/// <summary>
		/// SortID rises by one per property in this class, from 1 on ID to 21 on Remark, in the
		/// same order as the declarations.
		/// </summary>
		[Column(SortID = 7, ColumnName = "BuildDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
		public System.DateTime BuildDate
		{
			get { return _BuildDate; }
			set 
			{  
				ReportPropertyChanging("BuildDate",value);
				_BuildDate = value;  
				ReportPropertyChanged ("BuildDate");
			}
		}
		
		private string _Address;
		[Column(SortID = 8, ColumnName = "Address", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Address
		{
			get { return _Address; }
			set 
			{  
				ReportPropertyChanging("Address",value);
				_Address = value;  
				ReportPropertyChanged ("Address");
			}
		}
		
		private string _ZipCode;
		[Column(SortID = 9, ColumnName = "ZipCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
		public string ZipCode
		{
			get { return _ZipCode; }
			set 
			{  
				ReportPropertyChanging("ZipCode",value);
				_ZipCode = value;  
				ReportPropertyChanged ("ZipCode");
			}
		}
		
		private string _Tel;
		[Column(SortID = 10, ColumnName = "Tel", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
		public string Tel
		{
			get { return _Tel; }
			set 
			{  
				ReportPropertyChanging("Tel",value);
				_Tel = value;  
				ReportPropertyChanged ("Tel");
			}
		}
		
		private string _Email;
		[Column(SortID = 11, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
		public string Email
		{
			get { return _Email; }
			set 
			{  
				ReportPropertyChanging("Email",value);
				_Email = value;  
				ReportPropertyChanged ("Email");
			}
		}
		
		/// <summary>
		/// LinkManKey stores a plain Int32 rather than an object reference, so any lookup of the
		/// linked record happens outside this class.
		/// </summary>
		private int _LinkManKey;
		/// <summary>
		/// 负责人(员工关联)
		/// </summary>
		[Column(SortID = 12, ColumnName = "LinkManKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
		public int LinkManKey
		{
			get { return _LinkManKey; }
			set 
			{  
				ReportPropertyChanging("LinkManKey",value);
				_LinkManKey = value;  
				ReportPropertyChanged ("LinkManKey");
			}
		}
		
		/// <summary>
		/// Sort is an ordinary Int32 column with no identity flag, and nothing in the setter keeps
		/// its values unique or consecutive.
		/// </summary>
		private int _Sort;
		/// <summary>
		/// 顺序
		/// </summary>
		[Column(SortID = 13, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int Sort
		{
			get { return _Sort; }
			set 
			{  
				ReportPropertyChanging("Sort",value);
				_Sort = value;  
				ReportPropertyChanged ("Sort");
			}
		}
		
		private byte _Type;
		/// <summary>
		/// 类型, 可选值: 总账/明细
		/// </summary>
		[Column(SortID = 14, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Type
		{
			get { return _Type; }
			set 
			{  
				ReportPropertyChanging("Type",value);
				_Type = value;  
				ReportPropertyChanged ("Type");
			}
		}
		
		/// <summary>
		/// Type, Flag and Status are three separate byte columns, each set on its own. Changing one
		/// raises reports only for that property's name.
		/// </summary>
		private byte _Flag;
		/// <summary>
		/// 数据状态, 可选值: 正常/归档/删除
		/// </summary>
		[Column(SortID = 15, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Flag
		{
			get { return _Flag; }
			set 
			{  
				ReportPropertyChanging("Flag",value);
				_Flag = value;  
				ReportPropertyChanged ("Flag");
			}
		}
		
		private byte _Status;
		/// <summary>
		/// 部门状态, 可选值: 有效/无效
		/// </summary>
		[Column(SortID = 16, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Status
		{
			get { return _Status; }
			set 
			{  
				ReportPropertyChanging("Status",value);
				_Status = value;  
				ReportPropertyChanged ("Status");
			}
		}
		
		/// <summary>
		/// The class never assigns the four audit columns itself. Until a caller sets them,
		/// CreateDate and ModifyDate keep the DateTime default, DateTime.MinValue, and CreateUser
		/// and ModifyUser keep 0.
		/// </summary>
		private System.DateTime _CreateDate;
		[Column(SortID = 17, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public System.DateTime CreateDate
		{
			get { return _CreateDate; }
			set 
			{  
				ReportPropertyChanging("CreateDate",value);
				_CreateDate = value;  
				ReportPropertyChanged ("CreateDate");
			}
		}
		
		private int _CreateUser;
		[Column(SortID = 18, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int CreateUser
		{
			get { return _CreateUser; }
			set 
			{  
				ReportPropertyChanging("CreateUser",value);
				_CreateUser = value;  
				ReportPropertyChanged ("CreateUser");
			}
		}
		
		private System.DateTime _ModifyDate;
		[Column(SortID = 19, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public System.DateTime ModifyDate
		{
			get { return _ModifyDate; }
			set 
			{  
				ReportPropertyChanging("ModifyDate",value);
				_ModifyDate = value;  
				ReportPropertyChanged ("ModifyDate");
			}
		}
		
		private int _ModifyUser;
		[Column(SortID = 20, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ModifyUser
		{
			get { return _ModifyUser; }
			set 
			{  
				ReportPropertyChanging("ModifyUser",value);
				_ModifyUser = value;  
				ReportPropertyChanged ("ModifyUser");
			}
		}
		
		/// <summary>
		/// Like every setter here, Remark passes its own name as the literal "Remark". Renaming the
		/// property without changing that string would report a name that no longer matches.
		/// </summary>
		private string _Remark;
		[Column(SortID = 21, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Remark
		{
			get { return _Remark; }
			set 
			{  
				ReportPropertyChanging("Remark",value);
				_Remark = value;  
				ReportPropertyChanged ("Remark");
			}
		}
	}
}
