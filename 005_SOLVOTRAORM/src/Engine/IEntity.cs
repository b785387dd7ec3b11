using System;
using System.Data;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 表示数据实体
    /// </summary>
    public interface IEntity:IDisposable
    {
        /// <summary>
        /// 保存数据实体
        /// </summary>
        /// <returns>表示实体保存是否成功的值</returns>
        bool Save();
        
        /// <summary>
        /// 从数据库中获取数据实体的当前状态
        /// </summary>
        /// <returns>表示实体刷新是否成功的值</returns>
        bool Refresh();

        /// <summary>
        /// 从数据库中获取标识列区域的值来初始化实体.
        /// </summary>
        /// <param name="identityValue">主键ID</param>
        /// <returns>表示初始化是否成功的值</returns>
        bool Initialize(int identityValue);
        
        /// <summary>
        /// 获取数据实体的存储状态.
        /// </summary>
        EntityState State { get; }
    }

    /// <summary>
    /// 表示实体的存储状态的枚举.
    /// </summary>
    public enum EntityState
    {
        /// <summary>
        /// 表示数据实体是新添加到数据库中的.
        /// </summary>
        Added = 2,

        /// <summary>
        /// 表示数据实体是从数据库中删除的.
        /// </summary>
        Deleted = 3,

        /// <summary>
        /// 表示数据实体是从数据库分离出来的,与数据库不再有瓜葛，需要新添加到数据库中的.
        /// </summary>
        Detached = 4,

        /// <summary>
        /// 表示数据实体包含在数据库中.
        /// </summary>
        Included = 5
    }

    /// <summary>
    /// 表示实体的基础键的状态的枚举.
    /// </summary>
    public enum EntityKeyState
    {
        /// <summary>
        /// 表示主键未被定义
        /// </summary>
        Unassigned,

        /// <summary>
        /// 表示主键已经被定义
        /// </summary>
        Assigned,

        /// <summary>
        /// 表示主键的值已经被改变
        /// </summary>
        Changed,

        /// <summary>
        /// 表示主键的值已经被保存
        /// </summary>
        Saved
    }

    /// <summary>
    /// 表示实体表字段属性接口
    /// </summary>
    public interface IEntityKey: IColumn
    {
        /// <summary>
        /// 表示实体表列的列名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 表示实体表列的列值
        /// </summary>
        object Value { get; set; }
    }


    /// <summary>
    /// 表示实体属性的数据保存方式的枚举.
    /// </summary>
    public enum SaveOption
    {
        /// <summary>
        /// 修改数据库中的现有记录
        /// </summary>
        Update,

        /// <summary>
        /// 插入新纪录到数据库中
        /// </summary>
        Insert,

        /// <summary>
        /// 从数据库中删除现有记录
        /// </summary>
        Delete
    }

}
