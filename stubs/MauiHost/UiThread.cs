// Stand-in for the device's UI thread (Android's main looper): one thread with a message loop that is MAUI's dispatcher and MainThread.
using System.Collections.Concurrent;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Dispatching;

namespace MauiHost;

sealed class UiThread : SynchronizationContext, IDispatcher, IDispatcherProvider
{
    readonly BlockingCollection<Action> queue = new();
    readonly Thread thread;
    int busy; // queued work + running async void methods + delayed dispatches not yet queued

    public UiThread()
    {
        thread = new Thread(Loop) { IsBackground = true, Name = "UI thread" };
        thread.Start();
    }

    public bool IsCurrent => Thread.CurrentThread == thread;
    public bool IsIdle => Volatile.Read(ref busy) == 0;

    public void Enqueue(Action work)
    {
        Interlocked.Increment(ref busy);
        queue.Add(work);
    }

    void Loop()
    {
        SetSynchronizationContext(this);
        foreach (var work in queue.GetConsumingEnumerable())
        {
            try
            {
                work();
            }
            catch (Exception e)
            {
                // On a phone this would end the app; here it is kept for the test to look at.
                Console.Error.WriteLine($"MauiHost: unhandled on the UI thread: {e}");
                lock (DeviceHost.Errors)
                    DeviceHost.Errors.Add(e);
            }
            finally
            {
                Interlocked.Decrement(ref busy);
            }
        }
    }

    // SynchronizationContext: await continuations and async void methods come back here.
    public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));
    public override void Send(SendOrPostCallback d, object state) => DeviceHost.Run(() => d(state));
    public override void OperationStarted() => Interlocked.Increment(ref busy);
    public override void OperationCompleted() => Interlocked.Decrement(ref busy);
    public override SynchronizationContext CreateCopy() => this;

    // IDispatcher / IDispatcherProvider: every thread is given this one dispatcher.
    public IDispatcher GetForCurrentThread() => this;
    public bool IsDispatchRequired => !IsCurrent;

    public bool Dispatch(Action action)
    {
        Enqueue(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Interlocked.Increment(ref busy);
        Task.Delay(delay).ContinueWith(_ =>
        {
            Enqueue(action);
            Interlocked.Decrement(ref busy);
        });
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer(this);

    sealed class Timer(UiThread ui) : IDispatcherTimer
    {
        System.Threading.Timer timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;

        public void Start()
        {
            if (timer != null)
                return;
            var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
            timer = new System.Threading.Timer(_ => ui.Dispatch(Fire), null, Interval, period);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }

        void Fire()
        {
            if (timer == null)
                return;
            if (!IsRepeating)
                Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }

    // Animation frames, ticked on this thread as a phone's choreographer would.
    public sealed class Ticker(UiThread ui) : ITicker
    {
        IDispatcherTimer timer;

        public bool IsRunning => timer?.IsRunning == true;
        public bool SystemEnabled => true;
        public int MaxFps { get; set; } = 60;
        public Action Fire { get; set; }

        public void Start()
        {
            if (timer == null)
            {
                timer = ui.CreateTimer();
                timer.Tick += (_, _) => Fire?.Invoke();
            }
            timer.Interval = TimeSpan.FromMilliseconds(1000.0 / MaxFps);
            timer.Start();
        }

        public void Stop() => timer?.Stop();
    }
}
