using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.Menus
{
	/// <summary>
	/// This object represents the properties and methods of a table.
	/// </summary>
	public class UserMenuDal : EntityObjectAccessor<ComMenuUserMapping>
	{
		/// <summary>
		/// Parameterless constructor; all data access comes from EntityObjectAccessor for
		/// ComMenuUserMapping.
		/// </summary>
		public UserMenuDal()
		{
		}
	}
}
