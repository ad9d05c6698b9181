/*
 * Window that shows a task's progress bar and turns a Cancel click, or the window closing, into a
 * cancellation request that the running task can poll.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Zalsatra.Ui {
    /// <summary>
    /// Interaction logic for GProgressIndicator.xaml
    /// </summary>
    public partial class GProgressIndicator : Window {

        /// <summary>
        /// Must be set before the user can click Cancel or close the window, since both handlers
        /// call CancelAsync on it.
        /// </summary>
        public BackgroundWorker Worker = null;

        private bool CancelPending = false;

        public GProgressIndicator() {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Closed += new EventHandler(OnWindowClosing);
            progressBar.Minimum = 0;
        }

        public bool IsCancelPending() {
            return CancelPending;
        }

        public void SetRange(int min, int max) {
            progressBar.Minimum = min;
            progressBar.Maximum = max;

        }

        public void SetPosition(int position) {
            progressBar.Value = position;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e) {
            // Disabling the button prevents a second click while the task finishes its current
            // step.
            Button_Cancel.Content = "Ukončuji...";
            Button_Cancel.IsEnabled = false;

            CancelPending = true;
            Worker.CancelAsync();
        }

        public void OnWindowClosing(object sender, EventArgs e) {
            CancelPending = true;
            Worker.CancelAsync();
        }

    }
}
