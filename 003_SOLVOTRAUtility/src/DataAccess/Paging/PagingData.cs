/*
 * Carries one page of tabular results together with the paging numbers that describe it. The
 * PageSize, PageIndex and RowCount setters clamp bad input instead of throwing, and the
 * constructors assign through them, so the same limits hold however the values are set. PageCount
 * is computed on each read from RowCount and PageSize. Dispose releases an internal Component and
 * drops the DataTable reference without disposing the table.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SOLVOTRA.Utility.DataAccess.Paging
{
    public class PagingData : IDisposable
    {
        #region Private Fields
        private Boolean disposed = false;
        private DataTable data;
        private Component component = new Component();
        /// <summary>
        /// With these defaults an instance starts as a 10-row first page with no rows counted, so
        /// PageCount is 0.
        /// </summary>
        private Int32 pageSize = 10;
        private Int32 pageIndex = 0;
        private Int32 rowCount = 0;
        #endregion Private Fields


        #region Default Constructor
        /// <summary>
        /// 初始化ISIWP.Utilty.DataAccess.Paging.PagingData类的新实例。
        /// </summary>
        public PagingData()
        {
        }

        /// <summary>
        /// 用分页所需的参数初始化ISIWP.Utilty.DataAccess.Paging.PagingData类的新实例。
        ///（注：当参数pageSize小于1时，使用 1；当参数pageIndex小于0时，使用默认值 0；
        /// 当参数rowCount小于0时，使用默认值 0）。
        /// </summary>
        /// <param name="pageSize">每页显示的数据范围，即每页显示多少行数据（最少设置为 1）。</param>
        /// <param name="pageIndex">表示第一行数据的位置的索引（最少设置为 0）。</param>
        /// <param name="rowCount">从起始行（参数 pageIndex 指定的索引位置）起向下截取数据的行数（最少设置为 0）。</param>
        public PagingData(Int32 pageSize, Int32 pageIndex, Int32 rowCount)
            : this()
        {
            // Assigns through the setters so the clamping applies. For example, PagingData(0, -2,
            // -5) yields PageSize 1, PageIndex 0 and RowCount 0.
            this.PageSize = pageSize;
            this.PageIndex = pageIndex;
            this.RowCount = rowCount;
        }

        /// <summary>
        /// 用分页所需的参数初始化ISIWP.Utilty.DataAccess.Paging.PagingData类的新实例
        /// （注：当参数pageSize小于1时，使用 1；当参数pageIndex小于0时，使用默认值 0；当参数
        /// rowCount小于0时，使用默认值 0）。
        /// </summary>
        /// <param name="pageSize">每页显示的数据范围，即每页显示多少行数据（最少设置为 1）。</param>
        /// <param name="pageIndex">表示第一行数据的位置的索引（最少设置为 0）。</param>
        /// <param name="rowCount">从起始行（参数 pageIndex 指定的索引位置）起向下截取数据的行数（最少设置为 0）。</param>
        /// <param name="data">可放入System.Data.DataTable的数据对象本身。</param>
        public PagingData(Int32 pageSize, Int32 pageIndex, Int32 rowCount, DataTable data)
            : this(pageSize, pageIndex, rowCount)
        {
            // Assigned after the paging values and not checked against them, so the table's row
            // count need not match RowCount.
            this.Data = data;
        }
        #endregion Default Constructor


        /// <summary>
        /// 获取或设置每页显示的数据范围，即每页显示多少行数据（最少设置为 1）。
        /// </summary>
        public Int32 PageSize
        {
            get
            {
                return this.pageSize;
            }
            set
            {
                // Values below 1 become 1, which also keeps the division in PageCount from
                // dividing by zero.
                if (value < 1)
                {
                    this.pageSize = 1;
                }
                else
                {
                    this.pageSize = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置从哪个页排序开始，第一页为0，第二页为1，第三页为2，依次类推。
        /// </summary>
        public Int32 PageIndex
        {
            get
            {
                return this.pageIndex;
            }
            set
            {
                // Zero-based; negative values become 0. There is no upper limit, so an index past
                // the last page is stored as given.
                if (value < 0)
                {
                    this.pageIndex = 0;
                }
                else
                {
                    this.pageIndex = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置截取数据的行数或者页数（最少设置为 0）。
        /// </summary>
        public Int32 RowCount
        {
            get
            {
                return this.rowCount;
            }
            set
            {
                // Negative values become 0. PageCount treats this value as the total number of
                // rows to be paged.
                if (value < 0)
                {
                    this.rowCount = 0;
                }
                else
                {
                    this.rowCount = value;
                }
            }
        }

        /// <summary>
        /// 获取截取数据的实际页数。
        /// </summary>
        public Int32 PageCount
        {
            get
            {
                if (this.RowCount > 0)
                {
                    // The double conversion makes the division fractional before rounding up.
                    // Example: RowCount 25 and PageSize 10 give ceiling(2.5) = 3 pages, while
                    // RowCount 20 gives exactly 2.
                    return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(this.RowCount) / this.PageSize));
                }
                else
                {
                    // Zero rows means zero pages rather than one empty page.
                    return 0;
                }
            }
        }

        /// <summary>
        /// 获取或设置可放入System.Data.DataTable的数据对象本身。
        /// </summary>
        public DataTable Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        #region Methods
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls, and a later finalizer run, do nothing after the
        /// first pass.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Runs only on the explicit Dispose() path; when called from the finalizer,
                    // the Component is left to its own finalization.
                    this.component.Dispose();
                }
                // Runs on both paths and only clears the reference. The DataTable is not disposed,
                // so a caller still holding it can keep using it.
                this.Data = null;
                this.disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~PagingData()
        {
            this.Dispose(false);
        }
        #endregion Methods
    }
}
