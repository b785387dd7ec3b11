using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using SOLVOTRA.ORM.DbAccess.Instrumentation;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.ORM.DbAccess
{
    /// <summary>
    /// 表示针对特定的数据表的对象访问器
    /// </summary>
    public interface ITableAccessor
    {
        /// <summary>
        /// 开始对数据表的事务性操作
        /// </summary>
        /// <returns>表示事务的对象实例</returns>
        DbTransaction BeginTransaction();

        /// <summary>
        /// 开始对数据表的事务性操作
        /// </summary>
        /// <param name="isolationLevel">指定用于对数据表的事务性锁定策略</param>
        /// <returns>表示事务的对象实例</returns>
        DbTransaction BeginTransaction(IsolationLevel isolationLevel);

        /// <summary>
        /// 根据传入的条件表达式删除相关的数据行
        /// </summary>
        /// <param name="conditionExpression">表示条件表达式的字符串</param>
        /// <returns>操作影响的行数</returns>
        int Delete(string conditionExpression);

        /// <summary>
        /// Parameter values that go with conditionExpression. A call with only the expression binds
        /// to Delete(string), not here. A single DbParameter as the second argument binds here
        /// rather than to Delete(string, object), because DbParameter is a closer match than
        /// object.
        /// </summary>
        int Delete(string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. Delete("col", null) does not compile: this overload,
        /// the params form and Delete(string, object) all accept null. Cast null to object to reach
        /// the column and value form.
        /// </summary>
        int Delete(string conditionExpression, List<DbParameter> parameterValues);

        /// <summary>
        /// 根据传入的条件删除相关的数据行
        /// </summary>        
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>操作影响的行数</returns>
        int Delete(string columnName, object value);

        /// <summary>
        /// 根据传入的条件删除相关的数据行
        /// </summary>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>操作影响的行数</returns>
        int Delete(string columnName, ComparisonOperator compareOperator, object value);

        /// <summary>
        /// 删除全部的数据行
        /// </summary>
        /// <returns>操作影响的行数</returns>
        int DeleteAll();

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式删除相关的数据行
        /// </summary>
        /// <param name="transaction">进行删除操作的事务</param>
        /// <param name="conditionExpression">表示条件表达式的字符串</param>
        /// <returns>操作影响的行数</returns>
        int Delete(DbTransaction transaction, string conditionExpression);

        /// <summary>
        /// Counterpart of Delete(string, params DbParameter[]) that runs under the given
        /// transaction; the same overload rules apply with the transaction as the first argument.
        /// </summary>
        int Delete(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// With a literal null as the third argument, this overload, the params form and
        /// Delete(DbTransaction, string, object) are ambiguous. Cast null to object for the column
        /// and value form.
        /// </summary>
        int Delete(DbTransaction transaction, string conditionExpression, List<DbParameter> parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件删除相关的数据行
        /// </summary>            
        /// <param name="transaction">进行删除操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>操作影响的行数</returns>
        int Delete(DbTransaction transaction, string columnName, object value);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件删除相关的数据行
        /// </summary>
        /// <param name="transaction">进行删除操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>操作影响的行数</returns>
        int Delete(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value);

        /// <summary>
        /// 删除全部的数据行
        /// </summary>
        /// <param name="transaction">进行删除操作的事务</param>
        /// <returns>操作影响的行数</returns>
        int DeleteAll(DbTransaction transaction);

        /// <summary>
        /// 插入一批数值行
        /// </summary>
        /// <param name="data">指定的用来传递一批数值的数据表</param>
        /// <returns>操作影响的行数</returns>
        int Insert(DataTable data);

        /// <summary>
        /// 向数据表插入一批数值行
        /// </summary>
        /// <param name="parameterValues">为插入的数值行所指定的列名以及要插入的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Insert(params DbField[] parameterValues);

        /// <summary>
        /// 向数据表插入一批数值行
        /// </summary>
        /// <param name="parameterValues">为插入的数值行所指定的列名以及要插入的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Insert(DbFieldCollection parameterValues);

        /// <summary>
        /// 使用指定的事务对象，向数据表插入一批数值行
        /// </summary>
        /// <param name="transaction">进行插入操作的事务</param>
        /// <param name="data">指定的用来传递一批数值的数据表</param>
        /// <returns>操作影响的行数</returns>
        int Insert(DbTransaction transaction, DataTable data);

        /// <summary>
        /// 使用指定的事务对象，向数据表插入一批数值行
        /// </summary>
        /// <param name="transaction">进行插入操作的事务</param>
        /// <param name="parameterValues">为插入的数值行所指定的列名以及要插入的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Insert(DbTransaction transaction, params DbField[] parameterValues);

        /// <summary>
        /// 使用指定的事务对象，向数据表插入一批数值行
        /// </summary>
        /// <param name="transaction">进行插入操作的事务</param>
        /// <param name="parameterValues">为插入的数值行所指定的列名以及要插入的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Insert(DbTransaction transaction, DbFieldCollection parameterValues);

        /// <summary>
        /// 根据主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="data">要更新的数据表</param>
        /// <returns>操作影响的行数</returns>
        int Update(DataTable data);

        /// <summary>
        /// 根据指定的主键列的列索引更新相应的已存在的数据行
        /// </summary>
        /// <param name="data">要更新的数据表</param>
        /// <param name="primaryKeyColumnIndex">数据表主键列的列索引</param>
        /// <returns>操作影响的行数</returns>
        int Update(DataTable data, int primaryKeyColumnIndex);

        /// <summary>
        /// 根据指定的主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="data">要更新的数据表</param>
        /// <param name="primaryKeyColumnName">数据表主键所对应的列名</param>
        /// <returns>操作影响的行数</returns>
        int Update(DataTable data, string primaryKeyColumnName);

        /// <summary>
        /// 更新全部的已存在的数据行
        /// </summary>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Update(params DbField[] parameterValues);

        /// <summary>
        /// 更新全部的已存在的数据行
        /// </summary>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbFieldCollection parameterValues);

        /// <summary>
        /// 根据指定的主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="primaryKeyColumnName">数据表主键所对应的列名</param>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Update(string primaryKeyColumnName, params DbField[] parameterValues);

        /// <summary>
        /// 根据指定的主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <param name="primaryKeyColumnName">数据表主键所对应的列名</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbFieldCollection parameterValues, string primaryKeyColumnName);

        /// <summary>
        /// 使用指定的事务对象，根据主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="data">要更新的数据表</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, DataTable data);

        /// <summary>
        /// 使用指定的事务对象，根据指定的主键列的列索引更新相应的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="data">要更新的数据表</param>
        /// <param name="primaryKeyColumnIndex">数据表主键列的列索引</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, DataTable data, int primaryKeyColumnIndex);

        /// <summary>
        /// 使用指定的事务对象，根据指定的主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="data">要更新的数据表</param>
        /// <param name="primaryKeyColumnName">数据表主键所对应的列名</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, DataTable data, string primaryKeyColumnName);

        /// <summary>
        /// 使用指定的事务对象，更新全部的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, params DbField[] parameterValues);

        /// <summary>
        /// 使用指定的事务对象，更新全部的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, DbFieldCollection parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据指定的主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="primaryKeyColumnName">数据表主键所对应的列名</param>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, string primaryKeyColumnName, params DbField[] parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据指定的主键列更新相应的已存在的数据行
        /// </summary>
        /// <param name="transaction">进行更新操作的事务</param>
        /// <param name="parameterValues">数据表的指定列名以及要更新的数据值</param>
        /// <param name="primaryKeyColumnName">数据表主键所对应的列名</param>
        /// <returns>操作影响的行数</returns>
        int Update(DbTransaction transaction, DbFieldCollection parameterValues, string primaryKeyColumnName);

        /// <summary>
        /// 选择全部数据行
        /// </summary>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select();

        /// <summary>
        /// 根据传入的条件表达式选择相关的数据行
        /// </summary>
        /// <param name="conditionExpression">表示条件表达式的字符串</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(string conditionExpression);

        /// <summary>
        /// As with Delete, an expression alone binds to Select(string), and one DbParameter after
        /// the expression binds here, not to Select(string, object).
        /// </summary>
        DataTable Select(string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. Select("col", null) does not compile, because this
        /// overload, the params form and Select(string, object) all accept null.
        /// </summary>
        DataTable Select(string conditionExpression, List<DbParameter> parameterValues);

        /// <summary>
        /// 根据传入的条件选择相关的数据行
        /// </summary>        
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(string columnName, object value);

        /// <summary>
        /// 根据传入的条件选择相关的数据行
        /// </summary>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(string columnName, ComparisonOperator compareOperator, object value);

        /// <summary>
        /// 使用指定的事务对象，选择全部数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(DbTransaction transaction);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式选择相关的数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="conditionExpression">表示条件表达式的字符串</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(DbTransaction transaction, string conditionExpression);

        /// <summary>
        /// Counterpart of Select(string, params DbParameter[]) that runs under the given
        /// transaction.
        /// </summary>
        DataTable Select(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// A literal null as the third argument is ambiguous between this overload, the params form
        /// and Select(DbTransaction, string, object). Cast it to object for the column and value
        /// form.
        /// </summary>
        DataTable Select(DbTransaction transaction, string conditionExpression, List<DbParameter> parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件选择相关的数据行
        /// </summary>        
        /// <param name="transaction">进行选择操作的事务</param>        
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(DbTransaction transaction, string columnName, object value);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件选择相关的数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示表结构的数据表对象</returns>
        DataTable Select(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value);

        /// <summary>
        /// 选择全部数据行
        /// </summary>
        /// <returns>表示表结构以及数据行的数据表对象</returns>
        DataTable SelectAll();

        /// <summary>
        /// 使用指定的事务对象，选择全部数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <returns>表示表结构以及数据行的数据表对象</returns>
        DataTable SelectAll(DbTransaction transaction);

        /// <summary>
        /// 只选择第一行数据行
        /// </summary>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle();

        /// <summary>
        /// 根据传入的条件表达式只选择第一行数据行
        /// </summary>
        /// <param name="conditionExpression">表示条件表达式的字符串</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(string conditionExpression);

        /// <summary>
        /// Parameter values that go with conditionExpression. An expression alone binds to
        /// SelectSingle(string); one DbParameter as the second argument binds here, not to
        /// SelectSingle(string, object).
        /// </summary>
        DataRow SelectSingle(string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. A literal null as the second argument does not compile
        /// here either; cast it to object to reach SelectSingle(string, object).
        /// </summary>
        DataRow SelectSingle(string conditionExpression, List<DbParameter> parameterValues);

        /// <summary>
        /// 根据传入的条件只选择第一行数据行
        /// </summary>      
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(string columnName, object value);

        /// <summary>
        /// 根据传入的条件只选择第一行数据行
        /// </summary>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(string columnName, ComparisonOperator compareOperator, object value);

        /// <summary>
        /// 使用指定的事务对象，只选择第一行数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(DbTransaction transaction);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件表达式只选择第一行数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="conditionExpression">表示条件表达式的字符串</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(DbTransaction transaction, string conditionExpression);

        /// <summary>
        /// Counterpart of SelectSingle(string, params DbParameter[]) that runs under the given
        /// transaction.
        /// </summary>
        DataRow SelectSingle(DbTransaction transaction, string conditionExpression, params DbParameter[] parameterValues);

        /// <summary>
        /// A literal null as the third argument is ambiguous between this overload, the params form
        /// and SelectSingle(DbTransaction, string, object).
        /// </summary>
        DataRow SelectSingle(DbTransaction transaction, string conditionExpression, List<DbParameter> parameterValues);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件只选择第一行数据行
        /// </summary>        
        /// <param name="transaction">进行选择操作的事务</param>        
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(DbTransaction transaction, string columnName, object value);

        /// <summary>
        /// 使用指定的事务对象，根据传入的条件只选择第一行数据行
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>表示数据行</returns>
        DataRow SelectSingle(DbTransaction transaction, string columnName, ComparisonOperator compareOperator, object value);

        /// <summary>
        /// 选择分页数据
        /// </summary>
        /// <returns>分页数据</returns>
        PagingData SelectPaging();

        /// <summary>
        /// 选择分页数据
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:"T_subscriber_id asc"</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// 选择分页数据
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:"T_subscriber_id asc"</param>
        /// <param name="conditionExpression">条件</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(string conditionExpression,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// Paged select with parameter values for the condition. A call with no trailing values
        /// binds to the four-argument overload above, not here.
        /// </summary>
        PagingData SelectPaging(string conditionExpression,
                                int pageSize,
                                int pageIndex,
                                string orderby,
                                params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. Passing a literal null as the last argument is
        /// ambiguous between this overload and the params form.
        /// </summary>
        PagingData SelectPaging(string conditionExpression,
                                int pageSize,
                                int pageIndex,
                                string orderby,
                                List<DbParameter> parameterValues);



        /// <summary>
        /// 选择分页数据
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:T_subscriber_id asc</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(string columnName,
                                object value,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// 选择分页数据
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:T_subscriber_id asc</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(string columnName,
                                ComparisonOperator compareOperator,
                                object value,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// 选择分页
        /// </summary>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(PagingParameter pagingParameter);

        /// <summary>
        /// 选择分页
        /// </summary>
        /// <param name="conditionExpression">条件</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(string conditionExpression, PagingParameter pagingParameter);

        /// <summary>
        /// Paged select with a condition, a PagingParameter and parameter values. A call without
        /// values binds to SelectPaging(string, PagingParameter).
        /// </summary>
        PagingData SelectPaging(string conditionExpression,
                                PagingParameter pagingParameter,
                                params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. SelectPaging(expr, pagingParameter, null) is ambiguous
        /// between this overload and the params form.
        /// </summary>
        PagingData SelectPaging(string conditionExpression,
                                PagingParameter pagingParameter,
                                List<DbParameter> parameterValues);

        /// <summary>
        /// 选择分页
        /// </summary>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(string columnName, object value, PagingParameter pagingParameter);

        /// <summary>
        /// 选择分页
        /// </summary>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(string columnName,
                                ComparisonOperator compareOperator,
                                object value,
                                PagingParameter pagingParameter);

        /// <summary>
        /// 使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction);

        /// <summary>
        /// 使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:"T_subscriber_id asc"</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// 使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:"T_subscriber_id asc"</param>
        /// <param name="conditionExpression">条件</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction,
                                string conditionExpression,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// Counterpart of the five-argument parameterised paging overload that runs under the given
        /// transaction. Omitting the values binds to the five-argument transaction overload
        /// instead.
        /// </summary>
        PagingData SelectPaging(DbTransaction transaction,
                                string conditionExpression,
                                int pageSize,
                                int pageIndex,
                                string orderby,
                                params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. A literal null as the last argument is ambiguous
        /// between this overload and the params form.
        /// </summary>
        PagingData SelectPaging(DbTransaction transaction,
                                string conditionExpression,
                                int pageSize,
                                int pageIndex,
                                string orderby,
                                List<DbParameter> parameterValues);

        /// <summary>
        ///  使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:T_subscriber_id asc</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction,
                                string columnName,
                                object value,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// 使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="orderby">排序字段 例:T_subscriber_id asc</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction,
                                string columnName,
                                ComparisonOperator compareOperator,
                                object value,
                                int pageSize,
                                int pageIndex,
                                string orderby);

        /// <summary>
        /// 使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction, PagingParameter pagingParameter);

        /// <summary>
        /// 使用指定的事务对象，选择分页数据
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="conditionExpression">条件</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction, string conditionExpression, PagingParameter pagingParameter);

        /// <summary>
        /// Counterpart of SelectPaging(string, PagingParameter, params DbParameter[]) that runs
        /// under the given transaction.
        /// </summary>
        PagingData SelectPaging(DbTransaction transaction,
                                string conditionExpression,
                                PagingParameter pagingParameter,
                                params DbParameter[] parameterValues);

        /// <summary>
        /// List form of the overload above. A literal null as the last argument is ambiguous
        /// between this overload and the params form.
        /// </summary>
        PagingData SelectPaging(DbTransaction transaction,
                                string conditionExpression,
                                PagingParameter pagingParameter,
                                List<DbParameter> parameterValues);

        /// <summary>
        /// 使用指定的事务对象，选择分页
        /// </summary>        
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction,
                                string columnName,
                                object value,
                                PagingParameter pagingParameter);

        /// <summary>
        /// 使用指定的事务对象，选择分页
        /// </summary>
        /// <param name="transaction">进行选择操作的事务</param>
        /// <param name="columnName">表示查询的数据行所基于的列名</param>
        /// <param name="compareOperator">表示查询数据行所基于的值所使用的比较操作符</param>
        /// <param name="value">表示查询的数据行所基于的值</param>
        /// <param name="pagingParameter">表示分页选择参数</param>
        /// <returns>分页数据</returns>
        PagingData SelectPaging(DbTransaction transaction,
                                string columnName,
                                ComparisonOperator compareOperator,
                                object value,
                                PagingParameter pagingParameter);
    }
}
