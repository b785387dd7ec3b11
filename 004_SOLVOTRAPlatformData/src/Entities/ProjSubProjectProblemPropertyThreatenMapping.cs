/*
 * Holds one row of the Proj_SubProjectProblemPropertyThreatenMapping table as four int properties,
 * each backed by a private field and described by a Column attribute. Every setter calls
 * ReportPropertyChanging with the new value before storing it and ReportPropertyChanged after, and
 * none compares or validates values.
 */
using SOLVOTRA.ORM.Annotations;
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
	[Table(TableName = "Proj_SubProjectProblemPropertyThreatenMapping")]
	public class ProjSubProjectProblemPropertyThreatenMapping : EntityObject<ProjSubProjectProblemPropertyThreatenMapping>
	{
		private int _ID;
		private int _Key;
		private int _MappingKey;
		private int _ThreatenKey;
		public ProjSubProjectProblemPropertyThreatenMapping() { }

		/// <summary>
		/// 唯一标识，自动递增
		/// </summary>
		[Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ID
		{
			// ID carries the identity flag while Key carries the primary-key flag, so the two can
			// hold different numbers for the same row.
			get { return _ID; }
			set
			{
				ReportPropertyChanging("ID", value);
				_ID = value;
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
		/// 问题路隐患及管理措施项目映射关系关键字
		/// </summary>
		[Column(SortID = 3, ColumnName = "MappingKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int MappingKey
		{
			get { return _MappingKey; }
			set
			{
				ReportPropertyChanging("MappingKey", value);
				_MappingKey = value;
				ReportPropertyChanged("MappingKey");
			}
		}

		/// <summary>
		/// 威胁隐患项目表main
		/// </summary>
		[Column(SortID = 5, ColumnName = "ThreatenKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
		public int ThreatenKey
		{
			// SortID here is 5, following 3 on MappingKey with 4 unused in this class, so SortID
			// is not a dense index; a new instance holds 0 in all four fields.
			get { return _ThreatenKey; }
			set
			{
				ReportPropertyChanging("ThreatenKey", value);
				_ThreatenKey = value;
				ReportPropertyChanged("ThreatenKey");
			}
		}

	}
}
