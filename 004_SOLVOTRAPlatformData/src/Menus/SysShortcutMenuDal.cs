using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.Menus
{
	/// <summary>
	/// This object represents the properties and methods of a table.
	/// </summary>
	public class SysShortcutMenuDal : EntityObjectAccessor<SysShortcutMenu>
	{
		/// <summary>
		/// Parameterless constructor; all data access comes from EntityObjectAccessor for
		/// SysShortcutMenu.
		/// </summary>
		public SysShortcutMenuDal()
		{
		}
	}
}
