using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace System.ComponentModel {
    /// <summary>
    /// BackgroundWorker whose running DoWork handler can be stopped by aborting its thread. It can
    /// also run its work synchronously.
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker {
        private Thread workerThread;
        private readonly object abortLock = new object();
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
            Exception error = null;
            try {
                this.OnDoWork(e);
            } catch (Exception ex) {
                error = ex;
            }
            this.OnRunWorkerCompleted(new RunWorkerCompletedEventArgs(e.Result, error, e.Cancel));
        }
        protected override void OnDoWork(DoWorkEventArgs e) {
            // The thread is recorded before the handler runs so that Abort can reach it while work
            // is in progress. It is taken back under Abort's lock before the try is left, also when
            // the handler throws, so an abort lands only inside the try and never on a thread that
            // has moved on. An abort is known by the thread's state, not by the exception's type:
            // Mono's GetResponse hands it on as a WebException, and if that were taken as the
            // handler's error, the runtime would raise the abort again after the try was left.
            this.workerThread = Thread.CurrentThread;
            ExceptionDispatchInfo error = null;
            try {
                try {
                    base.OnDoWork(e);
                } catch (Exception ex) when ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0) {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                lock (this.abortLock) this.workerThread = null;
            } catch (Exception) when ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0) {
                e.Cancel = true; //We must set Cancel property to true!
                Thread.ResetAbort(); //Prevents ThreadAbortException propagation
            }
            if (error != null) error.Throw();
        }

        /// <summary>
        /// Does nothing when the worker is idle. CancelAsync runs first so that handlers that check
        /// CancellationPending can stop on their own. Exceptions from the abort are swallowed.
        /// </summary>
        public void Abort() {
            if (!this.IsBusy)
            {
                return; 
            }

            this.CancelAsync();

            try {
                lock (this.abortLock) {
                    if (this.workerThread != null) {
                        this.workerThread.Abort();
                        this.workerThread = null;
                    }
                }
            }
            catch{
            }
        }
    }
}
