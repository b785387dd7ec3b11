using System;

namespace SOLVOTRA.Utility.DataAccess.Paging
{
    /// <summary>
    /// The page size, zero-based page index and order of a paged query.
    /// </summary>
    public class PagingParameter
    {
        public PagingParameter()
        {
            // The same default page size as PagingData.
            this.PageSize = 10;
        }

        public Int32 PageSize { get; set; }

        public Int32 PageIndex { get; set; }

        public string Orderby { get; set; }
    }
}
