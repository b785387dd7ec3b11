using System.Collections.Generic;

namespace SOLVOTRA.ORM.Annotations
{
    /// <summary>
    /// 表示列的集合。
    /// </summary>
    public class ColumnCollection : Dictionary<string, ColumnAttribute>
    {
    }
}
