/*
 * Holds one row of the Proj_SubProject table in memory: each column is a private field plus a
 * public property whose Column attribute records the column name, SortID, identity and primary-key
 * flags, nullability and DbType. Every setter follows the same three steps: ReportPropertyChanging
 * with the incoming value, the field store, then ReportPropertyChanged with the name. So during
 * the first call the field still holds the old value, and during the second it holds the new one.
 * No setter compares, validates or converts what it is given.
 */
using SOLVOTRA.ORM.Annotations;
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
	/// <summary>
	/// Apart from its properties the class declares only a parameterless constructor, so any other
	/// behaviour an instance has comes from EntityObject&lt;ProjSubProject&gt;.
	/// </summary>
	[Table(TableName = "Proj_SubProject")]
	public class ProjSubProject : EntityObject<ProjSubProject>
	{
		private int _ID;
		private int _Key;
		private string _Code;
		private string _Name;
		private int _ProjectKey;
		private int _TypeKey;
		/// <summary>
		/// _StartDate and _StopDate are plain DateTime although their columns are flagged nullable,
		/// so the object itself cannot hold null for them and starts at default(DateTime).
		/// </summary>
		private DateTime _StartDate;
		private DateTime _StopDate;
		/// <summary>
		/// The byte fields span 0 to 255; an int cast such as (byte)300 in an unchecked context
		/// stores 44, so larger codes wrap rather than fail here.
		/// </summary>
		private byte _StageType;
		private int _ProgressKey;
		private string _ClosedDetail;
		private byte _Type;
		private byte _Flag;
		private byte _Status;
		private DateTime _CreateDate;
		private int _CreateUser;
		private DateTime _ModifyDate;
		private int _ModifyUser;
		private string _Remark;
		/// <summary>
		/// The constructor sets nothing, so a new instance has 0 in every number, null in every
		/// string and default(DateTime) in every date field until assigned.
		/// </summary>
		public ProjSubProject() { }

		/// <summary>
		/// 唯一标识，自动递增
		/// </summary>
		[Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ID
		{
			// ID carries the identity flag but not the primary-key flag, while Key below carries
			// the primary-key flag, so the two can hold different numbers for the same row.
			get { return _ID; }
			set
			{
				// The compiler does not tie the literal "ID" to the property, so renaming the
				// property leaves the reported name stale unless both strings in this setter are
				// changed too.
				ReportPropertyChanging("ID", value);
				_ID = value;
				// Runs after the store, and runs even when the new value equals the old one, since
				// the setter never compares them.
				ReportPropertyChanged("ID");
			}
		}

		/// <summary>
		/// 唯一标识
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
		/// 代码
		/// </summary>
		[Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
		public string Code
		{
			// Code is declared DbType.AnsiString, a non-Unicode type, while Name, ClosedDetail and
			// Remark are DbType.String, the Unicode type.
			get { return _Code; }
			set
			{
				ReportPropertyChanging("Code", value);
				_Code = value;
				ReportPropertyChanged("Code");
			}
		}

		/// <summary>
		/// 子项目名称（分期名称）
		/// </summary>
		[Column(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
		/// 所属项目主键
		/// </summary>
		[Column(SortID = 5, ColumnName = "ProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ProjectKey
		{
			get { return _ProjectKey; }
			set
			{
				ReportPropertyChanging("ProjectKey", value);
				_ProjectKey = value;
				ReportPropertyChanged("ProjectKey");
			}
		}

		/// <summary>
		/// 类型
		/// </summary>
		[Column(SortID = 6, ColumnName = "TypeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
		/// 开工日期
		/// </summary>
		[Column(SortID = 7, ColumnName = "StartDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
		public DateTime StartDate
		{
			get { return _StartDate; }
			set
			{
				ReportPropertyChanging("StartDate", value);
				_StartDate = value;
				ReportPropertyChanged("StartDate");
			}
		}

		/// <summary>
		/// 预计合同竣工日期
		/// </summary>
		[Column(SortID = 8, ColumnName = "StopDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
		public DateTime StopDate
		{
			get { return _StopDate; }
			set
			{
				ReportPropertyChanging("StopDate", value);
				_StopDate = value;
				ReportPropertyChanged("StopDate");
			}
		}
		/// <summary>
		/// 项目阶段
		/// </summary>
		[Column(SortID = 11, ColumnName = "StageType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
		public byte StageType
		{
			// SortID goes from 8 on StopDate to 11 here, so SortID values order the columns but
			// are not a dense 1-to-n index.
			get { return _StageType; }
			set
			{
				ReportPropertyChanging("StageType", value);
				_StageType = value;
				ReportPropertyChanged("StageType");
			}
		}

		/// <summary>
		/// 项目阶段
		/// </summary>
		[Column(SortID = 12, ColumnName = "ProgressKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ProgressKey
		{
			get { return _ProgressKey; }
			set
			{
				ReportPropertyChanging("ProgressKey", value);
				_ProgressKey = value;
				ReportPropertyChanged("ProgressKey");
			}
		}

		/// <summary>
		/// 结项文件
		/// </summary>
		[Column(SortID = 13, ColumnName = "ClosedDetail", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string ClosedDetail
		{
			// ClosedDetail and Remark are the string columns flagged nullable; Code and Name are
			// flagged non-nullable, yet every string field starts as null and the setters accept
			// null.
			get { return _ClosedDetail; }
			set
			{
				ReportPropertyChanging("ClosedDetail", value);
				_ClosedDetail = value;
				ReportPropertyChanged("ClosedDetail");
			}
		}

		/// <summary>
		/// 类型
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

		/// <summary>
		/// 标志
		/// </summary>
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

		/// <summary>
		/// 状态
		/// </summary>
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
		/// 创建时间
		/// </summary>
		[Column(SortID = 17, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
		public DateTime CreateDate
		{
			// Nothing in this class fills CreateDate, CreateUser, ModifyDate or ModifyUser; each
			// keeps its default until set from outside.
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

		/// <summary>
		/// 修改时间
		/// </summary>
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

		/// <summary>
		/// 修改人
		/// </summary>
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
		/// 备注
		/// </summary>
		[Column(SortID = 21, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Remark
		{
			get { return _Remark; }
			set
			{
				// Remark is the last column at SortID 21; a new column follows this same block,
				// with all three name literals changed to the new property name.
				ReportPropertyChanging("Remark", value);
				_Remark = value;
				ReportPropertyChanged("Remark");
			}
		}

	}
}
