using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.DbAccess;

namespace SOLVOTRA.Platform.Data.Provider
{
    public class EntitiesFactory : EntitiesFactoryBase
    {
        #region 公用静态方法与字段
        /// <summary>
        /// A single shared default factory, created on first use and kept for the life of the
        /// process.
        /// </summary>
        private static EntitiesFactory instance;
        
        /// <summary>
        /// 获取实体工厂默认的实例。
        /// </summary>
        public static EntitiesFactory DefaultInstance
        {
            get
            {
                // Created lazily; all callers of DefaultInstance get the same object and so the
                // same default database.
                if (null == instance)
                {
                    instance = new EntitiesFactory();
                }   // end if (null == instance)
                return instance;
            }
        }   // end property DefaultInstance

        #endregion

        #region 构造函数

        public EntitiesFactory() : base() { }

        /// <summary>
        /// Passes the database to the base constructor, which throws ArgumentNullException when it
        /// is null.
        /// </summary>
        public EntitiesFactory(Utility.DataAccess.IDatabase database)
            : base(database)
        {

        }   // end constructor EntitiesFactory()

        #endregion
    }   // end class EntitiesFactory
}   // end namespace SOLVOTRA.Platform.Data.Provider
