/*
 * Wraps a System.Threading.Timer that is created disarmed, so the callback runs only after Start
 * arms it with Delay and Interval in milliseconds. Stop disarms it, OnTickAndStop schedules one
 * immediate run, and OnTick calls the callback synchronously on the caller's thread without
 * touching the schedule. On every run the callback receives the parameter object given at
 * construction. After Dispose releases the timer and clears the callback, Start, Stop and both
 * tick methods do nothing.
 */
using System;
using System.Threading;
using System.ComponentModel;

namespace SOLVOTRA.Utility.Threading.Timers
{
    /// <summary>
    /// 提供基于线程池（ThreadPool）处理异步任务的定时器功能，可以用于实现一次性任务或确定性任务。
    /// </summary>
    public partial class GenericTimer : ITimer
    {
        #region Private Fields
        /// <summary>
        /// 用于指定当前实例对象是否已经释放资源的标志。
        /// </summary>
        private bool disposed = false;
        private Timer timer;
        private TimerCallback timerCallback;
        /// <summary>
        /// Stored as a double but rounded up to whole milliseconds when passed to Timer.Change; for
        /// example, 1500.2 becomes 1501.
        /// </summary>
        private double delay = 0;
        private double period = 0;
        private object parameter;
        /// <summary>
        /// <see cref="SOLVOTRA.Utility.Threading.Timers.GenericTimer"/>类型实例对象的专用组件。
        /// </summary>
        private Component component = new Component();
        #endregion Private Fields


        #region Constructors
        /// <summary>
        /// Uses 1000 ms for both the first delay and the period.
        /// </summary>
        public GenericTimer(GenericTimerCallback timerCallback)
            : this(timerCallback, 1000, 1000)
        {
        }

        public GenericTimer(TimerCallback timerCallback)
            : this(timerCallback, 1000, 1000)
        {
        }

        public GenericTimer(TimerCallback timerCallback, int delay, int interval)
            : this(timerCallback, delay, interval, null)
        {
        }

        /// <summary>
        /// 使用指定的执行代码块、启动和间隔等参数，初始化<see cref="System.Threading.Timer"/>类的新实例。
        /// </summary>
        public GenericTimer(TimerCallback timerCallback, int delay, int interval, object parameter)
        {
            this.timerCallback = timerCallback;
            // Delay and Interval are assigned while timer is still null, so the Interval setter's
            // Change call is skipped. The timer is then created with Timeout.Infinite for both
            // values, so nothing fires until Start.
            this.Delay = delay;
            this.Interval = interval;
            this.parameter = parameter;
            //初始化 Timer 实例时将delay和period设置为无限大数，保证timer不会被系统执行
            this.timer = new Timer(this.timerCallback, this.parameter, Timeout.Infinite, Timeout.Infinite);
        }
        #endregion Constructors


        #region Public Properties
        /// <summary>
        /// 获取或设置定时器处理程序执行之前的等待时间，默认为 1000 毫秒（1秒）。当值小于 0 时使用默认值。
        /// </summary>
        public double Delay
        {
            get
            {
                return this.delay;
            }
            set
            {
                // Negative values become 1000, while zero is kept and makes Start fire the
                // callback at once. Setting Delay alone does not reschedule a timer that is
                // already armed.
                if (value < 0)
                {
                    value = 1000;
                }
                this.delay = value;
            }
        }

        /// <summary>
        /// 获取或设置定时器按时间周期（间隔）执行的时间长度，默认为 1000 毫秒（1秒）。当值小于等于 0 时使用默认值。
        /// </summary>
        public double Interval
        {
            get
            {
                return this.period;
            }
            set
            {
                if (value <= 0)
                {
                    value = 1000;
                }
                this.period = value;
                //无论对象是否已经释放资源，都不再实例化对象
                if (this.timer != null)
                {
                    // Once the timer exists, setting Interval calls Change with the current delay
                    // and period. This arms the timer from now even if it was stopped.
                    this.timer.Change(Convert.ToInt64(Math.Ceiling(this.delay)), Convert.ToInt64(Math.Ceiling(this.period)));
                }
            }
        }

        #endregion Public Properties


        #region Public Methods
        /// <summary>
        /// 启动定时器，使定时器的执行过程进入可执行状态，开始以指定的间隔时间执行指定手动代码块。
        /// </summary>
        public void Start()
        {
            if (this.timer != null)
            {
                // Each call restarts the countdown from the full Delay, so calling Start on a
                // running timer postpones its next tick.
                this.timer.Change(Convert.ToInt64(Math.Ceiling(this.Delay)), Convert.ToInt64(Math.Ceiling(this.Interval)));
            }
        }

        /// <summary>
        /// 触发一次定时器并以在触发完成后停止定时器的执行。
        /// </summary>
        public void OnTickAndStop()
        {
            if (this.timer != null)
            {
                // Queues one run on a thread-pool thread with no repeat; Start re-arms the
                // periodic schedule.
                this.timer.Change(0, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 手动触发一次定时器事件，该调用不会对定时器本身产生任何影响。
        /// </summary>
        public void OnTick()
        {
            if (this.timerCallback != null)
            {
                // Runs on the calling thread and may overlap a run that the timer itself has
                // started.
                this.timerCallback.Invoke(this.parameter);
            }
        }

        /// <summary>
        /// 停止定时器的执行过程，使其进入不可执行状态。
        /// </summary>
        public void Stop()
        {
            if (this.timer != null)
            {
                // Prevents future runs only; a callback that is already executing is not
                // interrupted.
                this.timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 释放该类实例的资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // 通知垃圾回收机制不再调用终结器（析构函数）
            GC.SuppressFinalize(this);
        }
        #endregion Public Methods


        #region Protected Methods
        /// <summary>
        /// 释放由<see cref="SOLVOTRA.Utility.Threading.Timers.GenericTimer"/>使用的所有资源
        /// </summary>
        /// <param name="disposing">指定是否要释放托管资源，如果要释放托管资源，将会释放
        /// <see cref="SOLVOTRA.Utility.Threading.Timers.GenericTimer"/>使用的 <see cref="System.ComponentModel.Component"/>
        /// 占用的资源；<see cref="System.Threading.Timer"/>占用的资源总是被释放。</param>
        protected void Dispose(bool disposing)
        {
            //防止多次重复释放
            if (!this.disposed)
            {
                if (disposing)
                {
                    //释放由Component占用的资源。
                    this.component.Dispose();
                }
                // The Timer is disposed on both paths, including the finalizer path where
                // disposing is false; only the Component release depends on disposing.
                if (this.timer != null)
                {
                    //释放由 Timer 占用的资源。
                    this.timer.Dispose();
                    //手动清空 Timer 占用的资源。
                    this.timer = null;
                }
                //清空委托
                this.timerCallback = null;

                //设置已经释放资源的标识（用于防止重复释放内存资源）。
                this.disposed = true;
            }
        }
        #endregion Protected Methods

        /// <summary>
        /// 为 <see cref="SOLVOTRA.Utility.Threading.Timers.GenericTimer"/> 类型实现终结器（析构函数）。
        /// </summary>
        ~GenericTimer()
        {
            //调用自身的Dispose方法，最终用于调用方法Dispose(bool disposing)，以保证内存资源的顺利释放
            this.Dispose(false);
        }
    }
}
