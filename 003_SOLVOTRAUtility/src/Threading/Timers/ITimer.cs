using System;

namespace SOLVOTRA.Utility.Threading.Timers
{
    /// <summary>
    /// A timer that runs its callback after a delay and then at an interval.
    /// </summary>
    public interface ITimer : IDisposable
    {
        double Delay { get; set; }
        double Interval { get; set; }
        void Start();
        void Stop();
        void OnTick();
        void OnTickAndStop();
    }
}
