/*
 * Maps one row of the Proj_Project table onto a change-reporting entity derived from
 * EntityObject<ProjProject>. Each property wraps a private field and is described to the mapping
 * layer by a Column attribute. Each setter reports the change before and after storing the new
 * value. Besides the ID and Key columns, the class holds integer links to other records, planned
 * start and stop dates, classification bytes and audit columns.
 */
using System;
using System.Data;
using System.ComponentModel;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
	/// <summary>
	/// 项目表[Proj_Project]
	/// </summary>
	[Table(TableName = "Proj_Project")]
	public class ProjProject : EntityObject<ProjProject>
	{
		/// <summary>
		/// 实体对象构造函数
		/// </summary>
		public ProjProject() { }
	
		/// <summary>
		/// Identity and primary key are split between ID and Key, so a lookup by the
		/// attribute-marked primary key goes through Key, not ID.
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
				// Passing value to ReportPropertyChanging while _ID is still unchanged lets the
				// callee see the old and new values at once. The second call takes only the name,
				// after the store.
				ReportPropertyChanging("ID",value);
				_ID = value;  
				ReportPropertyChanged ("ID");
			}
		}
		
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
		
		private string _Code;
		/// <summary>
		/// 项目编码
		/// </summary>
		[Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
		public string Code
		{
			get { return _Code; }
			set 
			{  
				ReportPropertyChanging("Code",value);
				_Code = value;  
				ReportPropertyChanged ("Code");
			}
		}
		
		private string _Name;
		/// <summary>
		/// 项目名称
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
		
		/// <summary>
		/// SortID jumps from 4 on Name to 6 here, and later skips 8, 10, 14 and 15. SortID orders
		/// the columns but is not a count or a dense index of the properties.
		/// </summary>
		private int _PlanProjKey;
		/// <summary>
		/// 计划项目(用于加载查询条件), 项目分类标准,业务规则设置
		/// </summary>
		[Column(SortID = 6, ColumnName = "PlanProjKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int PlanProjKey
		{
			get { return _PlanProjKey; }
			set 
			{  
				ReportPropertyChanging("PlanProjKey",value);
				_PlanProjKey = value;  
				ReportPropertyChanged ("PlanProjKey");
			}
		}
		
		/// <summary>
		/// ManagerKey and BusiMgrKey are plain Int32 values rather than references. Both are marked
		/// not nullable, so a link that was never set holds 0, the int default.
		/// </summary>
		private int _ManagerKey;
		/// <summary>
		/// 项目负责人(员工关联)
		/// </summary>
		[Column(SortID = 7, ColumnName = "ManagerKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ManagerKey
		{
			get { return _ManagerKey; }
			set 
			{  
				ReportPropertyChanging("ManagerKey",value);
				_ManagerKey = value;  
				ReportPropertyChanged ("ManagerKey");
			}
		}
		
		private int _BusiMgrKey;
		/// <summary>
		/// 客户经理(员工关联)
		/// </summary>
		[Column(SortID = 9, ColumnName = "BusiMgrKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int BusiMgrKey
		{
			get { return _BusiMgrKey; }
			set 
			{  
				ReportPropertyChanging("BusiMgrKey",value);
				_BusiMgrKey = value;  
				ReportPropertyChanged ("BusiMgrKey");
			}
		}
		
		/// <summary>
		/// IsApproval is an Int32 column rather than a bool, so the setter accepts any integer.
		/// Whatever value means approved is read elsewhere.
		/// </summary>
		private int _IsApproval;
		/// <summary>
		/// 是否审核通过(有多个项目可选择审核项目)
		/// </summary>
		[Column(SortID = 11, ColumnName = "IsApproval", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int IsApproval
		{
			get { return _IsApproval; }
			set 
			{  
				ReportPropertyChanging("IsApproval",value);
				_IsApproval = value;  
				ReportPropertyChanged ("IsApproval");
			}
		}
		
		/// <summary>
		/// StartDate and StopDate have independent setters, and nothing here checks that StopDate
		/// falls on or after StartDate.
		/// </summary>
		private System.DateTime _StartDate;
		/// <summary>
		/// 项目计划开始日期
		/// </summary>
		[Column(SortID = 12, ColumnName = "StartDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
		public System.DateTime StartDate
		{
			get { return _StartDate; }
			set 
			{  
				ReportPropertyChanging("StartDate",value);
				_StartDate = value;  
				ReportPropertyChanged ("StartDate");
			}
		}
		
		private System.DateTime _StopDate;
		/// <summary>
		/// 项目计划结束日期
		/// </summary>
		[Column(SortID = 13, ColumnName = "StopDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
		public System.DateTime StopDate
		{
			get { return _StopDate; }
			set 
			{  
				ReportPropertyChanging("StopDate",value);
				_StopDate = value;  
				ReportPropertyChanged ("StopDate");
			}
		}
		
		private int _ProgressKey;
		/// <summary>
		/// 项目进度
		/// </summary>
		[Column(SortID = 16, ColumnName = "ProgressKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ProgressKey
		{
			get { return _ProgressKey; }
			set 
			{  
				ReportPropertyChanging("ProgressKey",value);
				_ProgressKey = value;  
				ReportPropertyChanged ("ProgressKey");
			}
		}
		
		/// <summary>
		/// Description and ClosedDetail use DbType.String, the Unicode string type, whereas Code
		/// above uses DbType.AnsiString, the non-Unicode one.
		/// </summary>
		private string _Description;
		/// <summary>
		/// 项目描述信息
		/// </summary>
		[Column(SortID = 17, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string Description
		{
			get { return _Description; }
			set 
			{  
				ReportPropertyChanging("Description",value);
				_Description = value;  
				ReportPropertyChanged ("Description");
			}
		}
		
		private string _ClosedDetail;
		[Column(SortID = 18, ColumnName = "ClosedDetail", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
		public string ClosedDetail
		{
			get { return _ClosedDetail; }
			set 
			{  
				ReportPropertyChanging("ClosedDetail",value);
				_ClosedDetail = value;  
				ReportPropertyChanged ("ClosedDetail");
			}
		}
		
		/// <summary>
		/// Type holds its code in one byte, 0 to 255, and the setter does not limit it to the two
		/// values named in the summary.
		/// </summary>
		private byte _Type;
		/// <summary>
		/// 项目类型, 可选值: [01]内部 [02]对外
		/// </summary>
		[Column(SortID = 19, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
		
		private byte _Flag;
		/// <summary>
		/// 数据状态, 可选值: 正常/归档/删除
		/// </summary>
		[Column(SortID = 20, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
		
		/// <summary>
		/// Status has no summary and, unlike Flag above it, no listed values. It is a separate byte
		/// column with its own change reports.
		/// </summary>
		private byte _Status;
		[Column(SortID = 21, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
		/// The class never fills the four audit columns itself. An entity built with the
		/// parameterless constructor keeps CreateDate and ModifyDate at DateTime.MinValue and both
		/// user fields at 0 until a caller sets them.
		/// </summary>
		private System.DateTime _CreateDate;
		[Column(SortID = 22, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
		[Column(SortID = 23, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
		[Column(SortID = 24, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
		[Column(SortID = 25, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
		/// Each setter passes its property name as a string literal. Renaming a property without
		/// editing that literal would make its reports name a property that no longer exists.
		/// </summary>
		private string _Remark;
		[Column(SortID = 26, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
