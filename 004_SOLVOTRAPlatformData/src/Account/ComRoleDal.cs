using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Account
{
	/// <summary>
	/// 公司角色表[公司角色表]数据操作类Dal层。
	/// </summary>	
	public class ComRoleDal : EntityObjectAccessor<ComRole>
	{
	}
}
