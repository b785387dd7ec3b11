namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 表示 CLR 对象的属性映射的实体列
    /// </summary>
    public class EntityColumn : Column
    {
        #region variables & Construction

        /// <summary>
        /// PropertyName and Name share this one field, so setting either changes both.
        /// </summary>
        private string propertyName;

        /// <summary>
        /// Construction
        /// </summary>
        protected EntityColumn()
        {
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="column"><see cref="SOLVOTRA.ORM.IColumn"/> 列信息</param>
        /// <param name="name">
        /// 与当前列对应的属性名称
        /// </param>
        protected internal EntityColumn(IColumn column, string name)
            : base(column)
        {
            // Name is assigned after the base constructor has copied every column field from the
            // source.
            this.Name = name;
        }
        #endregion variables & Construction

        #region properties

        /// <summary>
        /// 获取或设置一个值，用来表示当前实体列名
        /// <para>请注意：此属性为属性 PropertyName 属性的反射属性</para>
        /// </summary>
        public virtual string Name
        {
            // Name is an alias for PropertyName; overriding one without the other breaks that
            // link.
            get
            {
                return this.PropertyName;
            }
            set
            {
                this.PropertyName = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示当前列对应的属性名称
        /// </summary>
        public virtual string PropertyName
        {
            get
            {
                return propertyName;
            }
            set
            {
                propertyName = value;
            }
        }
        #endregion properties
    }
}
