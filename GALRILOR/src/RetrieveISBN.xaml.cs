/*
 * Finds ISBNs for the files in the given list. Start hands a snapshot of the checked files to a
 * BackgroundWorker, which calls SetISBNs on each one and reports the path and percentage.
 * Completion re-enables the buttons and refreshes the grid. Save then writes each checked file's
 * chosen ISBN into its book row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Retrieves the ISBNs of the marked books from their files (name, text, LRF info) on a
    /// worker, lets the user pick one where several were found, and saves the checked books.
    /// </summary>
    public partial class RetrieveISBN : Window
    {
        private readonly ObservableCollection<RetrieveFile> lstFiles;
        private readonly BackgroundWorker bw = new BackgroundWorker();

        public RetrieveISBN(ObservableCollection<RetrieveFile> _lstFiles)
        {
            InitializeComponent();
            lstFiles = _lstFiles;
            lvFiles.ItemsSource = lstFiles;

            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += bw_DoWork;
            // Progress arrives on the UI thread; UserState is the path of the file about to be
            // read.
            bw.ProgressChanged += (o, e) => { pbProgress.Value = e.ProgressPercentage; lblStatus.Text = e.UserState.ToString(); };
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;

            // The command parameter is the grid's RetrieveFile, and the window it opens gets that
            // file's Book_Id and ISBN13.
            CommandBindings.Add(new CommandBinding(ScanCommands.BookExists, (o, e) =>
            {
                RetrieveFile rf = e.Parameter as RetrieveFile;
                if (rf != null)
                    new ISBNExistsWindow(rf.Book_Id, rf.ISBN13) { Owner = this }.ShowDialog();
            }));
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            btnStart.IsEnabled = btnSave.IsEnabled = btnClose.IsEnabled = false;
            btnStop.IsEnabled = true;
            // ToList hands the worker a fixed list, so checking boxes during the run does not
            // change what is read.
            bw.RunWorkerAsync(lstFiles.Where(f => f.IsChecked).ToList());
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (bw.IsBusy) bw.CancelAsync();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            List<RetrieveFile> files = (List<RetrieveFile>)e.Argument;
            // Cancellation is checked before each file, so the file being read still finishes.
            for (int i = 0; i < files.Count && !bw.CancellationPending; i++)
            {
                // The percentage is reported before each file: with 4 files it goes 0, 25, 50, 75
                // and never reaches 100. Completion then sets the bar back to 0.
                bw.ReportProgress(i * 100 / files.Count, files[i].FullPath);
                files[i].SetISBNs(false);
            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnStart.IsEnabled = btnSave.IsEnabled = btnClose.IsEnabled = true;
            btnStop.IsEnabled = false;
            pbProgress.Value = 0;
            lblStatus.Text = StringResources.RetrieveISBN_stop;
            // The ISBN cells pick a combo box once several ISBNs are found.
            lvFiles.Items.Refresh();
        }

        /// <summary>
        /// Writes the chosen ISBN into each checked book that has one, and the language its
        /// prefix names where the book has none, through GALRILORBook.Save.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            lblStatus.Text = StringResources.RetrieveISBN_saving;
            foreach (RetrieveFile rf in lstFiles.Where(f => f.IsChecked && !string.IsNullOrEmpty(f.ISBN13)))
            {
                GALRILORBook book = new GALRILORBook(rf.BookRow);
                book.ISBN_13 = rf.ISBN13;
                book.ISBN_10 = rf.ISBN10;
                // The language is set from the ISBN prefix only when the file gave none.
                if (string.IsNullOrEmpty(rf.Language))
                    book.BookRow.Lang = book.GetLanguageFormISBN();
                book.Save();
                // Unchecking a saved file keeps a second Save from writing it again.
                rf.IsChecked = false;
            }
            lblStatus.Text = StringResources.RetrieveISBN_stopsaving;
            lvFiles.Items.Refresh();
        }

        private void chbThumbs_Click(object sender, RoutedEventArgs e)
        {
            lvFiles.Items.Refresh();
        }

        private void chbCheckAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (RetrieveFile rf in lstFiles)
                rf.IsChecked = chbCheckAll.IsChecked == true;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (bw.IsBusy) bw.CancelAsync();
            // Settings are saved on every close, even while a cancelled worker is still finishing
            // its file.
            Properties.Settings.Default.Save();
        }
    }
}
