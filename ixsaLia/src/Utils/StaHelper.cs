/*
 * Base class for running work on a background single-threaded-apartment thread: a subclass
 * implements Work, and Go starts a new thread that runs it. On failure the work is retried once
 * after a one-second pause, unless DontRetryWorkOnFailed is set. The completion event is set
 * however the run ends.
 */
using System;
using System.Threading;

namespace ixsaLia.Utils
{
    abstract class StaHelper
    {
        /// <summary>
        /// Reset at the start of each run and set in the finally block when it ends.
        /// </summary>
        private readonly ManualResetEvent _complete = new ManualResetEvent(false);

        protected StaHelper()
        {
        }

        protected abstract void Work();

        public void Go()
        {
            var thread = new Thread(DoWork) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private void DoWork()
        {
            try
            {
                _complete.Reset();
                Work();
            }
            catch (Exception)
            {
                // With retries off, the first exception is rethrown on the worker thread; the
                // finally block still sets the event.
                if (DontRetryWorkOnFailed)
                {
                    throw;
                }
                // An exception from the second attempt is swallowed.
                try
                {
                    Thread.Sleep(1000);
                    Work();
                }
                catch
                {
                }
            }
            finally
            {
                _complete.Set();
            }
        }

        public bool DontRetryWorkOnFailed { get; set; }
    }
}
