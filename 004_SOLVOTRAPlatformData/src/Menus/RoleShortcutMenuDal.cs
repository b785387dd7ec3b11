/*
 * Declares a data-access class for ComShortcutMenuRoleMapping entities, adding nothing beyond
 * EntityObjectAccessor's members.
 */
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.Menus
{
    public class RoleShortcutMenuDal : EntityObjectAccessor<ComShortcutMenuRoleMapping>
    {

    }
}
