using System;
using System.ComponentModel;
using System.Threading;

namespace System.ComponentModel {
    /// <summary>
    /// BackgroundWorker whose running DoWork handler can be stopped by aborting its thread. It can
    /// also run its work synchronously.
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker {
        private Thread workerThread;
        public AbortableBackgroundWorker()
            : base() {
            this.WorkerSupportsCancellation = true;
            this.WorkerReportsProgress = true;
        }

        /// <summary>
        /// Runs DoWork on the calling thread. An exception does not propagate; it becomes the Error
        /// of the completed event.
        /// </summary>
        public void RunWork(object objectState) {
            DoWorkEventArgs e = new DoWorkEventArgs(objectState);
            Exception e1 = null;
            try {
                this.OnDoWork(e);
            } catch (Exception ex) {
                e1 = ex;
            }
            this.OnRunWorkerCompleted(new RunWorkerCompletedEventArgs(e.Result, e1, e.Cancel));
        }
        protected override void OnDoWork(DoWorkEventArgs e) {
            // The thread is recorded before the handler runs so that Abort can reach it while work
            // is in progress.
            this.workerThread = Thread.CurrentThread;
            try {
                base.OnDoWork(e);
                this.workerThread = null;
            } catch (ThreadAbortException) {
                e.Cancel = true; //We must set Cancel property to true!
                Thread.ResetAbort(); //Prevents ThreadAbortException propagation
            }
        }

        /// <summary>
        /// Does nothing when the worker is idle. CancelAsync runs first so that handlers that check
        /// CancellationPending can stop on their own. Exceptions from the abort are swallowed.
        /// </summary>
        public void Abort() {
            bool abort = this.IsBusy;
            if (!abort)
            {
                return; 
            }

            this.CancelAsync();

            try {
                abort = (this.workerThread != null);
                if (abort) {
                    this.workerThread.Abort();
                    this.workerThread = null;
                }
            }
            catch{
            }
        }
    }
}
