using System;
using System.Data;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 表示附带页面信息的实体集合对象的读类。
    /// </summary>
    public class EntityPagingData<T>
        : PagingData where T: EntityObject, new()
    {

        /// <summary>
        /// 初始化 EntityPagingData 函数的新实例。
        /// </summary>
        public EntityPagingData()
        { }

        /// <summary>
        /// 使用数据表的页面设置模式初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="pageSize">页面尺寸，即每页面需要显示的行数。</param>
        /// <param name="pageIndex">页码，即分页后的页面索引。</param>
        /// <param name="rowCount">数据表或数据视图最大行数，即数据源的总行数。</param>
        public EntityPagingData(Int32 pageSize, Int32 pageIndex, Int32 rowCount)
            : base(pageSize, pageIndex, rowCount)
        { }

        /// <summary>
        /// 使用数据表的页面设置模式和数据表初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="pageSize">页面尺寸，即每页面需要显示的行数。</param>
        /// <param name="pageIndex">页码，即分页后的页面索引。</param>
        /// <param name="rowCount">数据表或数据视图最大行数，即数据源的总行数。</param>
        /// <param name="data">数据表或数据视图。</param>
        public EntityPagingData(Int32 pageSize, Int32 pageIndex, Int32 rowCount, DataTable data)
            : base(pageSize, pageIndex, rowCount, data)
        { }

        /// <summary>
        /// 使用页面数据实例初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="pagingData">页面数据实例。</param>
        public EntityPagingData(PagingData pagingData)
            : this(pagingData.PageSize, pagingData.PageIndex, pagingData.RowCount, pagingData.Data)
        { }

        /// <summary>
        /// 使用 IDatabase 实例初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="database">IDatabase 实例对象。</param>
        public EntityPagingData(IDatabase database)
            : this()
        {
            // The chain leaves paging values and data at the PagingData defaults; only the
            // database is set.
            this.Database = database;
        }

        /// <summary>
        /// 使用数据表的页面设置模式和 IDatabase 实例初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="pageSize">页面尺寸，即每页面需要显示的行数。</param>
        /// <param name="pageIndex">页码，即分页后的页面索引。</param>
        /// <param name="rowCount">数据表或数据视图最大行数，即数据源的总行数。</param>
        /// <param name="database">IDatabase 实例对象。</param>
        public EntityPagingData(Int32 pageSize, Int32 pageIndex, Int32 rowCount, IDatabase database)
            : this(pageSize, pageIndex, rowCount)
        {
            // The database is assigned after the paging values are set by the chained constructor.
            this.Database = database;
        }

        /// <summary>
        /// 使用数据表的页面设置模式、数据表和 IDatabase 实例初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="pageSize">页面尺寸，即每页面需要显示的行数。</param>
        /// <param name="pageIndex">页码，即分页后的页面索引。</param>
        /// <param name="rowCount">数据表或数据视图最大行数，即数据源的总行数。</param>
        /// <param name="data">数据表或数据视图。</param>
        /// <param name="database">IDatabase 实例对象。</param>
        public EntityPagingData(Int32 pageSize, Int32 pageIndex, Int32 rowCount, DataTable data, IDatabase database)
            : this(pageSize, pageIndex, rowCount, data)
        {
            // The database is assigned after the base has stored the page settings and the data
            // table.
            this.Database = database;
        }

        /// <summary>
        /// 使用页面数据实例和 IDatabase 实例初始化 EntityPagingData 类型的新实例。
        /// </summary>
        /// <param name="pagingData">页面数据实例。</param>
        /// <param name="database">IDatabase 实例对象。</param>
        public EntityPagingData(PagingData pagingData, IDatabase database)
            : this(pagingData)
        {
            // The chained constructor copies PageSize, PageIndex, RowCount and Data from the
            // source, and then the database is set.
            this.Database = database;
        }

        #region Properties 属性
        //-----------------------------------------------------------
        //以下是公共属性和属性分部方法的定义。

        /// <summary>
        /// 获取或设置指定类型的 IDatabase 实例对象。
        /// </summary>
        public IDatabase Database
        {
            // Entities reads this database to build the entities, so it should be set before
            // Entities is read.
            get { return _database; }
            set { _database = value; }
        }
        private IDatabase _database;
        #endregion

        #region Methods 方法
        //-----------------------------------------------------------
        //以下是方法的定义。

        /// <summary>
        /// 创建一个对象引用的新实例。
        /// </summary>
        /// <returns>EntityPagingData&lt;T&gt; 类型的新实例。</returns>
        public static EntityPagingData<T> Create()
        {
            return new EntityPagingData<T>();
        }

        /// <summary>
        /// 使用数据表的页面设置模式，创建一个对象引用的新实例。
        /// </summary>
        /// <param name="pageSize">页面尺寸，即每页面需要显示的行数。</param>
        /// <param name="pageIndex">页码，即分页后的页面索引。</param>
        /// <param name="rowCount">数据表或数据视图最大行数，即数据源的总行数。</param>
        /// <returns>EntityPagingData&lt;T&gt; 类型的新实例。</returns>
        public static EntityPagingData<T> Create(Int32 pageSize, Int32 pageIndex, Int32 rowCount)
        {
            return new EntityPagingData<T>(pageSize, pageIndex, rowCount);
        }

        /// <summary>
        /// 使用页面数据实例，创建一个对象引用的新实例。
        /// </summary>
        /// <param name="pagingData">页面数据实例。</param>
        /// <returns>EntityPagingData&lt;T&gt; 类型的新实例。</returns>
        public static EntityPagingData<T> Create(PagingData pagingData)
        {
            return new EntityPagingData<T>(pagingData);
        }

        /// <summary>
        /// 使用指定类型的 IDatabase 实例对象，创建一个对象引用的新实例。
        /// </summary>
        /// <param name="database">指定类型的 IDatabase 实例对象。</param>
        /// <returns>EntityPagingData&lt;T&gt; 类型的新实例。</returns>
        public static EntityPagingData<T> Create(IDatabase database)
        {
            // Uses the factory without the database and then sets it, which gives the same result
            // as the IDatabase constructor.
            EntityPagingData<T> result = Create();
            result.Database = database;
            return result;
        }

        /// <summary>
        /// 使用数据表的页面设置模式和指定类型的 IDatabase 实例对象，创建一个对象引用的新实例。
        /// </summary>
        /// <param name="pageSize">页面尺寸，即每页面需要显示的行数。</param>
        /// <param name="pageIndex">页码，即分页后的页面索引。</param>
        /// <param name="rowCount">数据表或数据视图最大行数，即数据源的总行数。</param>
        /// <param name="database">指定类型的 IDatabase 实例对象。</param>
        /// <returns>EntityPagingData&lt;T&gt; 类型的新实例。</returns>
        public static EntityPagingData<T> Create(Int32 pageSize, Int32 pageIndex, Int32 rowCount, IDatabase database)
        {
            EntityPagingData<T> result = Create(pageSize, pageIndex, rowCount);
            result.Database = database;
            return result;
        }

        /// <summary>
        /// 使用页面数据实例和 IDatabase 实例，创建一个对象引用的新实例。
        /// </summary>
        /// <param name="pagingData">页面数据实例。</param>
        /// <param name="database">IDatabase 实例对象。</param>
        /// <returns>EntityPagingData&lt;T&gt; 类型的新实例。</returns>
        public static EntityPagingData<T> Create(PagingData pagingData, IDatabase database)
        {
            EntityPagingData<T> result = Create(pagingData);
            result.Database = database;
            return result;
        }
        #endregion


        /// <summary>
        /// Builds a new entity array from Data on every read, so repeated reads give separate
        /// objects and repeat the conversion work.
        /// </summary>
        public T[] Entities {
            get
            {
                // The conversion takes Database along with the data rows, so both Data and
                // Database must be set first.
                return this.Data.ToEntities<T>(Database);
            }
        }
    }
}
