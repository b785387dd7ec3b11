/*
 * Links a problem to a problem property as one row of Proj_SubProjectProblemPropertyMapping.
 * ProblemKey and PropertyKey are non-nullable Int32 columns, ID is the identity and Key is the
 * primary key. Each setter reports the change to the EntityObject base before and after it stores
 * the value.
 */
using System;

namespace SOLVOTRA.Platform.Data.Entities
{ 
	/// <summary>
	/// 项目实施_项目信息_子项目问题属性关系
	/// </summary>
	[SOLVOTRA.ORM.Annotations.TableAttribute(TableName="Proj_SubProjectProblemPropertyMapping")]
	public class ProjSubProjectProblemPropertyMapping:SOLVOTRA.ORM.Engine.EntityObject<ProjSubProjectProblemPropertyMapping>
	{
		public ProjSubProjectProblemPropertyMapping()
		{}
		private int _ID;
		/// <summary>
		/// As in the other entities, the identity column is ID while the primary-key flag sits on
		/// Key below, so the two roles use different columns.
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=1,ColumnName="ID",IsIdentity=true,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int ID
		{
			get{ return _ID; }
			set{ ReportPropertyChanging("ID",value);  _ID=value;ReportPropertyChanged("ID");}
		}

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
		/// The class sets no rule against two rows with the same ProblemKey and PropertyKey pair;
		/// each link row is told apart only by its own Key. Both references read 0 until assigned.
		/// </summary>
		private int _ProblemKey;
		/// <summary>
		/// 问题关键字
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=3,ColumnName="ProblemKey",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int ProblemKey
		{
			get{ return _ProblemKey; }
			set{ ReportPropertyChanging("ProblemKey",value);  _ProblemKey=value;ReportPropertyChanged("ProblemKey");}
		}

		private int _PropertyKey;
		/// <summary>
		/// 问题属性关键字
		/// </summary>
		[SOLVOTRA.ORM.Annotations.ColumnAttribute(SortID=4,ColumnName="PropertyKey",IsIdentity=false,IsPrimaryKey=false,IsNullable=false,DataType=System.Data.DbType.Int32)]
		public int PropertyKey
		{
			get{ return _PropertyKey; }
			set{ ReportPropertyChanging("PropertyKey",value);  _PropertyKey=value;ReportPropertyChanged("PropertyKey");}
		}

	}
}
