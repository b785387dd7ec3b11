/*
 * Adds column-value queries on top of the generic entity factory. Each method hands the factory's
 * EntitiesAccessor, created on first use and then cached, plus a property name to the matching
 * static helper in EntityObjectExtensions, and returns that helper's result unchanged. GetMaxValue
 * and GetMinValue call their own helpers, while GetLimitValue passes the caller's LimitType
 * through.
 */
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.ORM.Extensions;

namespace SOLVOTRA.Platform.Data
{
    public class EntityObjectAccessor<T> : EntitiesFactory<T>
        where T : EntityObject, new()
    {
        public EntityObjectAccessor() : base() { }

        public bool IsExistsPropertyValue(string propertyName, object value)
        {
            return EntityObjectExtensions
                .IsExistsPropertyValue<T>(this.EntitiesAccessor, propertyName, value);
        }   // end method IsExistsPropertyValue()

        public object GetLimitValue(string propertyName, LimitType limitType)
        {
            return EntityObjectExtensions.GetLimitValue<T>(
                this.EntitiesAccessor, propertyName, limitType);
        }   // end method GetLimitValue()

        public object GetMaxValue(string propertyName)
        {
            return EntityObjectExtensions.GetMaxValue<T>(
                this.EntitiesAccessor, propertyName);
        }   // end method GetMaxValue()

        public object GetMinValue(string propertyName)
        {
            return EntityObjectExtensions.GetMinValue<T>(
                this.EntitiesAccessor, propertyName);
        }   // end method GetMinValue()
    }
}
