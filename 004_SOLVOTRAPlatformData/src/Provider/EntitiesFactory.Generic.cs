using System.Data.Common;
using System.Linq.Expressions;

using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Extensions;
using SOLVOTRA.ORM.DbAccess;
using SOLVOTRA.ORM.Engine;

using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.Platform.Data.Provider
{
    /// <summary>
    /// 实体对象类型的实体工厂。
    /// </summary>
    /// <typeparam name="T">实体对象类型。</typeparam>
    public class EntitiesFactory<T> : EntitiesFactory
        where T : EntityObject, new()
    {
        #region 内部属性、字段
        /// <summary>
        /// Cached accessor for T; it is filled on first use of EntitiesAccessor and then reused.
        /// </summary>
        private EntitiesAccessor<T> entitiesAccessor;

        #endregion

        #region 构造函数
        public EntitiesFactory()
            : base()
	    {

	    }   // end contructor EntitiesFactory()

        #endregion

        #region 实体对象创建与访问
        /// <summary>
        /// 创建实体对象一个的实例。
        /// </summary>
        /// <returns>实体对象实例。</returns>
        public T CreateEntity()
        {
            // Shortcut that fixes the type argument to T, so callers need not repeat it.
            return base.CreateEntity<T>();
        }   // end method CreateEntity()

        /// <summary>
        /// 创建实体对象一个的实例。
        /// </summary>
        /// <param name="identityValue">实体对象关联的主键值。</param>
        /// <returns>实体对象实例。</returns>
        public T CreateEntity(int identityValue)
        {
            // The identity value is forwarded to the base factory to initialize the new entity.
            return base.CreateEntity<T>(identityValue);
        }   // end method CreateEntity()

        /// <summary>
        /// 创建实体对象一个的实例。
        /// </summary>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">属性值。</param>
        /// <returns>实体对象实例。</returns>
        public T CreateEntity(string propertyName, object value)
        {
            return base.CreateEntity<T>(propertyName, value);
        }   // end method CreateEntity()


        /// <summary>
        /// 获取实体实例访问器。
        /// </summary>
        public EntitiesAccessor<T> EntitiesAccessor
        {
            get
            {
                // Fetched once and cached; a later change to Database does not refresh this cached
                // accessor.
                if (null == entitiesAccessor)
                {
                    entitiesAccessor = base.GetEntitiesAccessor<T>();
                }
                return entitiesAccessor;
            }
        }   // end property EntitiesAccessor

        /// <summary>
        /// 获取表访问器。
        /// </summary>
        public ITableAccessor TableAccessor
        {
            get
            {
                // Goes through EntitiesAccessor, so the table accessor comes from the same cached
                // accessor.
                return this.EntitiesAccessor.TableAccessor;
            }
        }   // end property TableAccessor

        #endregion

    }   // end class EntitiesFactory
}   // end namespace SOLVOTRA.Platform.Data.Provider
