/*
 * Holds a table's name, schema and table type as plain virtual properties, with a copy constructor
 * from any ITable. It uses the same two-phase disposal as Column: Dispose() and the finalizer
 * share Dispose(bool), and a flag stops any second run.
 */
using System.ComponentModel;

namespace SOLVOTRA.ORM
{
    /// <summary>
    /// 表示已定义表的基本属性
    /// </summary>
    public class Table : ITable
    {
        #region variables & Construction

        private bool disposed = false;
        private string tableName;
        private TableType tableType;
        private string schema;

        /// <summary>
        /// 用于支持实现的资源回收功能的临时变量
        /// </summary>
        private Component component = new Component();

        /// <summary>
        /// Construction
        /// </summary>
        public Table()
        {
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="table"><see cref="SOLVOTRA.ORM.ITable"/> 实体表</param>
        public Table(ITable table)
            : this()
        {
            // Copies the three members through the virtual setters, so overrides in subclasses see
            // the values. A null source throws NullReferenceException here.
            this.TableName = table.TableName;
            this.Schema = table.Schema;
            this.TableType = table.TableType;
        }
        #endregion variables & Construction

        #region ITable Member

        /// <summary>
        /// 获取或设置一个值，用来表示已定义表的名称，忽略大小写
        /// </summary>
        public virtual string TableName
        {
            // The name is stored and returned as given; nothing in this class changes its case or
            // compares it.
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示已定义表的表类型，如：普通用户表、系统表、临时表等
        /// </summary>
        public virtual TableType TableType
        {
            get
            {
                return tableType;
            }
            set
            {
                tableType = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，用来表示已顶表所属模式，如：登录账户、系统账户、文档创建者等。非强制属性
        /// </summary>
        public virtual string Schema
        {
            get
            {
                return schema;
            }
            set
            {
                schema = value;
            }
        }

        #endregion ITable Member

        #region IDisposable Member

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed once managed cleanup is done, so the finalizer does not
            // run afterwards.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        /// <param name="disposing">是否删除托管资源</param>
        protected void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only the explicit path disposes the Component; the finalizer path just sets the
                // flag.
                if (disposing)
                {
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }
        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        ~Table()
        {
            // Reached only when Dispose() was never called.
            this.Dispose(false);
        }

        #endregion IDisposable Member
    }
}
