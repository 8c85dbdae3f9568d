using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SoltaRia.GALRILOR.Scan;
using WinForms = System.Windows.Forms;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Adds or rescans files: lists the book files and cover images of a folder with their
    /// state, finds their ISBNs and metadata on a worker, and adds the checked books, each with
    /// the covers named after it (name.jpg, name_back.jpg), through GALRILORBook(ScanFile). A file
    /// the catalogue holds, as cmbSearchDuplicates matches it, keeps its state (the button that
    /// lists its books) and starts unchecked; a new one is a plain File.
    /// </summary>
    public partial class ScanWindow : Window
    {
        private static readonly string[] BookExtensions = { ".pdf", ".djvu", ".chm", ".lrf", ".txt", ".doc", ".rtf", ".fb2", ".epub" };
        private static readonly string[] CoverExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };
        private readonly List<FindingExtension> lstExtensions;
        private readonly ObservableCollection<ScanFile> lstScanFiles = new ObservableCollection<ScanFile>();
        private readonly BackgroundWorker bw = new BackgroundWorker();

        public ScanWindow()
        {
            InitializeComponent();
            lstExtensions = BookExtensions.Concat(CoverExtensions).Select(ext => new FindingExtension { Extension = ext, IsChecked = true }).ToList();
            icExtensions.ItemsSource = lstExtensions;
            lvFiles.ItemsSource = lstScanFiles;

            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += bw_DoWork;
            // Files are listed on the UI thread as the worker finds them.
            bw.ProgressChanged += (o, e) =>
            {
                ScanFile sf = (ScanFile)e.UserState;
                if (ISBNExistsWindow.FindBooks(sf.FullPath, sf.ScanFileState, cmbSearchDuplicates.SelectedIndex)?.Any() == true)
                    sf.IsChecked = false;
                else
                    sf.ScanFileState = FileState.File;
                pbProgress.Value = e.ProgressPercentage;
                lblStatus.Text = string.Format("{0}: {1}", StringResources.ScanWindow_file, sf.FullPath);
                lstScanFiles.Add(sf);
            };
            bw.RunWorkerCompleted += (o, e) =>
            {
                btnScan.IsEnabled = btnAdd.IsEnabled = btnClose.IsEnabled = true;
                btnStop.IsEnabled = false;
                pbProgress.Value = 0;
                lblStatus.Text = string.Format(StringResources.GALRILOR_selected, lstScanFiles.Count(s => s.IsChecked), lstScanFiles.Count);
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Error);
            };

            CommandBindings.Add(new CommandBinding(ScanCommands.BookExists, ShowExists));
            CommandBindings.Add(new CommandBinding(ScanCommands.FrontExists, ShowExists));
            CommandBindings.Add(new CommandBinding(ScanCommands.BackExists, ShowExists));
        }

        /// <summary>
        /// Shows the books that already hold this file, matched as cmbSearchDuplicates says.
        /// </summary>
        private void ShowExists(object sender, ExecutedRoutedEventArgs e)
        {
            ScanFile sf = e.Parameter as ScanFile;
            if (sf != null)
                new ISBNExistsWindow(sf.FullPath, sf.ScanFileState, cmbSearchDuplicates.SelectedIndex) { Owner = this }.ShowDialog();
        }

        private void btnSelectFolder_Click(object sender, RoutedEventArgs e)
        {
            using (WinForms.FolderBrowserDialog folderBrowser = new WinForms.FolderBrowserDialog())
            {
                if (folderBrowser.ShowDialog() == WinForms.DialogResult.OK)
                    txtFolder.Text = folderBrowser.SelectedPath;
            }
        }

        private void btnScan_Click(object sender, RoutedEventArgs e)
        {
            if (!Directory.Exists(txtFolder.Text))
                return;
            lstScanFiles.Clear();
            btnScan.IsEnabled = btnAdd.IsEnabled = btnClose.IsEnabled = false;
            btnStop.IsEnabled = true;
            string[] extensions = lstExtensions.Where(x => x.IsChecked).Select(x => x.Extension).ToArray();
            bw.RunWorkerAsync(new object[] { txtFolder.Text, chbSubfolders.IsChecked == true, extensions });
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (bw.IsBusy) bw.CancelAsync();
        }

        /// <summary>
        /// Book files get their ISBNs and metadata and, as thumbnail, their own (LRF) or the path
        /// of the cover named after them; a cover's thumbnail is itself.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            string[] extensions = (string[])args[2];
            string[] files = GetFiles((string)args[0], (bool)args[1])
                .Where(f => extensions.Contains(Path.GetExtension(f).ToLower())).ToArray();
            for (int i = 0; i < files.Length && !bw.CancellationPending; i++)
            {
                ScanFile sf = new ScanFile(files[i], new FileInfo(files[i]).Length, true);
                string ext = Path.GetExtension(files[i]).ToLower();
                if (CoverExtensions.Contains(ext))
                {
                    sf.ScanFileState = sf.Name.EndsWith("_back", StringComparison.OrdinalIgnoreCase) ? FileState.BackCover : FileState.FrontCover;
                    sf.Thumbnail = sf.FullPath;
                }
                else if (BookExtensions.Contains(ext))
                {
                    sf.ScanFileState = FileState.Book;
                    sf.SetISBNs(true);
                    if (sf.Thumbnail == null)
                        sf.Thumbnail = FindCover(files, sf, string.Empty);
                }
                else
                    sf.ScanFileState = FileState.File;
                bw.ReportProgress(i * 100 / files.Length, sf);
            }
        }

        /// <summary>
        /// The files of the folder and, with subfolders, of every folder below it that can be read;
        /// one that can't (a drive's System Volume Information) is skipped.
        /// </summary>
        private static List<string> GetFiles(string folder, bool subfolders)
        {
            List<string> files = new List<string>();
            try
            {
                files.AddRange(Directory.GetFiles(folder));
                if (subfolders)
                    foreach (string dir in Directory.GetDirectories(folder))
                        files.AddRange(GetFiles(dir, true));
            }
            catch (UnauthorizedAccessException)
            {
            }
            return files;
        }

        private static string FindCover(IEnumerable<string> files, ScanFile book, string suffix)
        {
            string name = Path.Combine(Path.GetDirectoryName(book.FullPath), book.Name + suffix);
            return files.FirstOrDefault(f => CoverExtensions.Contains(Path.GetExtension(f).ToLower())
                && string.Equals(Path.Combine(Path.GetDirectoryName(f), Path.GetFileNameWithoutExtension(f)), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds every checked book file as a new book with its covers; added files are unchecked.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            string[] files = lstScanFiles.Select(f => f.FullPath).ToArray();
            int added = 0;
            foreach (ScanFile sf in lstScanFiles.Where(f => f.IsChecked && BookExtensions.Contains(Path.GetExtension(f.FullPath).ToLower())).ToList())
            {
                GALRILORBook book = new GALRILORBook(sf);
                book.FrontCover = FindCover(files, sf, string.Empty);
                book.BackCover = FindCover(files, sf, "_back");
                if (book.Thumb == null)
                    book.ResizeThumb();
                book.Save();
                sf.IsChecked = false;
                added++;
            }
            lblStatus.Text = string.Format("{0} ({1})", StringResources.Scan_List_View_save_complete, added);
        }

        private void chbThumbs_Click(object sender, RoutedEventArgs e)
        {
            lvFiles.Items.Refresh();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (bw.IsBusy) bw.CancelAsync();
            Properties.Settings.Default.Save();
        }
    }
}
