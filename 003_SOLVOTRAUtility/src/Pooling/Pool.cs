/*
 * Keeps a bounded set of reusable T instances split between a free list and a busy list, both
 * guarded by one lock object. Pop takes the first free wrapper. If none is free, it builds a new
 * object through the creator delegate or builder while the total is under MaxCount; otherwise it
 * polls until PopTimeout. Push moves a wrapper back to the free list and stamps its release time.
 * Two GenericTimer instances, started by the public constructors, drive ResourceReset (busy
 * objects held longer than BusiTimeout go back to free) and Recover (free wrappers idle longer
 * than FreeTimeout are disposed). Derived classes supply the wrapper type through
 * CreatePoolObjectWrapper(T).
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SOLVOTRA.Utility.Threading.Timers;
using System.ComponentModel;

namespace SOLVOTRA.Utility.Pooling
{
    /// <summary>
    /// 表示一组可重用的对象。
    /// </summary>
    /// <typeparam name="T">对象池中被容器管理的对象：PoolObject。</typeparam>
    public abstract class Pool<T> : IPool<T> where T : class
    {
        #region Delegates
        /// <summary>
        /// An alternative to an object builder. It receives Pop's arguments unchanged and must
        /// return a new T; when set, CreateObject uses it instead of the builder.
        /// </summary>
        public delegate T ObjectCreator(params object[] parameterValues);
        #endregion Delegates


        #region Private Fields
        /// <summary>
        /// Makes the Dispose body run once, whether reached explicitly or from the finalizer.
        /// </summary>
        private bool disposed = false;
        private Guid guid = Guid.Empty;
        private Type poolObjectType = null;
        /// <summary>
        /// 从对象池中获取一个可用的包装对象（ PoolObjectWrapper&lt;T&gt;），使用时间
        /// 大于该超时时间则抛出超时异常，默认为 30 秒。
        /// </summary>
        private int extractTimeout;
        /// <summary>
        /// 设置资源回收定时器触发的时间间隔，单位为毫秒，默认为 4 小时。
        /// </summary>
        private int recoverInterval;
        /// <summary>
        /// 可释放对象（PoolObjectWrapper&lt;T&gt;）上一次被释放的最后时间，大于该超时时间则销毁它，单位为秒，
        /// 默认为 2 小时。
        /// </summary>
        private int objectFreeTimeout;
        /// <summary>
        /// 被使用对象（PoolObjectWrapper&lt;T&gt;）上一次被使用的最后时间，大于该超时时间则回收它，
        /// 单位为秒，默认为 120 秒。
        /// </summary>
        private int objectBusiTimeout;
        /// <summary>
        /// Upper bound on BusiCount + FreeCount, checked under the lock before a new object is
        /// built.
        /// </summary>
        private int maxObjectCount;
        /// <summary>
        /// The number of wrappers Initialize creates up front. Nothing in this class refills the
        /// pool to this level after Recover removes objects.
        /// </summary>
        private int minObjectCount;
        /// <summary>
        /// Used only when objectCreator is null. Each public constructor assigns one of the two
        /// before calling Initialize, because Initialize already builds objects.
        /// </summary>
        private IPoolObjectBuilder<T> objectBuilder;
        /// <summary>
        /// Wrappers ready to hand out, in the order they were created or pushed back; Pop always
        /// takes index 0.
        /// </summary>
        private List<PoolObjectWrapper<T>> freePoolObjectWrapperList;
        /// <summary>
        /// Wrappers currently handed out. An object counts as returned only once its wrapper leaves
        /// this list.
        /// </summary>
        private List<PoolObjectWrapper<T>> busiPoolObjectWrapperList;
        /// <summary>
        /// 用于处理不可被始终的资源的清理的定时器。
        /// </summary>
        private GenericTimer resourceCollectorTimer;
        /// <summary>
        /// 用于处理清理了超时的被使用对象重新归类到可释放对象的定时器。
        /// </summary>
        private GenericTimer resourceResetTimer;
        /// <summary>
        /// The single monitor for both lists, and also the object Monitor.Wait uses in the Pop wait
        /// loop, so any code that touches the lists must lock this same object.
        /// </summary>
        private object locker;
        private Component component = new Component();
        private ObjectCreator objectCreator;
        #endregion Private Fields


        #region Constructors
        /// <summary>
        /// Sets defaults only: it creates no objects and starts no timers. The public constructors
        /// add those steps after assigning a creator or builder.
        /// </summary>
        protected Pool()
        {
            this.poolObjectType = typeof(T);
            this.extractTimeout = 30;
            // 4 * 60 * 60 * 1000 = 14,400,000 ms, which is 4 hours.
            this.recoverInterval = 4 * 60 * 60 * 1000;
            // 2 * 60 * 60 = 7,200 seconds; the busy timeout below is 2 * 60 = 120 seconds.
            this.objectFreeTimeout = 2 * 60 * 60;
            this.objectBusiTimeout = 2 * 60;
            this.maxObjectCount = 100;
            this.minObjectCount = 3;
            this.objectBusiTimeout = 2 * 60;

            this.freePoolObjectWrapperList = new List<PoolObjectWrapper<T>>();
            this.busiPoolObjectWrapperList = new List<PoolObjectWrapper<T>>();
            this.locker = new object();
            // Every pool instance gets a fresh Guid, exposed through the Guid property.
            this.guid = System.Guid.NewGuid();
        }

        /// <summary>
        /// 使用指定的对象构建方法初始化 SOLVOTRA.Utility.Pooling.Generic.Pool&lt;T&gt; 类的新实例。
        /// </summary>
        /// <param name="objectCreator">用于创建 PoolType 类型对象的实例化委托。</param>
        public Pool(ObjectCreator objectCreator)
            : this()
        {
            // Must be stored before Initialize, because Initialize builds objects through
            // CreateObject, which reads this field.
            this.objectCreator = objectCreator;
            // Runs the virtual Initialize, and through it the derived CreatePoolObjectWrapper(T),
            // before any derived constructor body has run. An override must not depend on fields
            // that a derived constructor body sets.
            this.Initialize();
            // The timers are created here with the current Interval and BusiTimeout. Setting those
            // properties later does not change the timers' schedules, because the Begin methods
            // create a timer only when none exists.
            this.BeginAutoResourceRecover();
            this.BeginAutoResourceReset();
        }

        /// <summary>
        /// 使用指定的对象构建对象初始化 SOLVOTRA.Utility.Pooling.Generic.Pool&lt;T&gt; 类的新实例。
        /// </summary>
        /// <param name="objectBuilder">实现了 SOLVOTRA.Utility.Pooling.Generic.IPoolObjectBuilder&lt;T&gt;
        /// 接口的对象实例。</param>
        public Pool(IPoolObjectBuilder<T> objectBuilder)
            : this()
        {
            // Same sequence as the delegate constructor. Here objectCreator stays null, so
            // CreateObject falls back to this builder.
            this.objectBuilder = objectBuilder;
            this.Initialize();
            this.BeginAutoResourceRecover();
            this.BeginAutoResourceReset();
        }

        /// <summary>
        /// 当在派生类中被重写时，初始化实例。
        /// </summary>
        protected virtual void Initialize()
        {
            // In the public constructors MinCount still holds its default 3 when this runs, so
            // three objects are built at construction. If building throws, the constructor throws.
            while (this.FreeCount < this.MinCount)
            {
                // The params overload is chosen with no arguments, so the creator or builder
                // receives an empty array. With GenericObjectBuilder that requires a public
                // parameterless constructor on T.
                var wrapper = this.CreatePoolObjectWrapper();
                // Added without taking the lock; this runs from the constructors before either
                // timer is started.
                this.freePoolObjectWrapperList.Add(wrapper);
            }
        }
        #endregion Constructors


        /// <summary>
        /// 获取容器对象池的唯一标识。
        /// </summary>
        public Guid Guid
        {
            get
            {
                return this.guid;
            }
        }

        /// <summary>
        /// 获取容器对象池管理的对象类型：PoolObject。
        /// </summary>
        public Type PoolObjectType
        {
            get
            {
                return this.poolObjectType;
            }
        }

        /// <summary>
        /// 获取或设置定时器资源收回的间隔时间，单位为 毫秒，默认为 4小时，当设置的值小于等于 0 时使用默认值
        /// （注：该值设置的较低时会消耗过多CPU资源，间接影响应用程序的性能，应根据实际情况作出选择，当设置
        /// 的值过高时可能导致回收速度过慢或不能得到及时的回收的情况）。
        /// </summary>
        public int Interval
        {
            get
            {
                return this.recoverInterval;
            }
            set
            {
                // Only the stored value changes; the recover timer keeps the period it was created
                // with. For example, 0 or -5 becomes 14,400,000 ms.
                if (value <= 0)
                {
                    value = 4 * 60 * 60 * 1000;
                }
                this.recoverInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置从对象池中获取一个可用的包装对象（ PoolObjectWrapper&lt;T&gt;），使用时间大于该超时时间
        /// 则抛出超时异常，默认为 30 秒，当设置的值小于等于 0 时使用默认值。
        /// </summary>
        public int PopTimeout
        {
            get
            {
                return this.extractTimeout;
            }
            set
            {
                // A non-positive value resets to 30 seconds. GetFreePoolObjectWrapper reads it on
                // every pass of its wait loop.
                if (value <= 0)
                {
                    value = 30;
                }
                this.extractTimeout = value;
            }
        }

        /// <summary>
        /// 获取或设置可释放包装对象（PoolObjectWrapper&lt;T&gt;）上一次被释放的最后时间，大于该超时时间则销毁它，
        /// 单位为 秒，默认为 2 小时，当设置的值小于等于 0 时使用默认值。
        /// </summary>
        public int FreeTimeout
        {
            get
            {
                return this.objectFreeTimeout;
            }
            set
            {
                // A non-positive value resets to 7,200 s. Recover compares each free wrapper's
                // LastFreeTime plus this many seconds against the current time.
                if (value <= 0)
                {
                    value = 7200;
                }
                this.objectFreeTimeout = value;
            }
        }

        /// <summary>
        /// 获取或设置可释放包装对象（PoolObjectWrapper&lt;T&gt;）被使用时间的最后时间，大于该超时时间则回收它，
        /// 单位为 秒，默认为 120 秒，当设置的值小于等于 0 时使用默认值。
        /// </summary>
        public int BusiTimeout
        {
            get
            {
                return this.objectBusiTimeout;
            }
            set
            {
                // A non-positive value resets to 120 s. ResourceReset reads it as its threshold on
                // each run, but the reset timer keeps the delay and period it was created with.
                if (value <= 0)
                {
                    value = 120;
                }
                this.objectBusiTimeout = value;
            }
        }

        /// <summary>
        /// 获取对象池中正在被使用的对象的数量（PoolObjectWrapper&lt;T&gt;）。
        /// </summary>
        public int BusiCount
        {
            get
            {
                return this.busiPoolObjectWrapperList.Count;
            }
        }

        /// <summary>
        /// 获取对象池中可用于使用的对象的数量（PoolObjectWrapper&lt;T&gt;）。
        /// </summary>
        public int FreeCount
        {
            get
            {
                return this.freePoolObjectWrapperList.Count;
            }
        }

        /// <summary>
        /// 获取对象池中被管理的对象总数（PoolObjectWrapper&lt;T&gt;）。
        /// </summary>
        public int Count
        {
            get
            {
                // The sum of both list sizes; this is the value compared with MaxCount, inside the
                // lock, before a new object is built.
                return this.BusiCount + this.FreeCount;
            }
        }

        /// <summary>
        /// 获取或设置对象池中被管理的最大对象数量（PoolObjectWrapper&lt;T&gt;），默认为 100 个。
        /// </summary>
        public int MaxCount
        {
            get
            {
                return this.maxObjectCount;
            }
            set
            {
                // A non-positive value means 100, and a value below MinCount is ignored without
                // error. For example, with MinCount 3, setting 2 leaves MaxCount unchanged; to
                // raise both bounds past 100, set MaxCount before MinCount.
                if (value <= 0)
                {
                    value = 100;
                }
                if (value >= this.MinCount)
                {
                    this.maxObjectCount = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置对象池中被管理的最小对象数量（PoolObjectWrapper&lt;T&gt;），默认为 3 个。
        /// </summary>
        public int MinCount
        {
            get
            {
                return this.minObjectCount;
            }
            set
            {
                // A non-positive value means 3, and a value above MaxCount is ignored without
                // error. Changing it after construction neither creates nor removes objects, since
                // only Initialize reads it.
                if (value <= 0)
                {
                    value = 3;
                }
                if (value <= this.MaxCount)
                {
                    this.minObjectCount = value;
                }
            }
        }

        /// <summary>
        /// 从对象池中获取一个可用的包装对象（ PoolObjectWrapper&lt;T&gt;），从对象池（类型 Pool&lt;T&gt;）中获取一个类型为 T 的可用对象。
        /// </summary>
        /// <param name="parameterValues">构造函数的参数值</param>
        /// <returns>一个可用的类型的实例</returns>
        public T Pop(params object[] parameterValues)
        {
            //从对象池中获取一个可用的泛型对象容器
            var wrapper = this.GetFreePoolObjectWrapper(parameterValues);
            //设置该对象的最后使用时间
            wrapper.LastUsedTime = DateTime.Now;
            //返回从对象池中获取的可用的对象实例
            return wrapper.Object;
        }

        /// <summary>
        /// 将一个可释放的对象释放到对象池（<see cref="Pool"/>）中。
        /// </summary>
        /// <param name="poolObject">要放入容器中的对象</param>
        /// <returns>true 表示释放成功；否则为 false</returns>
        public bool Push(T poolObject)
        {
            bool isReleased = false;
            //检查当前容器中是否包含一个对象的包装对象，并将其检出
            PoolObjectWrapper<T> busiPoolObjectWrapper;
            // The lookup and the move happen under one lock so ResourceReset cannot move the same
            // wrapper in between. GetBusiPoolObjectWrapper locks again, which Monitor allows on
            // the same thread.
            lock (this.locker)
            {
                // Null when the object is not in the busy list, for example because it came from
                // another pool or was already pushed or reclaimed by ResourceReset. PushWrapper
                // then returns false.
                busiPoolObjectWrapper = this.GetBusiPoolObjectWrapper(poolObject);
                //将检出的被使用对象释放
                isReleased = this.PushWrapper(busiPoolObjectWrapper);
            }
            return isReleased;
        }

        /// <summary>
        /// 将一个对象包装容器不管其是否可用都释放回对象池中。
        /// </summary>
        /// <param name="wrapper">对象的包装容器实例</param>
        /// <returns>true 表示释放成功；否则为 false</returns>
        protected bool PushWrapper(PoolObjectWrapper<T> wrapper)
        {
            // Does not lock itself; callers hold locker, as Push and ResourceReset do.
            bool isReleased = false;
            //对对象包装容器进行有效性检查
            if (wrapper == null)
            {
                isReleased = false;
            }
            else
            {
                //设置为对象释放掉的时间为当前时间
                wrapper.LastFreeTime = DateTime.Now;
                //将指定的对象包装容器从池中被使用的容器对象列表中移除
                isReleased = this.busiPoolObjectWrapperList.Remove(wrapper);
                // Adding only after a successful Remove keeps a wrapper from entering the free
                // list twice when the same object is pushed twice. LastFreeTime has already been
                // stamped even when Remove finds nothing.
                if (isReleased)
                {
                    //将对象包装容器释放到池中可释放的容器对象列表中
                    this.freePoolObjectWrapperList.Add(wrapper);
                }
            }
            return isReleased;
        }

        /// <summary>
        /// 清理池中那些长期不使用的对象（主要清理可释放对象列表）。
        /// </summary>
        public void Recover()
        {
            //对被超时使用的对象实例进行重新归类
            this.ResourceReset();
            //锁定当前实例进行资源清理操作
            lock (this.locker)
            {
                // ResourceReset ran first, so busy objects it just moved carry LastFreeTime = now
                // and survive this pass. Matches are gathered into a separate list because
                // removing from the free list while enumerating it would throw.
                var timeoutPools = new List<PoolObjectWrapper<T>>();
                foreach (PoolObjectWrapper<T> wrapper in this.freePoolObjectWrapperList)
                {
                    //如果指定对象的上次释放时间加上最大的释放时间小于当前时间，
                    //则认为该对象包装已超时，需要进行回收
                    if (wrapper.LastFreeTime.AddSeconds(this.FreeTimeout) < DateTime.Now)
                    {
                        // Example: with FreeTimeout 7200, a wrapper freed at t=0 is collected by
                        // the first Recover run after t=7200 s. With the default interval, that is
                        // the run at t=14,400 s.
                        timeoutPools.Add(wrapper);
                    }
                }
                //移除被回收的对象
                foreach (PoolObjectWrapper<T> pool in timeoutPools)
                {
                    this.freePoolObjectWrapperList.Remove(pool);
                    // Disposing the wrapper releases its Component and drops its reference to the
                    // object; the pooled object itself is not disposed. Count can fall below
                    // MinCount, and nothing here replaces the removed objects.
                    pool.Dispose();
                }
            }
        }

        /// <summary>
        /// 启动自动资源回收定时器
        /// </summary>
        public void BeginAutoResourceRecover()
        {
            // The timer is created only once, so calling this again after StopAutoResourceRecover
            // restarts the same timer with its original period and a fresh full delay.
            if (this.resourceCollectorTimer == null)
            {
                // Interval is passed as both the initial delay and the period, so the first
                // Recover runs one full interval after start.
                this.resourceCollectorTimer = new GenericTimer(this.Recover, this.Interval, this.Interval);
            }
            this.resourceCollectorTimer.Start();
        }

        /// <summary>
        /// 停止自动资源回收定时器
        /// </summary>
        public void StopAutoResourceRecover()
        {
            if (this.resourceCollectorTimer != null)
            {
                // Only disarms the timer; it stays allocated so BeginAutoResourceRecover can start
                // it again.
                this.resourceCollectorTimer.Stop();
            }
        }

        /// <summary>
        /// 启动自动超时资源回收定时器
        /// </summary>
        protected void BeginAutoResourceReset()
        {
            if (this.resourceResetTimer == null)
            {
                // BusiTimeout is passed unchanged as the delay and period. ResourceReset decides
                // what is overdue from LastUsedTime, so this rate only sets how often that check
                // happens.
                this.resourceResetTimer = new GenericTimer(this.ResourceReset, this.BusiTimeout, this.BusiTimeout);
            }
            this.resourceResetTimer.Start();
        }

        /// <summary>
        /// 处理超时使用的资源进行重新配置和回收。
        /// </summary>
        public void ResourceReset()
        {
            //锁定当前实例进行资源清理操作
            lock (this.locker)
            {
                // Overdue wrappers are collected first and moved afterwards, because PushWrapper
                // removes from the busy list being enumerated.
                var timeoutPools = new List<PoolObjectWrapper<T>>();
                foreach (PoolObjectWrapper<T> wrapper in this.busiPoolObjectWrapperList)
                {
                    //如果指定对象的上次使用时间加上最大的使用时间小于当前时间，则认为该对象包装已超时，
                    //则将将该对象包装重新归类到可释放列表中完成回收资源
                    if (wrapper.LastUsedTime.AddSeconds(this.BusiTimeout) < DateTime.Now)
                    {
                        // Example: with BusiTimeout 120, an object popped at t=0 is moved back to
                        // the free list by the first run after t=120 s, even if its caller still
                        // holds it. A later Push of that object returns false, and another Pop may
                        // receive the same object.
                        timeoutPools.Add(wrapper);
                    }
                }
                foreach (PoolObjectWrapper<T> pool in timeoutPools)
                {
                    // PushWrapper also stamps LastFreeTime, which starts the FreeTimeout clock
                    // that Recover checks.
                    PushWrapper(pool);
                }
            }
        }

        /// <summary>
        /// 通过查询正在使用的对象实例是否存在当前池中进行包装，获取一个被使用中的池对象
        /// </summary>
        /// <param name="item">要检查是否存在于正在被使用的对象池中的对象</param>
        /// <returns>被使用的对象，否则为 null</returns>
        protected virtual PoolObjectWrapper<T> GetBusiPoolObjectWrapper(T item)
        {
            PoolObjectWrapper<T> wrapper = null;
            lock (this.locker)
            {
                // Works on an array copy of the busy list; holding the lock keeps the copy
                // consistent with other list changes.
                var wrappers = this.BusiPoolObjectWrappers;
                foreach (PoolObjectWrapper<T> wrapperObj in wrappers)
                {
                    T obj = wrapperObj.Object;
                    // Matches with Equals on T, so a type that overrides Equals can match a
                    // different but equal instance, and a null item never matches. The loop does
                    // not stop at the first hit, so with several equal objects the last one in the
                    // list is returned.
                    if (obj.Equals(item))
                    {
                        wrapper = wrapperObj;
                    }
                }
            }
            return wrapper;
        }

        /// <summary>
        /// 通过查询处于可用状态的对象实例进行包装，获取一个可用的池对象
        /// </summary>
        /// <param name="parameterValues">构造函数的参数值（使用默认的非参数构造函数时，可以不传入参数值）。
        /// 此数组的元素数量、次序和类型必须与构造函数的参数匹配。</param>
        /// <returns>可用的对象实例（否则为 null，正常情况下不可能为 null）</returns>
        protected virtual PoolObjectWrapper<T> GetFreePoolObjectWrapper(params object[] parameterValues)
        {
            PoolObjectWrapper<T> wrapper = null;
            DateTime now;
            lock (this.locker)
            {
                // Captured once inside the lock; it marks the start of the PopTimeout wait.
                now = DateTime.Now;
                if (this.freePoolObjectWrapperList.Count > 0)
                {
                    // Reuses an existing object regardless of parameterValues; the arguments
                    // matter only when a new object has to be built.
                    wrapper = this.freePoolObjectWrapperList[0];
                    this.freePoolObjectWrapperList.Remove(wrapper);
                    this.busiPoolObjectWrapperList.Add(wrapper);
                }
                else
                {
                    // Example with MaxCount 100: with 0 free and 99 busy, a 100th object is built
                    // under the lock; with 0 free and 100 busy, the call waits.
                    if (this.Count < this.MaxCount)
                    {
                        //使用构造函数参数实例化一个新的对象包装容器
                        wrapper = this.CreatePoolObjectWrapper(parameterValues);
                        // Reached only after creation succeeds. An exception from the creator or
                        // builder propagates out of Pop, the lock is released, and both lists stay
                        // unchanged.
                        this.busiPoolObjectWrapperList.Add(wrapper);
                    }
                    else
                    {
                        //当无可用对象且池中可用对象数量不能继续增加时，当前线程等待 PopTimeout 秒以获取一个可用的对象
                        for (; now.AddSeconds(this.PopTimeout) > DateTime.Now; Monitor.Wait(this.locker, 10))
                        {
                            // On each pass Monitor.Wait releases the lock for up to 10 ms so Push
                            // and ResourceReset can run. Nothing pulses the lock, so the loop
                            // polls for up to PopTimeout seconds.
                            if (this.freePoolObjectWrapperList.Count > 0)
                            {
                                // Monitor.Wait has reacquired the lock before this check, so
                                // taking the first free wrapper and moving it to busy is as safe
                                // here as in the first branch.
                                wrapper = this.freePoolObjectWrapperList[0];
                                this.freePoolObjectWrapperList.Remove(wrapper);
                                this.busiPoolObjectWrapperList.Add(wrapper);
                                break;
                            }
                        }
                        //当 PopTimeout 秒后未获取到可用的对象时，抛出一个超时异常
                        if (now.AddSeconds(this.PopTimeout) <= DateTime.Now && wrapper == null)
                        {
                            // Thrown only when PopTimeout seconds have passed and no wrapper was acquired.
                            throw new TimeoutException("从对象池中获取对象超时。");
                        }
                    }
                }
            }
            return wrapper;
        }

        /// <summary>
        /// 获取可释放的池对象。
        /// </summary>
        protected PoolObjectWrapper<T>[] FreePoolObjectWrappers
        {
            get
            {
                // Returns a new array on each call, so enumerating the result is unaffected by
                // later list changes.
                return this.freePoolObjectWrapperList.ToArray();
            }
        }

        /// <summary>
        /// 获取正在被使用的池对象。
        /// </summary>
        protected PoolObjectWrapper<T>[] BusiPoolObjectWrappers
        {
            get
            {
                // A snapshot like FreePoolObjectWrappers; GetBusiPoolObjectWrapper reads it while
                // holding the lock.
                return this.busiPoolObjectWrapperList.ToArray();
            }
        }

        /// <summary>
        /// 当在派生类中被重写时，创建一个用于包装指定对象的对象包装对象。
        /// </summary>
        /// <param name="obj">被创建的包装对象包装的对象。</param>
        /// <returns>创建完成的对象包装对象。</returns>
        protected abstract PoolObjectWrapper<T> CreatePoolObjectWrapper(T obj);

        /// <summary>
        /// 使用父类的方法创建一个对象包装容器（ PoolObjectWrapper&lt;T&gt;）。
        /// 使用指定参数的构造函数创建并实例化类型为 T 的族对象。
        /// </summary>
        /// <param name="parameterValues">用于构造函数调用的参数值。此数组的元素数量、次序和类型必须与
        /// 构造函数的参数匹配。</param>
        /// <returns>创建完成的对象包装对象。</returns>
        protected PoolObjectWrapper<T> CreatePoolObjectWrapper(params object[] parameterValues)
        {
            //创建一个指定类型的新对象
            var newObject = CreateObject(parameterValues);
            //使用新创建的对象实例化一个新的对象包装容器
            var wrapper = this.CreatePoolObjectWrapper(newObject);
            return wrapper;
        }

        /// <summary>
        /// 使用指定参数的构造函数创建并实例化类型为 T 的族对象。
        /// </summary>
        /// <param name="parameterValues">用于构造函数调用的参数值。此数组的元素数量、次序和类型必须与
        /// 构造函数的参数匹配。</param>
        /// <returns>实例化的族对象。</returns>
        protected T CreateObject(params object[] parameterValues)
        {
            // A delegate, when supplied, takes precedence over the builder. With the delegate
            // constructor the builder is null, so no builder Count is ever incremented.
            if (this.objectCreator == null)
            {
                // For an ObjectBuilder<T>, CreateInstance adds one to its Count before building
                // the object.
                return this.objectBuilder.CreateInstance(parameterValues);
            }
            else
            {
                return this.objectCreator(parameterValues);
            }
        }

        #region Protected Methods
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its body once. The timers are disposed on both paths, so their callbacks stop; the
        /// wrappers in both lists are dropped, not disposed.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }
                if (this.locker != null)
                {
                    // With locker null, any member that locks would fail, so Dispose must be the
                    // last call made on the pool.
                    this.locker = null;
                }
                if (this.resourceCollectorTimer != null)
                {
                    this.resourceCollectorTimer.Dispose();
                    this.resourceCollectorTimer = null;
                }
                if (this.resourceResetTimer != null)
                {
                    this.resourceResetTimer.Dispose();
                    this.resourceResetTimer = null;
                }
                if (this.busiPoolObjectWrapperList != null)
                {
                    //清空被使用对象池（不推荐使用 Dispose 释放集合对象，而使用析构函数将集合对象隐式
                    //的析构掉以提高释放速度或者使用手动清空集合对象对象的方法，如下将正在被使用对象池清空）
                    this.busiPoolObjectWrapperList = null;
                }
                if (this.freePoolObjectWrapperList != null)
                {
                    //同上
                    this.freePoolObjectWrapperList = null;
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~Pool()
        {
            this.Dispose(false);
        }
        #endregion Protected Methods
    }
}
