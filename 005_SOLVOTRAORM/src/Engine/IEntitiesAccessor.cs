using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 表示针对特定的数据实体的对象访问器
    /// </summary>
    /// <typeparam name="T">数据实体泛型</typeparam>
    public interface IEntitiesAccessor<T> where T : EntityObject, new()
    {
        #region BeginTransaction
        /// <summary>
        /// 启动数据实体的事务操作
        /// </summary>
        /// <returns>表示事务的对象实例</returns>
        DbTransaction BeginTransaction();

        /// <summary>
        /// 启动数据实体的事务操作
        /// </summary>
        /// <param name="isolationLevel">表示事务锁定策略</param>
        /// <returns>表示事务的对象实例</returns>
        DbTransaction BeginTransaction(IsolationLevel isolationLevel);
        #endregion

        #region AddEntity
        /// <summary>
        /// 添加一个数据实体.
        /// </summary>
        /// <param name="entity">要添加的数据实体</param>
        /// <returns>操作影响的行数</returns>
        int AddEntity(T entity);

        /// <summary>
        /// 添加一批数据实体.
        /// </summary>
        /// <param name="entities">要添加的一批数据实体</param>
        /// <returns>操作影响的行数</returns>
        int AddEntity(T[] entities);

        /// <summary>
        /// 添加若干数据实体表指定列
        /// </summary>
        /// <param name="keys">表示数据实体表指定列</param>
        /// <returns>操作影响的行数</returns>
        int AddEntity(params IEntityKey[] keys);
        #endregion

        #region AddEntityWithTransaction
        /// <summary>
        /// 使用指定的事务对象，添加一个数据实体.
        /// </summary>
        /// <param name="transaction">进行添加操作的事务</param>
        /// <param name="entity">要添加的数据实体</param>
        /// <returns>操作影响的行数</returns>
        int AddEntity(DbTransaction transaction, T entity);

        /// <summary>
        /// 使用指定的事务对象，添加一批数据实体.
        /// </summary>
        /// <param name="transaction">进行添加操作的事务</param>
        /// <param name="entities">要添加的一批数据实体</param>
        /// <returns>操作影响的行数</returns>
        int AddEntity(DbTransaction transaction, T[] entities);

        /// <summary>
        /// 使用指定的事务对象，添加若干数据实体表指定列
        /// </summary>
        /// <param name="transaction">进行添加操作的事务</param>
        /// <param name="keys">表示数据实体表指定列</param>
        /// <returns>操作影响的行数</returns>
        int AddEntity(DbTransaction transaction, params IEntityKey[] keys);
        #endregion

        #region UpdateEntity
        /// <summary>
        /// 更新一个数据实体.
        /// </summary>
        /// <param name="entity">要更新的数据实体</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(T entity);

        /// <summary>
        /// 根据主键名更新一个数据实体.
        /// </summary>
        /// <param name="entity">要更新的数据实体</param>
        /// <param name="masterKeyName">主键名</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(T entity, string masterKeyName);

        /// <summary>
        /// 更新一批数据实体.
        /// </summary>
        /// <param name="entities">要更新的一批数据实体</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(params T[] entities);

        /// <summary>
        /// 根据主键名更新一批数据实体.
        /// </summary>
        /// <param name="masterKeyName">主键名</param>
        /// <param name="entities">要更新的一批数据实体</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(string masterKeyName, params T[] entities);

        /// <summary>
        /// 更新若干数据实体表指定列
        /// </summary>
        /// <param name="keys">表示数据实体表指定列</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(params IEntityKey[] keys);

        /// <summary>
        /// 根据主键名更新若干数据实体表指定列
        /// </summary>
        /// <param name="masterKeyName">主键名</param>
        /// <param name="keys">表示数据实体表指定列</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(string masterKeyName, params IEntityKey[] keys);
        #endregion

        #region UpdateEntityWithTransaction
        /// <summary>
        /// 使用指定的事务对象，更新一个数据实体.
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="entity">要更新的数据实体</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(DbTransaction transaction, T entity);

        /// <summary>
        /// 使用指定的事务对象，根据主键名称更新一个数据实体.
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="entity">要更新的数据实体</param>
        /// <param name="masterKeyName">主键名</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(DbTransaction transaction, T entity, string masterKeyName);

        /// <summary>
        /// 使用指定的事务对象，更新一批数据实体.
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="entity">要更新的一批数据实体</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(DbTransaction transaction, params T[] entity);

        /// <summary>
        /// 使用指定的事务对象，根据主键名称更新一批数据实体.
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="masterKeyName">主键名</param>
        /// <param name="entities">要更新的一批数据实体</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(DbTransaction transaction, string masterKeyName, params T[] entities);

        /// <summary>
        /// 使用指定的事务对象，更新若干数据实体表指定列
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="keys">表示数据实体表指定列</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(DbTransaction transaction, params IEntityKey[] keys);

        /// <summary>
        /// 使用指定的事务对象，根据主键名称更新若干数据实体表指定列
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="masterKeyName">主键名</param>
        /// <param name="keys">表示数据实体表指定列</param>
        /// <returns>操作影响的行数</returns>
        int UpdateEntity(DbTransaction transaction, string masterKeyName, params IEntityKey[] keys);
        #endregion

        #region DeleteEntity
        /// <summary>
        /// 删除一个数据实体.
        /// </summary>
        /// <param name="masterKey">要删除的数据实体的主键属性</param>
        /// <returns>操作影响的行数</returns>
        int DeleteEntity(IEntityKey masterKey);

        /// <summary>
        /// 删除一批数据实体.
        /// </summary>
        /// <param name="masterKeys">要删除的一批数据实体的主键属性</param>
        /// <returns>操作影响的行数</returns>
        int DeleteEntity(params IEntityKey[] masterKeys);
        #endregion

        #region DeleteEntityWithTransaction
        /// <summary>
        /// 使用指定的事务对象，删除一个数据实体.
        /// </summary>
        /// <param name="transaction">进行删除操作的事务</param>
        /// <param name="masterKey">要删除的数据实体的主键属性</param>
        /// <returns>操作影响的行数</returns>
        int DeleteEntity(DbTransaction transaction, IEntityKey masterKey);

        /// <summary>
        /// 使用指定的事务对象，删除一批数据实体.
        /// </summary>
        /// <param name="transaction">进行删除操作的事务</param>
        /// <param name="masterKeys">要删除的一批数据实体的主键属性</param>
        /// <returns>操作影响的行数</returns>
        int DeleteEntity(DbTransaction transaction, params IEntityKey[] masterKeys);
        #endregion

        /// <summary>
        /// 创建一个数据实体泛型
        /// </summary>
        /// <returns>数据实体</returns>
        T CreateEntity();

        #region QueryAll
        /// <summary>
        /// 查询全部数据实体.
        /// </summary>
        /// <returns>表示数据实体列表</returns>
        IList<T> QueryAll();
        #endregion

        #region QueryAllWithTransaction
        /// <summary>
        /// 使用指定的事务对象，查询全部数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> QueryAll(DbTransaction transaction);
        #endregion

        #region Query
        /// <summary>
        /// 根据传入的实体主键属性查询相关的数据实体.
        /// </summary>
        /// <param name="entityKey">实体主键属性</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(IEntityKey entityKey);

        /// <summary>
        /// 根据传入的条件表达式查询相关的数据实体.
        /// </summary>
        /// <param name="conditionExpression">表示条件表达式的字符串.</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(string conditionExpression);

        /// <summary>
        /// Parameter values that go with conditionExpression. This interface has no List overload,
        /// so Query("Name", null) compiles and binds here with a null array, not to Query(string,
        /// object); cast null to object to query by key name and a null value. An expression alone
        /// binds to Query(string), and one DbParameter as the second argument also binds here.
        /// </summary>
        IList<T> Query(string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// 根据传入的条件查询相关的数据实体.
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(string entityKeyName, object entityKeyValue);

        /// <summary>
        /// 根据传入的条件查询相关的数据实体.
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue);
        #endregion

        #region QueryWithTransaction
        /// <summary>
        /// 使用指定的事务对象，根据传入的实体主键属性查询相关的数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKey">实体主键属性</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(DbTransaction transaction, IEntityKey entityKey);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式查询相关的数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="conditionExpression">表示条件表达式的字符串.</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(DbTransaction transaction, string conditionExpression);

        /// <summary>
        /// Counterpart of Query(string, params DbParameter[]) that runs under the given
        /// transaction. Query(transaction, "Name", null) likewise binds here rather than to
        /// Query(DbTransaction, string, object) unless the null is cast to object.
        /// </summary>
        IList<T> Query(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式查询相关的数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(DbTransaction transaction, string entityKeyName, object entityKeyValue);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式查询相关的数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体列表</returns>
        IList<T> Query(DbTransaction transaction, string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue);
        #endregion

        #region QuerySingle
        /// <summary>
        /// 获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="entityKey">实体主键属性</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(IEntityKey entityKey);

        /// <summary>
        /// 根据传入的条件表达式获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="conditionExpression">表示条件表达式的字符串.</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(string conditionExpression);

        /// <summary>
        /// Same binding rules as Query: QuerySingle("Name", null) reaches this overload with a null
        /// array, not QuerySingle(string, object). Cast null to object to select by key name and a
        /// null value. One DbParameter after the expression also binds here.
        /// </summary>
        T QuerySingle(string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// 根据传入的条件获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(string entityKeyName, object entityKeyValue);

        /// <summary>
        /// 根据传入的条件获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue);

        #endregion

        #region QuerySingleWithTransaction
        /// <summary>
        /// 使用指定的事务对象，根据传入的实体主键属性获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKey">实体主键属性</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(DbTransaction transaction, IEntityKey entityKey);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="conditionExpression">表示条件表达式的字符串.</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(DbTransaction transaction, string conditionExpression);

        /// <summary>
        /// Counterpart of QuerySingle(string, params DbParameter[]) that runs under the given
        /// transaction. A literal null as the third argument binds here rather than to
        /// QuerySingle(DbTransaction, string, object).
        /// </summary>
        T QuerySingle(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(DbTransaction transaction, string entityKeyName, object entityKeyValue);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件获取一个满足条件的单个数据实体.
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <returns>表示数据实体</returns>
        T QuerySingle(DbTransaction transaction, string entityKeyName, ComparisonOperator compareOperator, object entityKeyValue);
        #endregion

        #region Query Paging
        /// <summary>
        /// 查询分页
        /// </summary>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging();

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="entityKey">实体主键属性</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(IEntityKey entityKey,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="conditionExpression">条件</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(string conditionExpression, 
                                        int pageSize, 
                                        int pageIndex, 
                                        string orderby);

        /// <summary>
        /// Paged query with parameter values for the condition. Omitting the values binds to the
        /// four-argument overload above. A literal null as the last argument binds here with a null
        /// array.
        /// </summary>
        EntityPagingData<T> QueryPaging(string conditionExpression, 
                                        int pageSize, 
                                        int pageIndex, 
                                        string orderby, 
                                        params DbParameter[] parameterValues);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(string entityKeyName,
                                        object entityKeyValue,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(string entityKeyName,
                                        ComparisonOperator compareOperator,
                                        object entityKeyValue,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(PagingParameter pagingParameter);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="entityKey">实体主键属性</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(IEntityKey entityKey, PagingParameter pagingParameter);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="conditionExpression">条件</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(string conditionExpression, PagingParameter pagingParameter);

        /// <summary>
        /// QueryPaging(expr, pagingParameter, null) binds here with a null array, not to
        /// QueryPaging(string, object, PagingParameter), because PagingParameter is a closer match
        /// for the second argument than object.
        /// </summary>
        EntityPagingData<T> QueryPaging(string conditionExpression, 
                                        PagingParameter pagingParameter, 
                                        params DbParameter[] parameterValues);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(string entityKeyName,
                                        object entityKeyValue,
                                        PagingParameter pagingParameter);

        /// <summary>
        /// 查询分页
        /// </summary>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(string entityKeyName,
                                        ComparisonOperator compareOperator,
                                        object entityKeyValue,
                                        PagingParameter pagingParameter);
        #endregion

        #region Query Paging With Transaction
        /// <summary>
        /// 使用指定的事务对象，查询全部数据实体
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKey">实体主键属性</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        IEntityKey entityKey,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="conditionExpression">条件</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string conditionExpression,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// Counterpart of the five-argument parameterised paging query that runs under the given
        /// transaction. Omitting the values binds to the five-argument transaction overload.
        /// </summary>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string conditionExpression,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby,
                                        params DbParameter[] parameterValues);

        /// <summary>
        ///  使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string entityKeyName,
                                        object entityKeyValue,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string entityKeyName,
                                        ComparisonOperator compareOperator,
                                        object entityKeyValue,
                                        int pageSize,
                                        int pageIndex,
                                        string orderby);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction, PagingParameter pagingParameter);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKey">实体主键属性</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction, IEntityKey entityKey, PagingParameter pagingParameter);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="conditionExpression">条件</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter);

        /// <summary>
        /// Counterpart of QueryPaging(string, PagingParameter, params DbParameter[]) that runs
        /// under the given transaction. A literal null as the last argument binds here rather than
        /// to the overload taking a key name and value.
        /// </summary>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string conditionExpression,
                                        PagingParameter pagingParameter,
                                        params DbParameter[] parameterValues);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>        
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string entityKeyName,
                                        object entityKeyValue,
                                        PagingParameter pagingParameter);

        /// <summary>
        /// 使用指定的事务对象，查询分页
        /// </summary>
        /// <param name="transaction">进行查询操作的事务</param>
        /// <param name="entityKeyName">用来查询的实体键名.</param>
        /// <param name="compareOperator">用来查询的比较操作符</param>
        /// <param name="entityKeyValue">用来查询实体键的值.</param>
        /// <param name="pagingParameter">分页查询参数</param>
        /// <returns>分页数据</returns>
        EntityPagingData<T> QueryPaging(DbTransaction transaction,
                                        string entityKeyName,
                                        ComparisonOperator compareOperator,
                                        object entityKeyValue,
                                        PagingParameter pagingParameter);
        #endregion
    }
}
