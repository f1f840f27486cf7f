// Part of the Android stand-in device: the app's one UI thread (the main looper) with its SynchronizationContext,
// so that RunOnUiThread, posted actions and awaits started on it run there, in order.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace AndroidHost
{
    internal sealed class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback callback, object state)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread _thread;
        readonly Action<Exception> _onCrash;
        int _busy;
        long _lastActivity = Stopwatch.GetTimestamp();

        public UiThread(Action<Exception> onCrash)
        {
            _onCrash = onCrash;
            _thread = new Thread(Loop) { IsBackground = true, Name = "main (UI thread)" };
            _thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        public bool IsIdle => _queue.Count == 0 && Volatile.Read(ref _busy) == 0;

        public long LastActivity => Interlocked.Read(ref _lastActivity);

        void Touch()
        {
            Interlocked.Exchange(ref _lastActivity, Stopwatch.GetTimestamp());
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            Touch();
            if (!_queue.IsAddingCompleted)
            {
                try
                {
                    _queue.Add((d, state));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public void Post(Action action)
        {
            Post(_ => action(), null);
        }

        /// <summary>Runs on the UI thread and waits; an exception thrown there is thrown here.</summary>
        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, null);
                while (!done.Wait(100))
                {
                    if (_queue.IsAddingCompleted)
                    {
                        return;
                    }
                }
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Runs on the UI thread and waits at most the timeout; false when the UI thread did not get to it.</summary>
        public bool TrySend(Action action, TimeSpan timeout)
        {
            if (IsCurrent)
            {
                action();
                return true;
            }
            Exception error = null;
            var done = new ManualResetEventSlim();
            Post(_ =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done.Set();
                }
            }, null);
            if (!done.Wait(timeout))
            {
                return false;
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
            return true;
        }

        public T Send<T>(Func<T> func)
        {
            T result = default(T);
            Send(_ => result = func(), null);
            return result;
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in _queue.GetConsumingEnumerable())
            {
                if (_queue.IsAddingCompleted)
                {
                    // The device was switched off: work still queued never runs.
                    break;
                }
                Volatile.Write(ref _busy, 1);
                try
                {
                    callback(state);
                }
                catch (Exception ex)
                {
                    // An exception from a callback goes to the crash handler and the loop then
                    // takes the next queued item, whereas on Android an uncaught exception on the
                    // main thread ends the app's process.
                    _onCrash(ex);
                }
                finally
                {
                    Volatile.Write(ref _busy, 0);
                    Touch();
                }
            }
        }

        public void Stop()
        {
            _queue.CompleteAdding();
        }
    }
}
