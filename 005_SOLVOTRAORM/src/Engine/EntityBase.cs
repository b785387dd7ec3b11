using System;
using System.Data;
using System.Data.Common;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 实体对象技术上下文。
    /// </summary>
    public abstract class EntityBase : EntityModel, IEntity, IDisposable
    {
        /// <summary>
        /// Lifecycle state; derived classes and this assembly set it, callers only read it.
        /// </summary>
        private EntityState state;
        /// <summary>
        /// Chooses which statement Save runs, Insert, Update or Delete.
        /// </summary>
        private SaveOption saveOption;
        /// <summary>
        /// True while no property has changed since construction or the last load from the
        /// database.
        /// </summary>
        private bool unchanged;
        /// <summary>
        /// True once values have been loaded from the database; derived classes use it to lock key
        /// columns against change.
        /// </summary>
        private bool assigned;

        /// <summary>
        /// 保存或更改当前对象映射的实体数据。
        /// </summary>
        public abstract bool Save();
        /// <summary>
        /// 使用指定的事务保存或更改当前对象映射的实体数据。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public abstract bool Save(DbTransaction transaction);

        /// <summary>
        /// 利用实体类映射对象的标识列删除实体。
        /// </summary>
        public abstract bool Delete();
        /// <summary>
        /// 利用实体类映射对象的标识列删除实体。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public abstract bool Delete(DbTransaction transaction);

        /// <summary>
        /// 从数据库中刷新当前对象中所有属性的值。实体对象由实体对象访问器 <see cref="EntitiesAccessor{T}"/> 获取。
        /// </summary>
        public abstract bool Refresh();
        /// <summary>
        /// 相同的事务内从数据库中刷新当前对象中所有属性的值。实体对象由实体对象访问器 <see cref="EntitiesAccessor{T}"/> 获取。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public abstract bool Refresh(DbTransaction transaction);

        /// <summary>
        /// 通过指定的标识查询数据库, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="identityValue">标识字段的值。</param>
        public abstract bool Initialize(int identityValue);
        /// <summary>
        /// 通过指定的标识查询数据库, 再对当前对象中的所有属性进行赋值。
        /// </summary>
        /// <param name="identityValue">标识字段的值。</param>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public abstract bool Initialize(DbTransaction transaction, int identityValue);

        /// <summary>
        /// 判断当前实体对象的主键的值是否在数据库中存在。
        /// </summary>
        public abstract bool ExistsInDataSource();
        /// <summary>
        /// 判断当前实体对象的主键的值是否在数据库中存在。
        /// </summary>
        /// <param name="transaction">对应数据库的事务对象。</param>
        public abstract bool ExistsInDataSource(DbTransaction transaction);

        /// <summary>
        /// 实体对象所处的状态。
        /// </summary>
        public virtual EntityState State
        {
            get { return this.state; }
            // Setter is limited to derived types and this assembly so outside code cannot fake a
            // loaded or attached state.
            protected internal set { this.state = value; }
        }

        /// <summary>
        /// 修改的方式。
        /// </summary>
        public virtual SaveOption SaveOption
        {
            get { return this.saveOption; }
            protected internal set { this.saveOption = value; }
        }

        /// <summary>
        /// 对象自从初始化之后，是否发生过改变。如果已经发生改变，则该值为 False ; 否则为 true。
        /// </summary>
        public virtual bool Unchanged
        {
            get { return this.unchanged; }
            // Cleared when a property changes and set again after a load; outside code cannot
            // reset it.
            protected internal set { this.unchanged = value; }
        }

        /// <summary>
        /// 对象是否Assigned。如果对象已经 Assigned 过相关属性的值，则该值为 True ; 否则为 false。
        /// </summary>
        public virtual bool Assigned
        {
            get { return this.assigned; }
            protected internal set { this.assigned = value; }
        }

        /// <summary>
        /// 初始化 <see cref="EntityBase"/> 类的实例对象。
        /// </summary>
        protected EntityBase()
        {
        }
    }
}
