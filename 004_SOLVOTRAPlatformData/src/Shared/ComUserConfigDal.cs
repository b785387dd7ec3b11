/*
 * Binds the column-query accessor to ComUserConfig, adding only a parameterless constructor.
 */
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.DbAccess;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Data.Shared
{
    public class ComUserConfigDal : EntityObjectAccessor<ComUserConfig>
    {
        public ComUserConfigDal()
            : base()
        {
        }
    }
}
