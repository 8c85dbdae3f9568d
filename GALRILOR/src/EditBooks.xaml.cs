/*
 * Applies a chosen genre, publisher or series, or any mix of them, to every book in
 * App.MarkedBooks on a background worker. The constructor binds three combo boxes to the dataset
 * tables and sorts their views by Name. The start button turns each ticked and selected combo into
 * an id, or -1 otherwise, stores the ids in shared fields and then starts the worker. The worker
 * walks the marked ids, overwrites only the fields whose id is not -1, saves each book and reports
 * its position. The completion handler restores the buttons and hides the progress bar.
 */
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Логика взаимодействия для EditBooks.xaml
    /// </summary>
    public partial class EditBooks : Window
    {
        BackgroundWorker bw;
        public EditBooks()
        {
            InitializeComponent();            
            cmbGenres.ItemsSource = App.ds.Genre.DefaultView;
            cmbPublishers.ItemsSource = App.ds.Publishers.DefaultView;
            cmbSeries.ItemsSource = App.ds.Series.DefaultView;
            //сортируем liststore по алфавиту
            var viewgen = CollectionViewSource.GetDefaultView(cmbGenres.ItemsSource);
            // Clearing first keeps a single Name sort on the view even if sort descriptions were
            // already set on it.
            viewgen.SortDescriptions.Clear();
            SortDescription sort_gen = new SortDescription("Name",
                    ListSortDirection.Ascending);
            viewgen.SortDescriptions.Add(sort_gen);
            var viewser = CollectionViewSource.GetDefaultView(cmbSeries.ItemsSource);
            viewser.SortDescriptions.Clear();
            SortDescription sort_ser = new SortDescription("Name",
                    ListSortDirection.Ascending);
            viewser.SortDescriptions.Add(sort_ser);

            var viewpub = CollectionViewSource.GetDefaultView(cmbPublishers.ItemsSource);
            viewpub.SortDescriptions.Clear();
            SortDescription sort_pub = new SortDescription("Name",
                    ListSortDirection.Ascending);
            viewpub.SortDescriptions.Add(sort_pub);
            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += bw_DoWork;
            bw.ProgressChanged += bw_ProgressChanged;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
        }
        /// <summary>
        /// Runs on the UI thread whether the loop finished or was cancelled, so this is the one
        /// place the buttons and bar are reset.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnStart.IsEnabled = true;
            btnStop.IsEnabled = false;
            this.pb.Visibility = Visibility.Hidden;
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.pb.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on a worker thread and only reads the three ids that btnStart_Click set before
        /// starting it; an id of -1 leaves that field of the book unchanged.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 0;
            
            foreach (int book_id in App.MarkedBooks)
            {
                // Checked before each book, so a stop takes effect between saves, never partway
                // through one.
                if (bw.CancellationPending) { return; }
                var b = App.ds.Books.FindByBook_Id(book_id);
                GALRILORBook book = new GALRILORBook(false, b);
                if (selectedgenre_id != -1) book.BookRow.Gen_Id = selectedgenre_id;
                if (selectedpub_id != -1) book.BookRow.Pub_Id = selectedpub_id;
                if (selectedser_id != -1) book.BookRow.Ser_Id = selectedser_id;
                book.Save(false);                
                // The value sent is the zero-based position, not a percentage; with pb.Maximum at
                // Count - 1, five marked books report 0 to 4 and the bar is full on the last one.
                bw.ReportProgress(i);
                i++;
            }
        }

        /// <summary>
        /// Written on the UI thread in btnStart_Click before RunWorkerAsync, then read by the
        /// worker.
        /// </summary>
        int selectedgenre_id = -1, selectedpub_id = -1, selectedser_id = -1;
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // A value is applied only when its checkbox is ticked and an item is picked; otherwise
            // the id goes back to -1 so a choice from an earlier run is not reused.
            if (cmbGenres.SelectedItem != null && chbGenre.IsChecked == true)
            {
                DataSet1.GenreRow genreRow = (cmbGenres.SelectedItem as DataRowView).Row as DataSet1.GenreRow;
                selectedgenre_id = genreRow.Gen_Id;
            }
            else
            {
                selectedgenre_id = -1;
            }
            if (cmbPublishers.SelectedItem != null && chbPub.IsChecked == true)
            {
                DataSet1.PublishersRow pubRow = (cmbPublishers.SelectedItem as DataRowView).Row as DataSet1.PublishersRow;
                selectedpub_id = pubRow.Pub_Id;
            }
            else
            {
                selectedpub_id = -1;
            }
            if (cmbSeries.SelectedItem != null && chbSeries.IsChecked == true)
            {
                DataSet1.SeriesRow serRow = (cmbSeries.SelectedItem as DataRowView).Row as DataSet1.SeriesRow;
                selectedser_id = serRow.Ser_Id;
            }
            else
            {
                selectedser_id = -1;
            }
            btnStart.IsEnabled = false;
            btnStop.IsEnabled = true;
            this.pb.Visibility = Visibility.Visible;
            this.pb.Maximum = App.MarkedBooks.Count - 1;
            bw.RunWorkerAsync();
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            bw.CancelAsync();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Only asks the worker to stop; the close itself goes ahead, and the loop ends at its next
        /// cancellation check.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bw.IsBusy)
            {
                bw.CancelAsync();
            }
        }
    }
}
