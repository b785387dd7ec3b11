using System;
using SOLVOTRA.ORM;

namespace SOLVOTRA.Platform.Data.Configuration
{
	/// <summary>
	/// 程序运行环境。
	/// </summary>
	public static class Environment
	{
		/// <summary>
		/// 主要运行数据库连接串名字。
		/// </summary>
		public const string ConnectionStringName = "ISWMP";
	}
}
