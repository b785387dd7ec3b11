using SOLVOTRA.Utility;

namespace SOLVOTRA.Platform.Data.ViewModel
{
    /// <summary>
    /// A view model: an object that hands out extra named values for display, written to JSON
    /// ahead of the entity's own columns (JsonFormatExtensions.ToJsonSpan).
    /// </summary>
    public interface IViewModel
    {
        /// <summary>
        /// The extra named values of this view.
        /// </summary>
        NameObjectCollection GetValues();
    }
}
