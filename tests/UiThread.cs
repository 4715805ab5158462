using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace ThunderbirdStoreLocator.Tests
{
    /// <summary>
    /// The one UI thread that the window tests share: a foreground STA thread, as the program's
    /// is (UpdateGridViewEvent tells the worker apart by Thread.IsBackground), and one thread for
    /// all, since Mono posts every BackgroundWorker completion to the thread that made its first
    /// window.
    /// </summary>
    public sealed class UiThread : IDisposable
    {
        private readonly BlockingCollection<Action> m_objQueue = new BlockingCollection<Action>();
        private readonly Thread m_objThread;

        public UiThread()
        {
            m_objThread = new Thread(() =>
            {
                foreach (Action objAction in m_objQueue.GetConsumingEnumerable())
                {
                    objAction();
                }
            });
            m_objThread.SetApartmentState(ApartmentState.STA);
            m_objThread.Start();
        }

        public void Run(Action objTest)
        {
            Exception objError = null;
            using (ManualResetEventSlim objDone = new ManualResetEventSlim())
            {
                m_objQueue.Add(() =>
                {
                    try
                    {
                        objTest();
                    }
                    catch (Exception exx)
                    {
                        objError = exx;
                    }
                    objDone.Set();
                });
                objDone.Wait();
            }
            if (objError != null)
            {
                ExceptionDispatchInfo.Capture(objError).Throw();
            }
        }

        public void Dispose()
        {
            m_objQueue.CompleteAdding();
            m_objThread.Join();
        }
    }
}
