/*
 * Deletes a list of books by id on a background worker while a progress bar counts them. The
 * window closes with true at the end if it is not cancelled and is still active. The constructor
 * stores the ids and the action and sizes the bar, and Window_Loaded starts the worker. Each
 * book's work is marshalled to the UI thread because it changes the shared App.ds dataset and the
 * App favorites and marked collections. Cancel stops the loop before the next id and closes the
 * window with false.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for booksoperationsprogress.xaml
    /// </summary>
    public partial class BooksOperationsProgress : Window
    {
        List<int> lstBooks_Id;
        BooksAction action;
        BackgroundWorker bw;

        public BooksOperationsProgress(List<int> _lstBooks_Id, BooksAction _action)
        {
            InitializeComponent();
            action = _action;
            lstBooks_Id = _lstBooks_Id;
            // Reported values run from 0 to Count − 1, so with 3 ids the bar receives 0, 1 and 2.
            pbCopy.Maximum = lstBooks_Id.Count;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerAsync();
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int cnt = 0;
            foreach (int book_id in lstBooks_Id)
            {
                // The flag is checked once per id, so a book already being processed is always
                // finished.
                if (bw.CancellationPending == true)
                    return;
                // Invoke blocks the worker until the UI thread has run this delegate at Background
                // priority.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, (System.Action)delegate ()
                {
                    DataSet1.BooksRow bkr = App.ds.Books.FindByBook_Id(book_id);
                    // Ids with no matching row are skipped but still counted. Only Delete changes
                    // anything, and other actions leave the row alone.
                    if (bkr != null)
                        switch (action)
                        {
                            case BooksAction.Delete:
                                GALRILORBook.Delete(bkr);
                                // A deleted id is also dropped from the favorites and marked lists
                                // when they exist and are non-empty.
                                if ((App.favoritsBooks != null) && App.favoritsBooks.Count > 0)       
                                    App.favoritsBooks.Remove(book_id);
                                if ((App.MarkedBooks != null) && App.MarkedBooks.Count > 0)
                                    App.MarkedBooks.Remove(book_id);
                                break;
                        }
                });
                // The percentage argument is unused. The running count travels as UserState and is
                // cast back to int in bw_ProgressChanged.
                bw.ReportProgress(0, cnt);
                ++cnt;
            }

        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbCopy.Value = (int)e.UserState;
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a cancel no result is set here, because btnCancel_Click has already set it to
            // false.
            if (!e.Cancelled)
                if (this.IsActive == true)
                    this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (bw.IsBusy)
                bw.CancelAsync();
            // The window closes at once, without waiting for the worker to notice the cancel
            // request.
            this.DialogResult = false;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }
    }
}
