using System;

namespace SOLVOTRA.Utility.Threading.Timers
{
    /// <summary>
    /// A timer that runs its callback after a delay and then at an interval.
    /// </summary>
    public interface ITimer : IDisposable
    {
    }
}
