using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Data.Shared
{
    /// <summary>
    /// Accessor for the ComIcon entity. All of its behaviour comes from the generic base class.
    /// </summary>
    public class IconDal : EntityObjectAccessor<ComIcon>
    {
    }
}
