namespace SOLVOTRA.Utility.Threading.Timers
{
    /// <summary>
    /// The method a <see cref="GenericTimer"/> runs at each tick, with no argument.
    /// </summary>
    public delegate void GenericTimerCallback();

    public partial class GenericTimer
    {
        public GenericTimer(GenericTimerCallback timerCallback, int delay, int interval)
            : this(state => timerCallback(), delay, interval, null)
        {
        }
    }
}
