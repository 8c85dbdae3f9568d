/*
 * Runs an external process on a background worker while a borderless, draggable progress window
 * stays open, then closes the dialog with a result of true when the worker ends. The caller must
 * set procInfo before the window loads. Window_Loaded starts the worker, bgwArch_DoWork launches
 * the process and polls it, and btnCancel_Click asks the worker to stop. IsArchiveComplete starts
 * true and turns false when the process is killed or launching it throws, so the caller reads it
 * after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using _Color = System.Windows.Media.Color;
using _Image = System.Windows.Controls.Image;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for archiveprogress.xaml
    /// </summary>
    public partial class ArchiveProgress : Window
    {
        public ProcessStartInfo procInfo;
        BackgroundWorker bgwArch;
        Process proc = new Process();
        System.TimeSpan span = new TimeSpan(0, 0, 0, 0, 0);
        System.TimeSpan spanAdd = new TimeSpan(0, 0, 0, 1);
        public bool IsArchiveComplete = true;

        public ArchiveProgress()
        {
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bgwArch = new BackgroundWorker();
            bgwArch.WorkerSupportsCancellation = true;
            bgwArch.WorkerReportsProgress = true;
            bgwArch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwArch_RunWorkerCompleted);
            bgwArch.DoWork += new DoWorkEventHandler(bgwArch_DoWork);
            bgwArch.RunWorkerAsync();
        }


        private void bgwArch_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The process is polled every millisecond rather than waited on, so a cancel
                // request is seen between checks.
                proc = Process.Start(procInfo);
                while ((proc.HasExited == false))
                {
                    // On cancel the process is killed, the run is marked incomplete, and the loop
                    // pauses 100 ms before leaving.
                    if (bgwArch.CancellationPending == true)
                    {
                        proc.Kill();
                        IsArchiveComplete = false;
                        Thread.Sleep(100);
                        break;
                    }
                    System.Threading.Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null procInfo or a program that cannot start, is shown to
                // the user and counts as incomplete.
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title);
                IsArchiveComplete = false;
            }
        }

        private void bgwArch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // This runs after DoWork ends, whether the process exited or was killed. The
                // dialog result is set only while the window is visible, and any exception from
                // setting it is ignored.
                if (this.IsVisible==true)
                 this.DialogResult = true;
            }
            catch (Exception) { }
 
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (bgwArch.IsBusy)
            {
                // CancelAsync only raises CancellationPending, and DoWork acts on it at its next
                // poll.
                bgwArch.WorkerSupportsCancellation = true;
                bgwArch.CancelAsync();
            }
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

    }
}
