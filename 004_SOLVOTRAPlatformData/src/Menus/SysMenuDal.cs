/*
 * Declares a data-access class for SysMenu entities, adding nothing beyond EntityObjectAccessor's
 * own members.
 */
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.Menus
{
    public class SysMenuDal : EntityObjectAccessor<SysMenu>
    {
    }
}
