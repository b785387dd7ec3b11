using System.Collections.Generic;

using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Account;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.ViewModel
{
    /// <summary>
    /// A user as the pages see it: the Com_User row (the table comes from ComUser's [Table],
    /// so the view can be saved like a ComUser) plus the name of the user's role.
    /// </summary>
    public class ComUserView : ComUser, IViewModel
    {
        public ComUserView()
        {
        }

        /// <summary>
        /// RoleName: Com_Role.Name of RoleKey, or null when no such role exists.
        /// </summary>
        public NameObjectCollection GetValues()
        {
            IList<ComRole> roles = new ComRoleDal().EntitiesAccessor.Query("Key", RoleKey);
            NameObjectCollection values = new NameObjectCollection();
            values.Add(new NameObject("RoleName", roles.Count > 0 ? roles[0].Name : null));
            return values;
        }
    }
}
