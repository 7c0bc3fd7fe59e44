// Stand-in for the phone's main (UI) thread, written for the CyriRel project: one thread runs what the
// app posts to it (await continuations, Device.BeginInvokeOnMainThread); the host runs it until the
// app is idle, that is when no async void handler is still running and nothing more is posted.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace CyriRel.Phone
{
    public sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        int running;

        public Action<Exception> Error { get; set; }

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted() => Interlocked.Decrement(ref running);

        // runs action on this thread, then everything it leads to, until the app is idle or timeout passes
        public void Run(Action action, TimeSpan timeout)
        {
            Post(_ => action(), null);
            var until = DateTime.UtcNow + timeout;
            while (DateTime.UtcNow < until)
            {
                if (queue.TryTake(out var work, Volatile.Read(ref running) > 0 ? 100 : 150))
                {
                    try
                    {
                        work.Item1(work.Item2);
                    }
                    catch (Exception ex)
                    {
                        Error?.Invoke(ex);
                    }
                }
                else if (Volatile.Read(ref running) == 0)
                {
                    return;
                }
            }
        }
    }
}
