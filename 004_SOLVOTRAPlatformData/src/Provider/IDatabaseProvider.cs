using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.Platform.Data.Provider
{
	/// <summary>
	/// 数据库对象提供者。
	/// </summary>
	internal interface IDatabaseProvider
	{
		/// <summary>
		/// 创建数据库对象。
		/// </summary>
		IDatabase CreateDatabase();

		/// <summary>
		/// 创建数据库对象，基于指定的数据连接串。
		/// </summary>
		/// <param name="connectionStringName">数据库连接串名字。</param>
		IDatabase CreateDatabase(string connectionStringName);
	}
}
