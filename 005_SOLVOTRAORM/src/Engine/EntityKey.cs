/*
 * Entity key bound to an EntityObject. Both Entity and, through the base class, EntityModel read
 * and write the private _entity field. The value is cast on set, so only an EntityObject can be
 * stored.
 */
using System.Data;
using SOLVOTRA.ORM.DbAccess;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.ORM.Engine
{
    public class EntityKey
        : EntityKeyBase
    {
        protected internal EntityKey(EntityObject entity): base(entity)
        { }

        protected internal EntityKey(EntityObject entity, EntityField field) : base(entity,field)
        { }

        protected internal EntityKey(EntityObject entity, EntityColumn column)
            : base(entity, column)
        {}

        /// <summary>
        /// Setting an EntityBase that is not an EntityObject throws InvalidCastException from the
        /// cast.
        /// </summary>
        public override EntityBase Entity
        {
            get
            {
                return this.EntityObject;
            }
            internal set
            {
                this.EntityObject = (EntityObject)value;
            }
        }

        #region Properties 属性
        //-----------------------------------------------------------
        //以下是公共属性和属性分部方法的定义。

        /// <summary>
        /// 获取当前字段所包含的实体类型。
        /// </summary>
        public virtual EntityObject EntityObject
        {
            get { return _entity; }
            internal set { _entity = value; }
        }
        private EntityObject _entity;
        #endregion
    }
}
