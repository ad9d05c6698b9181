/*
 * Runs a subclass's Process method on a BackgroundWorker thread while a GProgressIndicator window
 * shows progress and offers cancellation. SetTaskSteps, TaskName and TaskMessage must be set
 * before RunBackgroundTask, because InitializeProgressIndicator reads them once when it builds the
 * window. The subclass calls IncrementProgressIndicator once per unit of work and polls
 * IsCancelPending. The worker passes each step on to ProgressChanged, and ProcessCompleted closes
 * the window when Process ends.
 */
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;

using Zalsatra.Ui;

namespace Zalsatra {
    public abstract class BackgroundTask {

        /// <summary>
        /// Counts the steps done so far; it is written on the worker thread and read by
        /// ProgressChanged to set the bar.
        /// </summary>
        private int progress = 0;
        private int steps = 0;

        private GProgressIndicator progressIndicator = null;
        private BackgroundWorker worker = null;

        String taskName = null;
        String taskMessage = null;

        public abstract void Process();

        public String TaskName {
            get { return taskName; }
            set { taskName = value; }
        }

        public String TaskMessage {
            get { return taskMessage; }
            set { taskMessage = value; }
        }

        public void SetTaskSteps(int stepsCount) {
            steps = stepsCount;
        }

        public bool IsCancelPending() {
            return progressIndicator.IsCancelPending();
        }

        public bool RunBackgroundTask() {
            worker = new BackgroundWorker();
            // The window is built before RunWorkerAsync so that progressIndicator is already set
            // by the time Process calls IsCancelPending.
            InitializeProgressIndicator(worker);
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(StartProcessing);
            worker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProcessCompleted);
            // Returns right after starting the worker, so the work is still running when this
            // method yields true.
            worker.RunWorkerAsync();
            return true;
        }

        public void StartProcessing(object sender, DoWorkEventArgs e) {
            Process();
        }

        public void IncrementProgressIndicator() {
            progress++;
            worker.ReportProgress(progress);
        }

        public void ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Reads the shared counter rather than e.ProgressPercentage; with steps set to 3, the
            // third increment puts the bar at its maximum of 3.
            progressIndicator.progressBar.Value = progress;
        }

        /// <summary>
        /// Runs on the UI thread after Process returns or throws, so the window is closed in both
        /// cases; an exception Process threw is then shown.
        /// </summary>
        public void ProcessCompleted(object sender, RunWorkerCompletedEventArgs e) {
            DestroyProgressIndicator();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
        }

        public void InitializeProgressIndicator(BackgroundWorker worker) {
            progressIndicator = new GProgressIndicator();
            progressIndicator.Title = TaskName;
            progressIndicator.Message.Content = TaskMessage;
            progressIndicator.Worker = worker;
            progressIndicator.SetRange(0, steps);
            progressIndicator.SetPosition(0);
            progressIndicator.Show();
        }

        public void DestroyProgressIndicator() {
            progressIndicator.Close();
            progressIndicator = null;
        }

    }

}
