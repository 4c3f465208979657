// Stand-in for the Android main thread: a looper with a queue, and the SynchronizationContext that sends async
// continuations and RunOnUiThread to it. The device runs it until it has been idle for a moment.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        private readonly Queue<Action> _queue = new Queue<Action>();
        private Thread _thread;

        public static Looper MainLooper { get; } = new Looper();

        /// <summary>
        /// Receives what the app throws on the main thread: on a phone the app would crash.
        /// </summary>
        public static event Action<Exception> Crash;

        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        public void Post(Action action)
        {
            lock (_queue)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_queue);
            }
        }

        /// <summary>
        /// Makes the calling thread the main thread and runs the queue until nothing new arrived for idleMilliseconds.
        /// </summary>
        public void RunUntilIdle(int idleMilliseconds)
        {
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            while (true)
            {
                Action next;
                lock (_queue)
                {
                    if (_queue.Count == 0 && !Monitor.Wait(_queue, idleMilliseconds))
                    {
                        return;
                    }
                    next = _queue.Dequeue();
                }
                Run(next);
            }
        }

        /// <summary>
        /// Runs one piece of app code on the main thread now, reporting what it throws.
        /// </summary>
        public void Run(Action action)
        {
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            try
            {
                action();
            }
            catch (Exception exception)
            {
                Crash?.Invoke(exception);
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback callback, object state) => _looper.Post(() => callback(state));
        }
    }
}
