using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Data.Users
{
    /// <summary>
    /// Accessor for the ComUserView view model. All of its behaviour comes from the generic base
    /// class.
    /// </summary>
    public class UserDal : EntityObjectAccessor<ComUserView>
    {
    }
}
