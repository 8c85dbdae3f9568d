using System.ComponentModel;
using System.Threading;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// A BackgroundWorker that can also be stopped at once: StopImmediately aborts the thread that
    /// runs DoWork. The work ends as cancelled, so RunWorkerCompleted still comes.
    /// </summary>
    public class ExtendedBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                // The thread belongs to the pool; it goes on to report the completion.
                Thread.ResetAbort();
            }
            finally
            {
                workerThread = null;
            }
        }

        public void StopImmediately()
        {
            Thread thread = workerThread;
            if (thread != null) thread.Abort();
        }
    }
}
