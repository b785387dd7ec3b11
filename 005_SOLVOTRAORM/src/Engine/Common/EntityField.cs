/*
 * Binds one column description to an entity instance and reads or writes that entity's matching
 * property by reflection. Value forwards to GetValue and SetValue, and both search
 * EntityModel.Properties for the entry whose name equals PropertyName.
 */
using System;
using System.Data;
using System.Reflection;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 代表实体类中定义的属性的字段规范。
    /// </summary>
    public class EntityField : EntityColumn
    {
        /// <summary>
        /// The entity object whose property this field reads and writes; both reflection calls use
        /// it as their target, so it must be set before Value is used.
        /// </summary>
        private EntityModel entityModel;

        /// <summary>
        /// 自动创建一个和当前类型相关的实体类对象属性字段。
        /// </summary>
        protected internal EntityField(EntityModel entityModel)
        {
            this.EntityModel = entityModel;
        }

        /// <summary>
        /// 通过指定的实体类对象映射的属性、真实的数据表字段名和扩展的实体对象的属性字段初始化 EntityField。
        /// </summary>
        /// <param name="entityModel">实体类对象映射的属性。</param>
        /// <param name="entityColumn">扩展的实体对象的属性字段。</param>
        protected internal EntityField(EntityModel entityModel, EntityColumn entityColumn)
            : base(entityColumn, entityColumn.Name)
        {
            // The base constructor receives the column and its Name, so a null entityColumn fails
            // before this line runs.
            this.EntityModel = entityModel;
        }

        /// <summary>
        /// 实体类对象映射的属性。
        /// </summary>
        public virtual EntityModel EntityModel
        {
            get
            {
                return this.entityModel;
            }
            protected internal set
            {
                this.entityModel = value;
            }
        }

        /// <summary>
        /// 属性字段的值。
        /// </summary>
        public virtual object Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// 返回实体类的属性值。
        /// </summary>
        public virtual object GetValue()
        {
            object obj = null;

            // A linear search with case-sensitive name comparison; the first match is read as a
            // non-indexed property, and when no property matches, the method returns null.
            PropertyInfo[] infos = this.EntityModel.Properties;
            foreach (PropertyInfo info in infos)
            {
                if (info.Name == this.PropertyName)
                {
                    obj = info.GetValue(this.EntityModel, null);
                    break;
                }
            }

            return obj;
        }

        /// <summary>
        /// 根据实体类的属性名设置属性值。
        /// </summary>
        public virtual void SetValue(object value)
        {
            // Database nulls arrive as DBNull.Value, and mapping them to null lets reference and
            // nullable properties accept them. An unmatched PropertyName leaves the entity
            // unchanged and raises no error.
            if (value == DBNull.Value)
            {
                value = null;
            }

            PropertyInfo[] infos = this.EntityModel.Properties;
            foreach (PropertyInfo info in infos)
            {
                if (info.Name == this.PropertyName)
                {
                    info.SetValue(this.EntityModel, value, null);
                    break;
                }
            }
        }

    }
}
