/*
 * Holds one row of the Sys_DataDictDetail table in memory: twenty-six columns, each a private
 * field plus a public property whose Column attribute gives the column name, SortID, identity and
 * primary-key flags, nullability and DbType. SortID runs from 1 to 26 without gaps. Every setter
 * calls ReportPropertyChanging with the incoming value, stores it, then calls
 * ReportPropertyChanged, so the field holds the old value during the first call and the new one
 * during the second. No setter compares, validates or converts its input, and no property reads
 * another.
 */
using SOLVOTRA.ORM.Annotations;
using System;
using System.ComponentModel;
using System.Data;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
	/// <summary>
	/// Only a parameterless constructor and properties are declared here; any further behaviour of
	/// an instance comes from EntityObject&lt;SysDataDictDetail&gt;.
	/// </summary>
	[Table(TableName = "Sys_DataDictDetail")]
	public class SysDataDictDetail : EntityObject<SysDataDictDetail>
	{
		/// <summary>
		/// Here ID is the one column flagged both IsIdentity and IsPrimaryKey, unlike
		/// Proj_SubProject, where the primary-key flag sits on a separate Key column.
		/// </summary>
		private int _ID;
		private int _MainKey;
		private string _Code;
		/// <summary>
		/// _Key and _IntValue are byte, so each spans 0 to 255; an int cast such as (byte)256 in an
		/// unchecked context stores 0, the same value as key 0.
		/// </summary>
		private byte _Key;
		private string _Value;
		private string _Name;
		private string _Label;
		private byte _IntValue;
		/// <summary>
		/// The six fields _Value1 to _Value6 are interchangeable at this level: identical string
		/// setters, all flagged nullable, with no meaning assigned inside the class.
		/// </summary>
		private string _Value1;
		private string _Value2;
		private string _Value3;
		private string _Value4;
		private string _Value5;
		private string _Value6;
		/// <summary>
		/// _IsFrozen is only stored; no setter in this class reads it, so a frozen item's other
		/// properties can still be changed on the object.
		/// </summary>
		private bool _IsFrozen;
		private string _Description;
		private string _Summary;
		/// <summary>
		/// _Sort is an ordinary int column value, separate from the SortID numbers in the Column
		/// attributes.
		/// </summary>
		private int _Sort;
		private byte _Type;
		private byte _Flag;
		private byte _Status;
		private DateTime _CreateDate;
		private int _CreateUser;
		private DateTime _ModifyDate;
		private int _ModifyUser;
		private string _Remark;
		/// <summary>
		/// The constructor sets nothing, so IsFrozen starts false, every number at 0, every string
		/// at null and every date at default(DateTime).
		/// </summary>
		public SysDataDictDetail() { }

		/// <summary>
		/// 唯一标识，自动递增
		/// </summary>
		[Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
		public int ID
		{
			get { return _ID; }
			set
			{
				// The compiler does not check the literal "ID" against the property name, so
				// renaming a property means changing both literals in its setter by hand.
				ReportPropertyChanging("ID", value);
				_ID = value;
				// Called even when the new value equals the old one, since the setter never
				// compares them.
				ReportPropertyChanged("ID");
			}
		}

		/// <summary>
		/// 所属数据字典主项
		/// </summary>
		[Column(SortID = 2, ColumnName = "MainKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int MainKey
		{
			get { return _MainKey; }
			set
			{
				ReportPropertyChanging("MainKey", value);
				_MainKey = value;
				ReportPropertyChanged("MainKey");
			}
		}

		/// <summary>
		/// 数据字典主项代码
		/// </summary>
		[Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
		public string Code
		{
			// Code is declared DbType.AnsiString, a non-Unicode type, while Value, Name, Label and
			// the other text columns are DbType.String, the Unicode type.
			get { return _Code; }
			set
			{
				ReportPropertyChanging("Code", value);
				_Code = value;
				ReportPropertyChanged("Code");
			}
		}

		/// <summary>
		/// 数字键
		/// </summary>
		[Column(SortID = 4, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Key
		{
			// This Key is a byte flagged neither identity nor primary key, so within this table it
			// is not the row key, unlike the int Key of Proj_SubProject.
			get { return _Key; }
			set
			{
				ReportPropertyChanging("Key", value);
				_Key = value;
				ReportPropertyChanged("Key");
			}
		}

		/// <summary>
		/// 字典值
		/// </summary>
		[Column(SortID = 5, ColumnName = "Value", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
		public string Value
		{
			// Value is flagged non-nullable like Code, Name and Description, yet the field starts
			// null and the setter accepts null, so a new instance carries null here until
			// assigned.
			get { return _Value; }
			set
			{
				ReportPropertyChanging("Value", value);
				_Value = value;
				ReportPropertyChanged("Value");
			}
		}

		/// <summary>
		/// 名称
		/// </summary>
		[Column(SortID = 6, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
		public string Name
		{
			get { return _Name; }
			set
			{
				ReportPropertyChanging("Name", value);
				_Name = value;
				ReportPropertyChanged("Name");
			}
		}

		/// <summary>
		/// 数据字典项标签
		/// </summary>
		[Column(SortID = 7, ColumnName = "Label", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Label
		{
			get { return _Label; }
			set
			{
				ReportPropertyChanging("Label", value);
				_Label = value;
				ReportPropertyChanged("Label");
			}
		}

		/// <summary>
		/// 值键
		/// </summary>
		[Column(SortID = 8, ColumnName = "IntValue", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte IntValue
		{
			// IntValue has the same byte range as Key; raising 255 by one in an unchecked context
			// wraps to 0 before the value reaches the setter.
			get { return _IntValue; }
			set
			{
				ReportPropertyChanging("IntValue", value);
				_IntValue = value;
				ReportPropertyChanged("IntValue");
			}
		}

		/// <summary>
		/// 值1
		/// </summary>
		[Column(SortID = 9, ColumnName = "Value1", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Value1
		{
			get { return _Value1; }
			set
			{
				ReportPropertyChanging("Value1", value);
				_Value1 = value;
				ReportPropertyChanged("Value1");
			}
		}

		/// <summary>
		/// 值2
		/// </summary>
		[Column(SortID = 10, ColumnName = "Value2", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Value2
		{
			get { return _Value2; }
			set
			{
				ReportPropertyChanging("Value2", value);
				_Value2 = value;
				ReportPropertyChanged("Value2");
			}
		}

		/// <summary>
		/// 值3
		/// </summary>
		[Column(SortID = 11, ColumnName = "Value3", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Value3
		{
			get { return _Value3; }
			set
			{
				ReportPropertyChanging("Value3", value);
				_Value3 = value;
				ReportPropertyChanged("Value3");
			}
		}

		/// <summary>
		/// 值4
		/// </summary>
		[Column(SortID = 12, ColumnName = "Value4", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Value4
		{
			get { return _Value4; }
			set
			{
				ReportPropertyChanging("Value4", value);
				_Value4 = value;
				ReportPropertyChanged("Value4");
			}
		}

		/// <summary>
		/// 值5
		/// </summary>
		[Column(SortID = 13, ColumnName = "Value5", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Value5
		{
			get { return _Value5; }
			set
			{
				ReportPropertyChanging("Value5", value);
				_Value5 = value;
				ReportPropertyChanged("Value5");
			}
		}

		/// <summary>
		/// 值6
		/// </summary>
		[Column(SortID = 14, ColumnName = "Value6", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Value6
		{
			get { return _Value6; }
			set
			{
				ReportPropertyChanging("Value6", value);
				_Value6 = value;
				ReportPropertyChanged("Value6");
			}
		}

		/// <summary>
		/// 是否冻结
		/// </summary>
		[Column(SortID = 15, ColumnName = "IsFrozen", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
		public bool IsFrozen
		{
			get { return _IsFrozen; }
			set
			{
				ReportPropertyChanging("IsFrozen", value);
				_IsFrozen = value;
				ReportPropertyChanged("IsFrozen");
			}
		}

		/// <summary>
		/// 条目描述
		/// </summary>
		[Column(SortID = 16, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
		public string Description
		{
			get { return _Description; }
			set
			{
				ReportPropertyChanging("Description", value);
				_Description = value;
				ReportPropertyChanged("Description");
			}
		}

		/// <summary>
		/// 数据字典项摘要
		/// </summary>
		[Column(SortID = 17, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Summary
		{
			get { return _Summary; }
			set
			{
				ReportPropertyChanging("Summary", value);
				_Summary = value;
				ReportPropertyChanged("Summary");
			}
		}

		/// <summary>
		/// 排序号
		/// </summary>
		[Column(SortID = 18, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int Sort
		{
			// Sort is an int, so unlike Key and IntValue it can hold values above 255, including
			// negatives.
			get { return _Sort; }
			set
			{
				ReportPropertyChanging("Sort", value);
				_Sort = value;
				ReportPropertyChanged("Sort");
			}
		}

		/// <summary>
		/// 字典类型
		/// </summary>
		[Column(SortID = 19, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte Type
		{
			// Type, Flag and Status are byte columns flagged non-nullable, so each defaults to 0
			// and ranges from 0 to 255; the class attaches no meaning to any value.
			get { return _Type; }
			set
			{
				ReportPropertyChanging("Type", value);
				_Type = value;
				ReportPropertyChanged("Type");
			}
		}

		/// <summary>
		/// 字典标志
		/// </summary>
		[Column(SortID = 20, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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

		/// <summary>
		/// 数据状态
		/// </summary>
		[Column(SortID = 21, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
		/// 创建时间（记录该记录何时被加载到数据库中）
		/// </summary>
		[Column(SortID = 22, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public DateTime CreateDate
		{
			// CreateDate, CreateUser, ModifyDate and ModifyUser are not filled anywhere in this
			// class; each keeps its default until set from outside.
			get { return _CreateDate; }
			set
			{
				ReportPropertyChanging("CreateDate", value);
				_CreateDate = value;
				ReportPropertyChanged("CreateDate");
			}
		}

		/// <summary>
		/// 创建人
		/// </summary>
		[Column(SortID = 23, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
		/// 修改时间（记录了该条记录最后一次被修改的时间）
		/// </summary>
		[Column(SortID = 24, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

		/// <summary>
		/// 修改人
		/// </summary>
		[Column(SortID = 25, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
		/// 备注
		/// </summary>
		[Column(SortID = 26, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Remark
		{
			get { return _Remark; }
			set
			{
				// Remark is the last column, at SortID 26, so the next free SortID is 27.
				ReportPropertyChanging("Remark", value);
				_Remark = value;
				ReportPropertyChanged("Remark");
			}
		}

	}
}
