/*
 * Declares a data-access class for SysMenuView rows, adding nothing beyond EntityObjectAccessor's
 * own members.
 */
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Data.Menus
{
    public class SysMenuViewDal : EntityObjectAccessor<SysMenuView>
    {
    }
}
