/*
 * A dialog that renames, copies or moves the files of the book records it is given, following a
 * naming template. It shares the caller's collection of RenameBook items and listens to each
 * item's IsChecked changes to keep a selection count current. Every template, folder or operation
 * change runs ApplayTemplate, which checks every row again, recomputes its new path and flags rows
 * whose new paths collide ignoring case. Start stores the chosen tab index in settings and
 * launches a BackgroundWorker. bw_DoWork reads that index to pick the operation, calls
 * CopyMoveFile for each checked row and writes the resulting paths back to the book record.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WinForms = System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Media;
using SoltaRia.GALRILOR.Properties;
using Microsoft.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Логика взаимодействия для RenameFiles.xaml
    /// </summary>
    public partial class RenameFiles 
    {
        /// <summary>
        /// One dialog instance is reused for every click of the folder button.
        /// </summary>
        private readonly WinForms.FolderBrowserDialog FolderBrowser = new WinForms.FolderBrowserDialog();
        /// <summary>
        /// Created after the saved settings are applied in the constructor. Selection handlers
        /// fired during that setup reach ApplayTemplate while this is still null, and the null
        /// check there makes them return early.
        /// </summary>
        private readonly BackgroundWorker bw;
        /// <summary>
        /// This is the caller's own collection. IsChecked, IsDuplicate and path changes made here
        /// are visible to the caller after the window closes.
        /// </summary>
        private readonly ObservableCollection<RenameBook> lstScanFiles;
        /// <summary>
        /// Caret position in cmbPattern, captured when the combobox loses focus and used by
        /// Button_Click as the insertion point. It starts at 0, so a token clicked before the
        /// combobox ever had focus goes to the front.
        /// </summary>
        private int pos = 0;

        #region Конструктор

        /// <summary>
        /// Setting SelectedItem and SelectedIndex here fires their selection handlers, but
        /// ApplayTemplate returns early while bw is null. So the first real template pass happens
        /// in RenameFiles_Loaded.
        /// </summary>
        public RenameFiles(ObservableCollection<RenameBook> _lstScanFiles)
        {
            InitializeComponent();
            lstScanFiles = _lstScanFiles;

            cmbPattern.ItemsSource = Settings.Default.RenamingFiles_Templates;
            cmbPattern.SelectedItem = Settings.Default.RenamingFiles_Templates_default;
            // The saved operation is restored once the controls that its handler reads exist.
            tcOperation.SelectedIndex = Settings.Default.TableView_RenameFiles_NumberOperation;

            //Создаем объект BackGrondWorker с указанимем обработчиков
            bw = new BackgroundWorker();
            // Required for the CancelAsync calls in btnStop_Click and Window_Closing, which throw
            // InvalidOperationException otherwise.
            bw.WorkerSupportsCancellation = true; // указывает поддерживает ли данный объект асинхронную отмену.
            // ReportProgress in bw_DoWork throws InvalidOperationException unless this is true.
            bw.WorkerReportsProgress = true; // сообщает о выполении
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.DoWork += bw_DoWork;
            bw.ProgressChanged += bw_ProgressChanged;

            Loaded += RenameFiles_Loaded;
        }
        #endregion

        #region Обработчика событий

        #region Окно
        /// <summary>
        /// Only items present in the collection when the window loads get the IsChecked handler.
        /// The list is bound after the count is set, and the template runs last, once bw exists.
        /// </summary>
        void RenameFiles_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (RenameBook rf in lstScanFiles)
                rf.PropertyChanged += rf_PropertyChanged;

            SetChecked();
            lvRenamingFiles.ItemsSource = lstScanFiles;
            ApplayTemplate();
        }
        
        /// <summary>
        /// IsChecked is also cleared on the worker thread in bw_DoWork. In that case the label
        /// update is sent to the UI thread with Dispatcher.Invoke, because the label may only be
        /// touched there.
        /// </summary>
        void rf_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "IsChecked") return;

            if (!lblCheckedItems.CheckAccess())
            {
                lblCheckedItems.Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)(() => SetChecked()));
                return;
            }
            SetChecked();
        }

        private void SetChecked()
        {
            // Passes the checked count and the total to the format string; for example, 3 of 10
            // items checked gives the arguments 3 and 10.
            lblCheckedItems.Content = String.Format(StringResources.GALRILOR_selected,lstScanFiles.Count(s => s.IsChecked), lstScanFiles.Count);
        }
        

        #endregion

        #region Выбор папки
        /// <summary>
        /// The path is stored in settings before ApplayTemplate runs, so the recomputed new paths
        /// are built after the folder change.
        /// </summary>
        private void btnSelectFolder_Click(object sender, RoutedEventArgs e)
        {
            if (FolderBrowser.ShowDialog() == WinForms.DialogResult.OK)
            {
                Settings.Default.TableView_RenameFiles_Folder = FolderBrowser.SelectedPath;
                ApplayTemplate();
            }
        }
        #endregion

        #region Запуск и отмена запуска переименования
        /// <summary>
        /// The operation index is copied into settings because bw_DoWork reads it from there, not
        /// from the tab control, which cannot be accessed from the worker thread. Close stays
        /// disabled until bw_RunWorkerCompleted enables it again.
        /// </summary>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            btnStart.IsEnabled = btnClose.IsEnabled = false;
            btnStop.IsEnabled  = true;
            pbProgress.Visibility = Visibility.Visible;

            Settings.Default.TableView_RenameFiles_NumberOperation = tcOperation.SelectedIndex;
            bw.RunWorkerAsync();
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            // Cancellation is cooperative. bw_DoWork checks CancellationPending once per file, so
            // a file already being copied or moved is finished first.
            if (bw.IsBusy) bw.CancelAsync();
        }
        #endregion

        #region ApplayTemplate

        /// <summary>
        /// Does nothing while a run is in progress, so paths cannot change under the worker. Each
        /// pass checks every row again, which discards any manual unchecking, and clears
        /// IsDuplicate before FindDuplactes sets it again. As a result, a row stays flagged only
        /// while its collision still exists.
        /// </summary>
        private void ApplayTemplate()
        {
            if (bw == null || bw.IsBusy) return;
            Settings.Default.TableView_RenameFiles_NumberOperation = tcOperation.SelectedIndex;
            if (lvRenamingFiles != null)
            {
                foreach (object item in lvRenamingFiles.Items)
                {
                    var rf = item as RenameBook;
                    rf.IsChecked = true;
                    rf.RenameByTemplate();
                    rf.IsDuplicate = false;
                }
            }
            FindDuplactes();
        }

        #endregion

        #region cmbPattern

        // вставка шаблона в текстбокс
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the element actually clicked inside the control that carries this
            // handler. Clicks whose source is not a Button are ignored.
            var button = e.OriginalSource as System.Windows.Controls.Button;
            if (button != null)
            {
                string szText = cmbPattern.Text;

                // Any selected text is removed before the token is inserted. Math.Min keeps the
                // insert point inside the shortened text. Example: "abcdef" with selection start
                // 1, length 3 becomes "aef"; a saved pos of 4 is clamped to 3, so the token is
                // appended.
                if (cmbPattern.SelectionLenght != 0 && !String.IsNullOrEmpty(szText))
                    szText = szText.Remove(cmbPattern.SelectionStart, cmbPattern.SelectionLenght);

                if (pos > -1) cmbPattern.Text = szText.Insert(Math.Min(pos, szText.Length), button.Content.ToString());
            }
        }

        private void cmbPattern_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clicking a token button takes focus away from the combobox, so the caret is recorded
            // here, before the click handler runs.
            pos = cmbPattern.SelectionStart;
        }

        /// <summary>
        /// The newly picked entry is read from AddedItems, because Text may not show the new item
        /// yet when this event fires. The template is reapplied only when the entry differs from
        /// the shared App.RENAME_TEMPLATE.
        /// </summary>
        private void cmbPattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string szRename = cmbPattern.Text;
            if (e.AddedItems.Count > 0)
                szRename = e.AddedItems[0].ToString();

            if (App.RENAME_TEMPLATE != szRename)
            {
                App.RENAME_TEMPLATE = cmbPattern.Text;
                ApplayTemplate();
            }
        }

        #endregion

        #region chbCheckAll_Click
        /// <summary>
        /// Applies the header checkbox state to every row. Refresh redraws the rows so their
        /// checkboxes show the new values.
        /// </summary>
        private void chbCheckAll_Click(object sender, RoutedEventArgs e)
        {
            var checkbox = sender as CheckBox;
            foreach (object item in lvRenamingFiles.Items)
            {
                var rf = item as RenameBook;
                if (rf != null && checkbox != null) rf.IsChecked = checkbox.IsChecked.Value;
            }
            lvRenamingFiles.Items.Refresh();
        }
        #endregion

        #region btnClose_Click
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #region Window_Closing
        /// <summary>
        /// The worker is only asked to stop; the window does not wait for it to finish. The current
        /// text becomes the default only if it is already a saved template, and
        /// bw_RunWorkerCompleted adds templates to that list only after a run. A template that was
        /// never run is therefore not kept as the default. Save also persists the folder and the
        /// operation index.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs  e)
        {
            if (bw.IsBusy) bw.CancelAsync();

            // сохранение текущего шаблона маски как шаблона по умолчанию
            string szTemplate = cmbPattern.Text;
            if (!String.IsNullOrEmpty(szTemplate))
            {
                if (Settings.Default.RenamingFiles_Templates.Contains(szTemplate))
                    Settings.Default.RenamingFiles_Templates_default = szTemplate;
            }
            Settings.Default.Save();
        }
        #endregion

        #region textBoxTemplate_TextChanged

        /// <summary>
        /// Runs on every edit of the template text, so new paths and duplicate flags are recomputed
        /// as the user types.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (App.RENAME_TEMPLATE != cmbPattern.Text)
                App.RENAME_TEMPLATE = cmbPattern.Text;
            ApplayTemplate();
        }

        #endregion

        #region btnDelTemplate_Click

        // удаление текущего шаблона
        private void btnDelTemplate_Click(object sender, RoutedEventArgs e)
        {
            // Only an exact match of a stored template is removed. The text is then cleared and
            // the list refreshed so the removed entry disappears from the dropdown.
            string szTemplate = cmbPattern.Text;
            if (!String.IsNullOrEmpty(szTemplate))
            {
                if (Settings.Default.RenamingFiles_Templates.Contains(szTemplate))
                {
                    Settings.Default.RenamingFiles_Templates.Remove(szTemplate);
                    cmbPattern.Text = String.Empty;
                    cmbPattern.Items.Refresh();
                }
            }
        }

        #endregion

        #region chbIncludeBookFolder_Click
        private void chbIncludeBookFolder_Click(object sender, RoutedEventArgs e)
        {
            if (App.RENAME_TEMPLATE != cmbPattern.Text)
                App.RENAME_TEMPLATE = cmbPattern.Text;
            ApplayTemplate();
        }

        #endregion

        #region tcOperation

        /// <summary>
        /// The index matches bw_DoWork: 0 renames, 1 copies, 2 moves. The book-folder option
        /// applies to copy and move. The update-path option applies only to copy, because rename
        /// and move always write the new paths back to the record.
        /// </summary>
        private void tcOperation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (App.RENAME_TEMPLATE != cmbPattern.Text)
                App.RENAME_TEMPLATE = cmbPattern.Text;

            chbIncludeBookFolder.Visibility = tcOperation.SelectedIndex == 1 || tcOperation.SelectedIndex == 2
                                                      ? Visibility.Visible
                                                      : Visibility.Collapsed;

            chbUpdatePath.Visibility = tcOperation.SelectedIndex == 1
                                                      ? Visibility.Visible
                                                      : Visibility.Collapsed;

            ApplayTemplate();
        }

        #endregion

        #endregion

        /// <summary>
        /// Groups by lower-cased NewPath, so "C:\A.pdf" and "c:\a.PDF" fall into the same group.
        /// Each member of a group with two or more entries is flagged. Unchecked rows take part
        /// too.
        /// </summary>
        private void FindDuplactes()
        {
            var duplicates =
                from i in lstScanFiles
                group i by i.NewPath.ToLower()
                into g
                where g.Count() > 1
                select g
                into r
                select r;

            foreach (var duplicateGroup in duplicates)
                foreach (RenameBook book in duplicateGroup)
                    book.IsDuplicate = true;
        }

        #region BackgroundWorker

        /// <summary>
        /// Raised on the UI thread, so the progress bar can be set directly. The value is the raw
        /// row index passed to ReportProgress, not a percentage.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProgress.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the worker thread. Every access to a control goes through Dispatcher.Invoke. The
        /// range is set from the whole collection, while progress counts only checked rows; for
        /// example, with 10 items and 4 checked, the bar goes from 0 to 3 of a maximum of 9.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 0;

            string mess = string.Empty;

            // Any index outside 0–2 leaves the label text empty. The second switch below then
            // changes no file, and the row is only unchecked.
            switch (Settings.Default.TableView_RenameFiles_NumberOperation)
            {
                case 0: mess = "Renaming"; break;
                case 1: mess = "Copying"; break;
                case 2: mess = "Moving"; break;
            }

            pbProgress.Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)(() =>
            {
                pbProgress.Minimum = 0;
                pbProgress.Maximum = lstScanFiles.Count - 1;
            }));

            foreach (RenameBook sf in lstScanFiles.Where(r => r.IsChecked))
            {
                bw.ReportProgress(i);
                lblProgressFileName.Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)(() => lblProgressFileName.Text = string.Format("{0} {1}",mess,  sf.OldPath)));
                i++;
                // The check comes after the label update but before any file is touched. Rows
                // already handled stay unchecked; rows not yet reached stay checked.
                if (bw.CancellationPending) return;

                bool isbook = false;
                bool isFrontCover = false;
                bool isBackCover = false;

                // Wraps the row for editing. The changes are either committed with Save or
                // discarded with CancelEdit in the copy case.
                var  book = new GALRILORBook(sf.BooksRow);

                // New cover paths are computed only here, at run time, from the old cover paths.
                // The back cover passes true as the extra argument.
                if (Settings.Default.TableView_RenameFiles_IsIncludeCovers)
                {
                    sf.NewFrontCoverPath = sf.RenameFileByTemplate(sf.BooksRow, sf.OldFrontCoverPath);
                    sf.NewBackCoverPath = sf.RenameFileByTemplate(sf.BooksRow, sf.OldBackCoverPath, true);
                }

                switch (Settings.Default.TableView_RenameFiles_NumberOperation)
                {
                    // Rename: each record field is updated only when the matching CopyMoveFile
                    // call returned true, so a failed move leaves the old path in the record. Save
                    // runs even when nothing changed.
                    case 0:
                        if (CopyMoveFile(sf.OldPath, sf.NewPath, false)) isbook = true;
                        if (Settings.Default.TableView_RenameFiles_IsIncludeCovers)
                        {
                            if (CopyMoveFile(sf.OldFrontCoverPath, sf.NewFrontCoverPath, false)) isFrontCover = true;
                            if (CopyMoveFile(sf.OldBackCoverPath, sf.NewBackCoverPath, false)) isBackCover = true;

                            if(isFrontCover) book.FrontCover = sf.NewFrontCoverPath;
                            if(isBackCover) book.BackCover = sf.NewBackCoverPath;
                        }
                        if(isbook) book.BookFile = sf.NewPath;
                        book.Save();
                        break;
                    // Copy: the originals stay in place. The record is pointed at the copies only
                    // when the update-path option is on; otherwise the edit is discarded.
                    case 1:
                        if (CopyMoveFile(sf.OldPath, sf.NewPath, true)) isbook = true;
                        if (Settings.Default.TableView_RenameFiles_IsIncludeCovers)
                        {
                            if (CopyMoveFile(sf.OldFrontCoverPath, sf.NewFrontCoverPath, true)) isFrontCover = true;
                            if (CopyMoveFile(sf.OldBackCoverPath, sf.NewBackCoverPath, true)) isBackCover = true;

                        }
                        if (Settings.Default.TableView_RenameFiles_IsUpdatePath)
                        {
                            if (isbook) book.BookFile = sf.NewPath;
                            if (isFrontCover) book.FrontCover = sf.NewFrontCoverPath;
                            if (isBackCover) book.BackCover = sf.NewBackCoverPath;
                            book.Save();
                        }
                        else
                            book.CancelEdit();
                        break;
                    // Move makes the same calls as rename, including writing the new paths back.
                    case 2:
                        if (CopyMoveFile(sf.OldPath, sf.NewPath, false)) isbook = true;
                        if (Settings.Default.TableView_RenameFiles_IsIncludeCovers)
                        {
                            if (CopyMoveFile(sf.OldFrontCoverPath, sf.NewFrontCoverPath, false)) isFrontCover = true;
                            if (CopyMoveFile(sf.OldBackCoverPath, sf.NewBackCoverPath, false)) isBackCover = true;

                            if (isFrontCover) book.FrontCover = sf.NewFrontCoverPath;
                            if (isBackCover) book.BackCover = sf.NewBackCoverPath;

                        }
                        if (isbook) book.BookFile = sf.NewPath;
                        book.Save();
                       break;
                }

                // Unchecking marks the row as done and raises IsChecked, which updates the count
                // label through the dispatcher. The OldPath notification makes bindings read that
                // property again.
                sf.IsChecked = false;
                sf.NotifyPropertyChanged("OldPath");
            }
        }

        /// <summary>
        /// Returns true when the target holds the file afterwards. Returns false when a path is
        /// empty, when the paths differ only in case, when the target exists with other content
        /// and overwrite is off, or on an error. Errors are shown in a message
        /// box and do not stop the batch.
        /// </summary>
        private bool CopyMoveFile(string oldpath, string newpath, bool IsCopy)
        {
            try
            {
                if (string.IsNullOrEmpty(newpath) || string.IsNullOrEmpty(oldpath)) return false;

                // The comparison ignores case. For example, renaming "book.pdf" to "Book.pdf"
                // returns false, so the record keeps its old path.
                if (String.Compare(oldpath, newpath, true) == 0)
                    return false;

                // Перед перемещением файлов проверяем наличие подобного файла по назначению.
                if (File.Exists(newpath))
                {
                    // если включена перезапись файлов
                    if (Settings.Default.TableView_RenameFiles_IsOverwriteFiles)
                        File.Delete(newpath);
                    else
                    {
                        // Without overwrite, an existing target is kept. A target with other
                        // content is left alone and false is returned. For rename or move a source
                        // with the same content is deleted so the outcome matches a finished move,
                        // and true lets the record point at the existing target. A source already
                        // gone (an earlier row for the same file moved it there) also gives true.
                        if (File.Exists(oldpath) && !IsSameContent(oldpath, newpath))
                            return false;

                        // Reached only when the target has the same content as the source, or when
                        // the source no longer exists.
                        if (!IsCopy)
                            File.Delete(oldpath); // если файл существует и он совпадает переименовываемый, удаляем его

                        return true; // если он уже есть, то ничего не делаем
                    }
                }

                string d = Path.GetDirectoryName(newpath); // получаем имя каталога
                // CreateDirectory also creates every missing parent folder of the target.
                if (!Directory.Exists(d)) Directory.CreateDirectory(d); // создаем каталог если его нет

                if (IsCopy)
                    File.Copy(oldpath, newpath);
                else
                    File.Move(oldpath, newpath);

                return true;
            }
            catch (Exception ex)
            {
                string mess = string.Format(StringResources.GALRILOR_fileerror, oldpath, Environment.NewLine, ex.Message);
                MessageBox.Show(mess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Compares lengths first, then bytes in order, stopping at the first mismatch. Two
        /// 1000-byte files that differ at byte 10 return after 11 reads. IO errors propagate to the
        /// catch in CopyMoveFile.
        /// </summary>
        private static bool IsSameContent(string path1, string path2)
        {
            using (var s1 = File.OpenRead(path1))
            using (var s2 = File.OpenRead(path2))
            {
                if (s1.Length != s2.Length) return false;
                int b;
                while ((b = s1.ReadByte()) != -1)
                    if (b != s2.ReadByte()) return false;
                return true;
            }
        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork returns, including after a cancel. e.Error holds
        /// any exception thrown out of DoWork. The completion text uses the size of the whole
        /// collection, not the number of files processed.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnStart.IsEnabled =  btnClose.IsEnabled = true;
            btnStop.IsEnabled = false;
            pbProgress.Visibility = Visibility.Hidden;
            lvRenamingFiles.Items.Refresh();

            lblProgressFileName.Foreground = Brushes.Black;
            lblProgressFileName.Text = String.Format(StringResources.GPictureSearchWindow_com, lstScanFiles.Count);
            if (e.Error != null)
            {
                lblProgressFileName.Text = e.Error.Message;
                MessageBox.Show(e.Error.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // сохранение текущего шаблона маски в коллекцию
            string szTemplate = cmbPattern.Text;
            // A template is added to the saved list only after a run, so the list collects
            // templates that were actually used. Window_Closing relies on this list when it picks
            // the default.
            if (!String.IsNullOrEmpty(szTemplate))
            {
                if (!Settings.Default.RenamingFiles_Templates.Contains(szTemplate))
                {
                    Settings.Default.RenamingFiles_Templates.Add(szTemplate);
                     cmbPattern.Items.Refresh();
                }
            }
        }
        #endregion
    }
}
