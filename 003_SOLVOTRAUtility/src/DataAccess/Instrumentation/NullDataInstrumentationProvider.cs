using Microsoft.Practices.EnterpriseLibrary.Data.Instrumentation;

namespace SOLVOTRA.Utility.DataAccess.Instrumentation
{
    /// <summary>
    /// 用于实现空的数据设施操作（什么也不做）的企业库数据设施提供程序类。
    /// </summary>
    public class NullDataInstrumentationProvider : DataInstrumentationProvider
    {
    }
}
