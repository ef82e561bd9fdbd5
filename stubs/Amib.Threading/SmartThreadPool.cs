// Stand-in for the Amib.Threading thread pool, which no package registry serves here.
// It holds only the members that MainForm.RunButton_Click and TestOps.RunTests use:
// work items queued while the pool is suspended start after Start(), on at most
// MaxWorkerThreads threads at once, and WaitForIdle returns once every item has finished
// (or, given a timeout, at the latest when it has passed).
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public delegate object WorkItemCallback(object state);

    public delegate void PostExecuteWorkItemCallback(object result);

    public enum CallToPostExecute
    {
        Never
    }

    public class STPStartInfo
    {
        public int IdleTimeout { get; set; }
        public int MaxWorkerThreads { get; set; }
        public int MinWorkerThreads { get; set; }
        public bool UseCallerCallContext { get; set; }
        public bool UseCallerHttpContext { get; set; }
        public bool DisposeOfStateObjects { get; set; }
        public CallToPostExecute CallToPostExecute { get; set; }
        public PostExecuteWorkItemCallback PostExecuteWorkItemCallback { get; set; }
        public bool StartSuspended { get; set; }
    }

    public class SmartThreadPool
    {
        private readonly object sync = new object();
        private readonly Queue<KeyValuePair<WorkItemCallback, object>> queue = new Queue<KeyValuePair<WorkItemCallback, object>>();
        private readonly int maxWorkerThreads;
        private bool started;
        private bool shutDown;
        private int workers;
        private int busyWorkers;
        private int unfinishedItems;

        public SmartThreadPool(STPStartInfo stpStartInfo)
        {
            maxWorkerThreads = stpStartInfo.MaxWorkerThreads > 0 ? stpStartInfo.MaxWorkerThreads : 1;
            started = !stpStartInfo.StartSuspended;
        }

        public void QueueWorkItem(WorkItemCallback callback, object state)
        {
            lock (sync)
            {
                queue.Enqueue(new KeyValuePair<WorkItemCallback, object>(callback, state));
                unfinishedItems++;
                StartWorkers();
            }
        }

        public void Start()
        {
            lock (sync)
            {
                started = true;
                StartWorkers();
            }
        }

        public void WaitForIdle()
        {
            lock (sync)
            {
                while (unfinishedItems > 0)
                {
                    Monitor.Wait(sync);
                }
            }
        }

        /// <summary>
        /// Waits at most the given time for the items to finish; returns whether all have.
        /// </summary>
        public bool WaitForIdle(int millisecondsTimeout)
        {
            lock (sync)
            {
                if (unfinishedItems > 0)
                {
                    Monitor.Wait(sync, millisecondsTimeout);
                }
                return unfinishedItems == 0;
            }
        }

        /// <summary>
        /// Drops the items that have not started; running items finish. May be called again.
        /// </summary>
        public void Shutdown()
        {
            lock (sync)
            {
                shutDown = true;
                unfinishedItems -= queue.Count;
                queue.Clear();
                Monitor.PulseAll(sync);
            }
        }

        // Called under the lock: one more thread for each queued item that no idle thread will take.
        private void StartWorkers()
        {
            while (started && !shutDown && workers < maxWorkerThreads && workers - busyWorkers < queue.Count)
            {
                workers++;
                Thread worker = new Thread(Work);
                worker.IsBackground = true;
                worker.Start();
            }
        }

        private void Work()
        {
            while (true)
            {
                KeyValuePair<WorkItemCallback, object> item;
                lock (sync)
                {
                    if (shutDown || queue.Count == 0)
                    {
                        workers--;
                        return;
                    }
                    item = queue.Dequeue();
                    busyWorkers++;
                }
                try
                {
                    item.Key(item.Value);
                }
                finally
                {
                    lock (sync)
                    {
                        busyWorkers--;
                        unfinishedItems--;
                        Monitor.PulseAll(sync);
                    }
                }
            }
        }
    }
}
