/*
 * A navigation tree for the book catalogue: each branch turns the selected item into a book filter
 * and passes it to whoever has set OnTreeViewSelect. The filter is either a DataView row-filter
 * string or a DataView built by a LINQ query over App.ds.Books, and the host applies it. Branch
 * contents come from the shared App.ds data set. Some branches are bound through
 * CollectionViewSources in the control's resources, while the location branch is built by hand
 * each time one of its items expands. InitTreeView binds the genre, publisher and series branches
 * once App.ds holds data. Refresh and the Refresh* helpers re-evaluate the bound views after the
 * data changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Data;
using RelatedObjects.Storage;
using System.Threading;
using System.Windows.Threading;
using System.ComponentModel;

namespace SoltaRia.GALRILOR {
    public partial class WPFTreeView :System.Windows.Controls.UserControl {

        /// <summary>
        /// Callback signature for a selection: filter is either a row-filter expression string or a
        /// DataView of the chosen books. Every handler here passes true for IsSort except
        /// SetLasAccessFilter, which passes false on both of its paths.
        /// </summary>
        public delegate void TreeViewSelect(object filter, bool IsSort);
        /// <summary>
        /// Set by the host. Every handler tests it for null before calling, so a selection with no
        /// subscriber changes nothing.
        /// </summary>
        public TreeViewSelect OnTreeViewSelect;
        /// <summary>
        /// Read only in nodeLocation_Expanded. While it is false, an expanded folder item lists its
        /// subfolders but no items for the files lying directly in it.
        /// </summary>
        private bool IsLocationBooksCreated;
        /// <summary>
        /// One context menu shared by every drive item that nodeLocation_Expanded creates; its
        /// single entry deletes a drive through mi_Click.
        /// </summary>
        private readonly ContextMenu cmDrives = new ContextMenu();
        /// <summary>
        /// Gen_Id of the genre row named "Genres", whose children form the top level of the genre
        /// branch; it stays -1 when InitTreeView finds no such row.
        /// </summary>
        private int Genre_Id = -1;
        /// <summary>
        /// Scratch list that GenreFilter fills with every descendant Gen_Id of the selected genre;
        /// nodeGenre_Selected clears it before each use.
        /// </summary>
        private readonly List<int> algenre = new List<int>();

        /// <summary>
        /// Passes the tooltip of the nodeDataBase item through to the host.
        /// </summary>
        public string DataBaseNameToolTip {
            get { return nodeDataBase.ToolTip.ToString(); }
            set { nodeDataBase.ToolTip = value; }
        }

        /// <summary>
        /// Passes the text shown on the nodeDataBase item through to the host.
        /// </summary>
        public string DataBaseName {
            get { return nodeDataBase.Text.ToString(); }
            set { nodeDataBase.Text = value; }
        }

        public WPFTreeView() {
            InitializeComponent();
            this.CultureChange();

            // The drive context menu is built once here and the same object is attached to every
            // drive item. Focusable false keeps the menu entry from taking keyboard focus.
            MenuItem deleteMenuItem = new MenuItem();
            deleteMenuItem.Focusable = false;
            deleteMenuItem.Header = StringResources.WPF_TreeView_drivedelete_title;
            deleteMenuItem.Click += new RoutedEventHandler(mi_Click);
            cmDrives.Items.Add(deleteMenuItem);
        }

        /// <summary>
        /// Deletes the drive behind tvMain.SelectedItem. The item is read from the tree selection,
        /// not from the menu's placement target, so the drive item has to be selected when the menu
        /// is used. Only items whose Tag is a DrivesRow, which only drive items built in
        /// nodeLocation_Expanded carry, go any further.
        /// </summary>
        private void mi_Click(object sender, RoutedEventArgs e) {
            var node = tvMain.SelectedItem as TreeViewItem;
            if (node != null && node.Tag != null) {
                var dr = node.Tag as DataSet1.DrivesRow;
                if (dr != null) {
                    try {
                        // A drive counts as in use if any book names it as its file drive
                        // (Drive_Id) or as its front or back drive. A single match is enough to
                        // refuse the deletion.
                        var books =
                            from DataSet1.BooksRow book in App.ds.Books
                            where book.Drive_Id == dr.Drive_Id || book.Drive_Front == dr.Drive_Id || book.Drive_Back == dr.Drive_Id
                            select book;
                        // Builds the label in the same "Name (Letter)" form as the drive items,
                        // with directory separators removed from the letter. For example, letter
                        // C:\ and name Disk give "Disk (C:)".
                        string driveinfo = string.Format("{1} ({0})", dr.Letter.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty), dr.Name);
                        if (books != null) {
                            if (books.Count() > 0) {
                                MessageBox.Show(string.Format(StringResources.WPF_TreeView_driveinuse, driveinfo), StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Warning);
                            }
                            else {
                                // Deletion goes ahead only when the user answers OK; Cancel leaves
                                // both the row and the item untouched.
                                MessageBoxResult mr = MessageBox.Show(string.Format(StringResources.WPF_TreeView_drivedelete, driveinfo), StringResources.WPF_TreeView_drivedelete_title, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                                if (mr == MessageBoxResult.OK) {
                                    // The item is hidden at once. The row is first only marked
                                    // deleted in memory, and the adapter update below removes it
                                    // from the database.
                                    node.Visibility = Visibility.Collapsed;
                                    dr.Delete();
                                    using (DataSet1 ds = App.ds) {
                                        if (ds == null) {
                                            return;
                                        }
                                        using (DataSet1.DrivesDataTable table = ds.Tables["Drives"] as DataSet1.DrivesDataTable) {
                                            try {
                                                using (DataSet1TableAdapters.DrivesTableAdapter dta = new DataSet1TableAdapters.DrivesTableAdapter()) {
                                                    // Before Update runs, the adapter is given a Jet OLE
                                                    // DB connection to the Access file at
                                                    // App.DATABASE_PATH.
                                                    dta.Connection = new System.Data.OleDb.OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", App.DATABASE_PATH));
                                                    // Update sends the delete for this one row.
                                                    // AcceptChanges then drops the deleted row from the
                                                    // in-memory Drives table, so it is not sent a second
                                                    // time.
                                                    dta.Update(dr);
                                                    App.ds.Drives.AcceptChanges();
                                                }
                                            }
                                            catch (Exception ex1) {
                                                // On failure, RejectChanges brings the deleted row
                                                // back in memory, so the table again matches the
                                                // database. The hidden item stays hidden until the
                                                // location branch is expanded and rebuilt.
                                                App.ds.Drives.RejectChanges();
                                                string mess = string.Format(StringResources.Base_Access_erroraccess_mess, App.ds.Drives.TableName, App.DATABASE_PATH, ex1.Message);
                                                MessageBox.Show(mess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }//mi_Click()d

        #region  Init TreeView

        /// <summary>
        /// Binds the genre, publisher and series branches to App.ds and sets the default range of
        /// the custom history selection. Each branch is set up in its own try block. A failure in
        /// one branch is shown in a message box, and the remaining branches are still bound.
        /// </summary>
        public void InitTreeView() {
            try {
                // Top-level genres are the children of the row named "Genres". When no such row
                // exists, the genre branch is left unbound and Genre_Id keeps -1.
                var genres = from g in App.ds.Genre where g.Name == "Genres" select g;
                var rowObject = genres.FirstOrDefault();
                if (rowObject != null) {
                    Genre_Id = rowObject.Gen_Id;
                    var getusedgenresquery =
                            from genre in App.ds.Genre
                            where genre.Parent_Id == Genre_Id
                            select genre;
                    nodeGenre.ItemsSource = getusedgenresquery.AsDataView();
                    // Whenever a genre row is committed or rolled back, Genre_RowChanged re-sorts
                    // the branch.
                    App.ds.Genre.RowChanged += new DataRowChangeEventHandler(Genre_RowChanged);
                    // Sorting is set on the default collection view over the DataView, so
                    // RefreshGenreNode and Refresh refresh that same view to reapply the Name
                    // order.
                    ICollectionView cvGenre = CollectionViewSource.GetDefaultView(nodeGenre.ItemsSource);
                    if (cvGenre != null) {
                        cvGenre.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    }
                }
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            try {
                var pubquery = from publisher in App.ds.Publishers select publisher;
                var dataviewpub = pubquery.AsDataView();
                // Sort is set on the DataView itself. The publisher query has no orderby, so this
                // setting alone puts the branch in alphabetical order.
                dataviewpub.Sort = "Name ASC";
                nodePublisher.ItemsSource = dataviewpub;
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            try {
                var series = from serie in App.ds.Series orderby serie.Name select serie;
                var dataviewSeries = series.AsDataView();
                // The query's orderby and this Sort both order by Name, and the bound DataView
                // keeps this Sort.
                dataviewSeries.Sort = "Name ASC";
                nodeSeries.ItemsSource = dataviewSeries;
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // Default range for the History custom-selection item: from midnight 30 days before
            // today up to the current moment. SetHistorySelectFilter reads these two settings.
            SoltaRia.GALRILOR.Properties.Settings.Default.MainWindow_dtHSelect_From = DateTime.Today.AddDays(-30);
            SoltaRia.GALRILOR.Properties.Settings.Default.MainWindow_dtHSelect_To = DateTime.Now;
        }
        #endregion

        #region Refresh
        // Refresh the tree      

        void Genre_RowChanged(object sender, DataRowChangeEventArgs e) {
            // Only commit and rollback refresh the branch, so adds and field changes made while a
            // row is being edited cause no refresh until the edit is saved or undone.
            if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback) {
                RefreshGenreNode();
            }
        }

        /// <summary>
        /// Refreshes the sorted genre view on the UI thread. CheckAccess is false on any other
        /// thread. In that case the method queues itself through the dispatcher, and the queued
        /// call then takes the first branch. A collapsed genre item is skipped, because none of its
        /// children are on screen.
        /// </summary>
        private void RefreshGenreNode() {
            if (nodeGenre.CheckAccess()) {   // If we are on the main thread we are OK
                if (nodeGenre.IsExpanded) {
                    ICollectionView cvGenre = CollectionViewSource.GetDefaultView(nodeGenre.ItemsSource);
                    if (cvGenre != null) {
                        cvGenre.Refresh();
                    }
                }
            }
            else {
                // BeginInvoke returns at once; the refresh runs later on the UI thread at Normal
                // priority.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(() => RefreshGenreNode()));
            }
        }

        /// <summary>
        /// Re-evaluates the title view held in the "cvs" resource. The cast result is used without
        /// a null test, so that resource has to be a CollectionViewSource.
        /// </summary>
        private void DoNodeTitleChanged() {
            CollectionViewSource cvsTitle = this.Resources["cvs"] as CollectionViewSource;
            cvsTitle.View.Refresh();
        }


        public void CultureChange() {
        }
        #endregion

        #region  Last Access
        /// <summary>
        /// Selecting the Last Access item rebuilds its filter, and so does changing either of its
        /// date pickers while that item is selected. Picker changes made while another item is
        /// selected are ignored.
        /// </summary>
        private void nodeLastAccess_Selected(object sender, RoutedEventArgs e) {
            SetLasAccessFilter();
        }

        private void dpLastAccessFrom_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
            if (nodeLastAccess.IsSelected) {
                SetLasAccessFilter();
            }
        }

        private void dpLastAccessTo_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
            if (nodeLastAccess.IsSelected) {
                SetLasAccessFilter();
            }
        }

        /// <summary>
        /// Shows the books with the most recent Last_Access values. Only the calendar date of the
        /// 25th newest value goes into the filter, and the test is strictly greater than midnight
        /// of that day. So books accessed later on that same day also match, and the result can
        /// hold more than 25 books.
        /// </summary>
        private void SetLasAccessFilter() {
            // The descending order followed by Take(25) keeps the 25 newest values. Min of those
            // is the 25th newest value, or the oldest value when fewer than 25 books have one.
            var datesecect = App.ds.Books.Where(b => !b.IsLast_AccessNull()).OrderByDescending(b => b.Last_Access).Select(b => b.Last_Access).Take(25);
            // When no book has a Last_Access value, the filter matches no book.
            if (!datesecect.Any()) {
                if (OnTreeViewSelect != null) {
                    OnTreeViewSelect("Book_Id < -1", false);
                }
                return;
            }
            DateTime min = datesecect.Min();
            // DataView date literals are written #month.day.year#. For example, a cutoff on day 5
            // of month 3 of year Y gives "Last_Access >#3.5.Y#".
            string strfilter = string.Format("Last_Access >#{0}.{1}.{2}#", min.Month, min.Day, min.Year);
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect(strfilter, false);
            }
        }
        #endregion

        #region Node Auto Refresh

        // Refresh all visible trees
        public void Refresh() {
            // Each bound branch is refreshed only when its source table has rows. The extension,
            // title and location branches are refreshed only while they still show no items, so a
            // branch that is already filled keeps its current content.
            if (App.ds.Genre.Count > 0) {
                ICollectionView cvGenre = CollectionViewSource.GetDefaultView(nodeGenre.ItemsSource);
                if (cvGenre != null) {
                    cvGenre.Refresh();
                }
                // The collection view refresh reapplies the sort, and Items.Refresh then
                // regenerates the genre item containers from it.
                nodeGenre.Items.Refresh();
            }

            if (App.ds.Publishers.Count > 0) {
                nodePublisher.Items.Refresh();
            }

            if (App.ds.Series.Count > 0) {
                nodeSeries.Items.Refresh();
            }

            // RefreshYears has its own condition and does nothing while the year branch is empty.
            RefreshYears();

            if (!rootExt.HasItems && App.ds.Books.Count > 0) {
                // The view of the cvsExt resource is used without a null test, so the resource has
                // to exist as a CollectionViewSource.
                CollectionViewSource cvsExt = this.FindResource("cvsExt") as CollectionViewSource;
                cvsExt.View.Refresh();
            }

            RefreshAuthors();

            if (!rootTitle.HasItems && App.ds.Books.Count > 0) {
                CollectionViewSource cvsTitle = this.FindResource("cvs") as CollectionViewSource;
                cvsTitle.View.Refresh();
            }

            if (!rootLocation.HasItems && App.ds.Books.Count > 0) {
                rootLocation.Items.Refresh();
            }

        }//Refresh
        #endregion

        #region  Refresh Nody Node
        /// <summary>
        /// Re-evaluates the grouped years view, but only when the year branch already shows items
        /// and there are books. rootYear_Expanded also calls this method, so the grouping is
        /// re-evaluated whenever the branch is opened.
        /// </summary>
        public void RefreshYears() {
            if (rootYear.HasItems && App.ds.Books.Count > 0) {
                CollectionViewSource cvsYears = this.FindResource("cvsYears") as CollectionViewSource;
                if (cvsYears != null) {
                    cvsYears.View.Refresh();
                }
            }

        }//RefreshYears

        /// <summary>
        /// Re-evaluates the author view when any book-author link exists. The cast result is used
        /// directly, so "cvsAuthors" has to be a CollectionViewSource resource.
        /// </summary>
        public void RefreshAuthors() {
            if (App.ds.Book_Author.Count > 0) {
                CollectionViewSource cvsAuthor = this.FindResource("cvsAuthors") as CollectionViewSource;
                cvsAuthor.View.Refresh();
            }
        }//RefreshAuthors()
        #endregion

        #region TVI
        /// <summary>
        /// The "missing" items select books without a value. A missing genre, publisher or series
        /// link is matched both as NULL and as -1.
        /// </summary>
        private void tviNotGenres_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Gen_Id IS NULL OR Gen_Id = -1", true);
            }
        }
        private void tviNotPub_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Pub_Id IS NULL OR Pub_Id = -1", true);
            }
        }

        private void tviNotSeries_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Ser_Id IS NULL OR Ser_Id = -1", true);
            }
        }

        /// <summary>
        /// Selects books whose Location is null, that is, books with no file.
        /// </summary>
        private void tviNotFile_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Location IS NULL", true);
            }

        }
        /// <summary>
        /// Sends a DataView of the books whose Book_Id is in App.MarkedBooks, which is the same
        /// selection that nodeMark_Selected makes.
        /// </summary>
        private void tviNotThumbs_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                var markbooks = App.ds.Books.Where(book => App.MarkedBooks.Contains(book.Book_Id));
                if (OnTreeViewSelect != null) {
                    OnTreeViewSelect(markbooks.AsDataView(), true);
                }
            }
        }

        /// <summary>
        /// Selects books whose Front column is null.
        /// </summary>
        private void tviNotFront_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Front IS NULL", true);
            }

        }

        /// <summary>
        /// Selects books whose Back column is null.
        /// </summary>
        private void tviNotBack_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Back IS NULL", true);
            }
        }

        /// <summary>
        /// Matches books whose ISBN_10 is null or empty. IsISBN_10Null is tested first, so the
        /// short-circuit keeps the typed ISBN_10 getter from being read on a null field, where
        /// typed DataSet getters throw.
        /// </summary>
        private void tviNotOSBN10_Selected(object sender, RoutedEventArgs e) {
            var bookQuery = App.ds.Books.Where(book => book.IsISBN_10Null() || string.IsNullOrEmpty(book.ISBN_10));
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect(bookQuery.AsDataView(), true);
            }
        }

        /// <summary>
        /// Same test as the ISBN-10 item, applied to ISBN_13.
        /// </summary>
        private void tviNotOSBN13_Selected(object sender, RoutedEventArgs e) {
            var bookQuery = App.ds.Books.Where(book => book.IsISBN_13Null() || string.IsNullOrEmpty(book.ISBN_13));
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect(bookQuery.AsDataView(), true);
            }
        }       
        #endregion

        #region  Series Nody
        /// <summary>
        /// Opens EditSeries bound directly to the series row, so edits go into the row while the
        /// dialog is open. OK stores the edits through BaseAccess.UpdateSeries, and any other
        /// result rolls the row back. The row is taken from the DataRowView that forms the menu
        /// item's DataContext.
        /// </summary>
        private void miSeriesEdit_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                var row = drv.Row as DataSet1.SeriesRow;
                EditSeries editSeries = new EditSeries();
                // The dialog is owned by the window that DispatcherHelper.GetTopParent returns for
                // this control.
                editSeries.Owner = DispatcherHelper.GetTopParent(this);
                editSeries.DataContext = row;
                bool? dialogResult = editSeries.ShowDialog();
                if ((bool)dialogResult) {
                    BaseAccess.UpdateSeries(row);
                }
                else {
                    // RejectChanges returns the row to its last accepted values. This drops the
                    // dialog's edits and also any earlier unsaved change to the same row.
                    row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Deletes a series only when its Used column is 0; a series in use gets an error message
        /// and is kept. The row is marked deleted in App.ds before BaseAccess.DeleteSeries is
        /// called.
        /// </summary>
        private void miSeriesDel_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                if (drv != null) {
                    var row = drv.Row as DataSet1.SeriesRow;
                    if (row != null) {
                        int nrow = 0;
                        // Used is read as text and parsed. For example, "3" gives nrow 3 and the
                        // deletion is refused, while a null field does not parse, so nrow stays 0
                        // and the deletion goes ahead.
                        int.TryParse(row["Used"].ToString(), out nrow);
                        if (nrow > 0) {
                            string smess = string.Format(StringResources.Managed_serused, row.Name);
                            MessageBox.Show(smess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        row.Delete();
                        BaseAccess.DeleteSeries();
                    }
                }
            }
        }
        #endregion

        #region  Author Nody
        /// <summary>
        /// Same edit flow as miSeriesEdit_Click, for an author row, with null checks on the row
        /// view and before the rollback.
        /// </summary>
        private void miAuthorEdit_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                if (drv != null) {
                    var row = drv.Row as DataSet1.AuthorsRow;
                    EditAuthor editAuthor = new EditAuthor();
                    editAuthor.Owner = DispatcherHelper.GetTopParent(this);
                    editAuthor.DataContext = row;
                    bool? dialogResult = editAuthor.ShowDialog();
                    if ((bool)dialogResult) {
                        BaseAccess.UpdateAuthor(row);
                    }
                    else {
                        if (row != null) {
                            row.RejectChanges();
                        }
                    }
                }
            }
        }//miAuthorEdit_Click()

        /// <summary>
        /// Same guard as miSeriesDel_Click: an author whose Used count parses above 0 is not
        /// deleted, and otherwise the row is marked deleted before BaseAccess.DeleteAuthors is
        /// called.
        /// </summary>
        private void miAuthorDel_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                if (drv != null) {
                    var row = drv.Row as DataSet1.AuthorsRow;
                    if (row != null) {
                        int nrow = 0;
                        int.TryParse(row["Used"].ToString(), out nrow);
                        if (nrow > 0) {
                            string smess = string.Format(StringResources.Managed_authorused, row.Name);
                            MessageBox.Show(smess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        row.Delete();
                        BaseAccess.DeleteAuthors();
                    }
                }
            }
        }//miAuthorDel_Click()
        #endregion
        #region Publisher Nody

        /// <summary>
        /// Same edit flow as miSeriesEdit_Click for a publisher row; OK saves the edits through
        /// BaseAccess.UpdatePublisher.
        /// </summary>
        private void miPubEdit_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                if (drv != null) {
                    var row = drv.Row as DataSet1.PublishersRow;
                    EditPublisher editPub = new EditPublisher();
                    editPub.Owner = DispatcherHelper.GetTopParent(this);
                    editPub.DataContext = row;
                    bool? dialogResult = editPub.ShowDialog();
                    if ((bool)dialogResult) {
                        BaseAccess.UpdatePublisher(row);
                    }
                    else {
                        if (row != null) {
                            row.RejectChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same guard as miSeriesDel_Click for a publisher row; a publisher whose Used count parses
        /// above 0 is kept.
        /// </summary>
        private void miPubDel_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                if (drv != null) {
                    var row = drv.Row as DataSet1.PublishersRow;
                    if (row != null) {
                        int nrow = 0;
                        int.TryParse(row["Used"].ToString(), out nrow);
                        if (nrow > 0) {
                            string smess = string.Format(StringResources.Managed_pubused, row.Name);
                            MessageBox.Show(smess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        row.Delete();
                        BaseAccess.DeletePublishers();
                    }
                }
            }
        }        
        #endregion
        #region   Genre Nody
        /// <summary>
        /// Same edit flow as miSeriesEdit_Click for a genre row; OK saves the edits through
        /// BaseAccess.UpdateGenres. The Genre_RowChanged handler then re-sorts the branch on commit
        /// or rollback.
        /// </summary>
        private void miGenreEdit_Click(object sender, RoutedEventArgs e) {
            var mi = e.OriginalSource as MenuItem;
            if (mi != null) {
                var drv = mi.DataContext as DataRowView;
                if (drv != null) {
                    var row = drv.Row as DataSet1.GenreRow;
                    EditGenre editGenre = new EditGenre();
                    editGenre.Owner = DispatcherHelper.GetTopParent(this);
                    editGenre.DataContext = row;
                    bool? dialogResult = editGenre.ShowDialog();
                    if ((bool)dialogResult) {
                        BaseAccess.UpdateGenres(row);
                    }
                    else {
                        if (row != null) {
                            row.RejectChanges();
                        }
                    }
                }
            }
        }
        #endregion

        #region  Rating Nody

        /// <summary>
        /// Selected bubbles up from the child rating items. The Tag check makes this handler send
        /// "Rating IS NOT NULL" only when the item tagged NodeType.Rating is itself the one
        /// selected.
        /// </summary>
        private void nodeRating_Selected(object sender, RoutedEventArgs e) {
            var item = e.OriginalSource as TreeViewItem;
            if (item != null && item.Tag != null) {
                if (item.Tag is NodeType && (NodeType)item.Tag == NodeType.Rating) {
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect("Rating IS NOT NULL", true);
                    }
                }
            }
        }

        /// <summary>
        /// Each rating child selects books with one exact Rating value, from 5 down to 0.
        /// </summary>
        private void nodeRating5_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Rating = 5", true);
            }
        }
        private void nodeRating4_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Rating = 4", true);
            }
        }
        private void nodeRating3_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Rating = 3", true);
            }
        }
        private void nodeRating2_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Rating = 2", true);
            }
        }
        private void nodeRating1_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Rating = 1", true);
            }
        }
        private void nodeRating0_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Rating = 0", true);
            }
        }
        #endregion

        #region Database Nody
        /// <summary>
        /// Handles selection anywhere in the genre branch. A genre item matches that genre and all
        /// of its descendants, which GenreFilter collects. The branch root has no DataRowView
        /// context and selects every book with a Gen_Id above 0.
        /// </summary>
        private void nodeGenre_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                if (tvi.DataContext is DataRowView) {
                    var rowView = tvi.DataContext as DataRowView;
                    var row = rowView.Row as DataSet1.GenreRow;
                    algenre.Clear();
                    string strSql = string.Empty;

                    if (row != null) {
                        // Example: genre 3 has children 5 and 7, listed in that order, and genre 5
                        // has child 9. GenreFilter leaves algenre as 5, 9, 7, and the filter
                        // becomes "Gen_Id = 3 OR Gen_Id = 5 OR Gen_Id = 9 OR Gen_Id = 7".
                        GenreFilter(row.Gen_Id);
                        strSql = "Gen_Id = " + row.Gen_Id;
                    }

                    for (int i = 0; i < algenre.Count; i++) {
                        strSql += " OR Gen_Id = " + algenre[i];
                    }
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(strSql, true);
                    }
                }
                else if (OnTreeViewSelect != null) {
                    OnTreeViewSelect("Gen_Id > 0", true);
                }
            }
        }

        /// <summary>
        /// Appends every descendant of gen_id to algenre, depth first, by recursing on each child's
        /// Gen_Id. Any exception is caught and discarded, and the ids collected before it stay in
        /// the list.
        /// </summary>
        private void GenreFilter(int gen_id) {
            try {
                var igenre = from genre in App.ds.Genre
                             where genre.Parent_Id == gen_id
                             select genre;
                foreach (DataSet1.GenreRow gr in igenre) {
                    algenre.Add(gr.Gen_Id);
                    GenreFilter(gr.Gen_Id);
                }
            }
            catch { }
        }
        /// <summary>
        /// A publisher item filters on its Pub_Id; the branch root selects every book with a Pub_Id
        /// above 0.
        /// </summary>
        private void nodePublisher_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                if (tvi.DataContext is DataRowView) {
                    var rowView = tvi.DataContext as DataRowView;
                    var row = rowView.Row as DataSet1.PublishersRow;
                    if (OnTreeViewSelect != null && row != null) {
                        OnTreeViewSelect(string.Format("Pub_Id  = {0}", row.Pub_Id), true);
                    }
                }
                else if (OnTreeViewSelect != null) {
                    OnTreeViewSelect("Pub_Id > 0", true);
                }
            }
        }

        /// <summary>
        /// A series item filters on its Ser_Id; the branch root selects every book with a Ser_Id
        /// above 0.
        /// </summary>
        private void nodeSeries_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                if (tvi.DataContext is DataRowView) {
                    var rowView = tvi.DataContext as DataRowView;
                    var row = rowView.Row as DataSet1.SeriesRow;
                    if (OnTreeViewSelect != null && row != null) {
                        OnTreeViewSelect(string.Format("Ser_Id  = {0}", row.Ser_Id), true);
                    }
                }
                else if (OnTreeViewSelect != null) {
                    OnTreeViewSelect("Ser_Id > 0", true);
                }
            }
        }

        /// <summary>
        /// The title branch has three kinds of items: a book row, a group from the grouped title
        /// view, and the root. Each kind gets its own filter.
        /// </summary>
        private void nodeTitles_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                if (tvi.DataContext is DataRowView) {
                    var rowView = tvi.DataContext as DataRowView;
                    var row = rowView.Row as DataSet1.BooksRow;
                    if (OnTreeViewSelect != null && row != null) {
                        OnTreeViewSelect(string.Format("Book_Id  = {0}", row.Book_Id), true);
                    }
                }// Title 
                else if (tvi.DataContext is CollectionViewGroup) {
                    CollectionViewGroup CVG = tvi.DataContext as CollectionViewGroup;
                    if (OnTreeViewSelect != null) {
                        // A group item matches titles that begin with the group name, since '*' is
                        // the row-filter wildcard. For example, a group named A gives "Title Like
                        // 'A*'" when App.EscapeLikeValue leaves the name unchanged.
                        OnTreeViewSelect(string.Format("Title Like '{0}*'", App.EscapeLikeValue(CVG.Name.ToString())), true);
                    }
                }
                // hardwire rootnode
                else if (OnTreeViewSelect != null) {
                    OnTreeViewSelect("Book_Id > 0", true);
                }
            }
        }

        /// <summary>
        /// Collects the Book_id values from the author's child rows in the Authors_Book_Author
        /// relation, then sends a DataView of the books with those ids. An author with no linked
        /// books yields an empty view.
        /// </summary>
        private void nodeAuthors_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                if (tvi.DataContext is DataRowView) {
                    var rowView = tvi.DataContext as DataRowView;
                    var row = rowView.Row as DataSet1.AuthorsRow;
                    List<int> lst = new List<int>();
                    DataRow[] childrows = row.GetChildRows("Authors_Book_Author");
                    foreach (DataRow r in childrows) {
                        // Reading the id through ToString and int.Parse accepts whatever numeric
                        // type the Book_id column holds.
                        lst.Add(int.Parse(r["Book_id"].ToString()));
                    }
                    var Books = from DataSet1.BooksRow boo in App.ds.Books where lst.Contains(boo.Book_Id) select boo;
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(Books.AsDataView(), true);
                    }
                }
                else if (OnTreeViewSelect != null) {
                    OnTreeViewSelect("Book_Id > 0", true);
                }
            }
        }

        /// <summary>
        /// Only the item tagged NodeType.DataBaseName sends a filter, which selects every book with
        /// a Book_Id above 0. Events from items with other tags, or with no tag, send nothing.
        /// </summary>
        private void nodeDataBase_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.Tag != null) {
                if (tvi.Tag is NodeType) {
                    switch ((NodeType)tvi.Tag) {
                        case NodeType.DataBaseName: {
                            if (OnTreeViewSelect != null) {
                                OnTreeViewSelect("Book_Id > 0", true);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The item tagged NodeType.Years selects every dated book. A year item, whose context is a
        /// group from the years view, selects the books of that calendar year.
        /// </summary>
        private void nodeYears_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                if (tvi.Tag != null && tvi.Tag is NodeType) {
                    if ((NodeType)tvi.Tag == NodeType.Years) {
                        if (OnTreeViewSelect != null) {
                            OnTreeViewSelect("Date IS NOT NULL", true);
                        }
                    }
                }
                else //Test for Book Year/Book 
                {
                    CollectionViewGroup CVG = tvi.DataContext as CollectionViewGroup;
                    if (CVG != null) {
                        string strselect = string.Empty;

                        // The group named "<No Date>" (DateYearConverter) stands for books without a date.
                        if (CVG.Name.ToString() == "<No Date>") {
                            strselect = "Date IS NULL";
                        }
                        else {
                            // The range runs from 00:00:00 on January 1 to 23:59:59 on December
                            // 31. For a group named by year Y, this gives "Date <=#12.31.Y
                            // 23:59:59# AND Date >= #01.01.Y 00:00:00#".
                            strselect = string.Format("Date <=#12.31.{0} 23:59:59# AND Date >= #01.01.{0} 00:00:00#", CVG.Name);
                        }
                        if (OnTreeViewSelect != null) {
                            OnTreeViewSelect(strselect, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluating the years view when the branch opens makes the year groups match the
        /// current books.
        /// </summary>
        private void rootYear_Expanded(object sender, RoutedEventArgs e) {
            RefreshYears();
        }

        /// <summary>
        /// Sends a DataView of the books whose Book_Id is in App.MarkedBooks.
        /// </summary>
        private void nodeMark_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                var markbooks = App.ds.Books.Where(book => App.MarkedBooks.Contains(book.Book_Id));
                OnTreeViewSelect(markbooks.AsDataView(), true);
            }
        }

        /// <summary>
        /// Sends the complement of nodeMark_Selected: every book whose Book_Id is not in
        /// App.MarkedBooks.
        /// </summary>
        private void nodeUnMark_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                var markbooks = App.ds.Books.Where(book => !App.MarkedBooks.Contains(book.Book_Id));
                OnTreeViewSelect(markbooks.AsDataView(), true);
            }
        }

        /// <summary>
        /// Selects books whose Sources column is true.
        /// </summary>
        private void nodeFavorits_Selected(object sender, RoutedEventArgs e) {
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect("Sources = True", true);
            }
        }
        #endregion

        #region Location Nody
        /// <summary>
        /// Builds the location branch lazily, one level for each expansion. An expanded item is
        /// emptied and rebuilt from App.ds. Every new drive or folder item gets a "*" placeholder
        /// child so that it shows an expander before its real children exist. The Tag decides the
        /// level: the NodeType root lists drives, a DrivesRow lists top folders and root files, and
        /// a LocationDirectory lists subfolders.
        /// </summary>
        private void nodeLocation_Expanded(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            // Expanded bubbles up, so e.OriginalSource is the item actually expanded, which may be
            // nested several levels down.
            if (tvi == null || tvi.Items == null) return;
            // Clearing removes the "*" placeholder, or the children from an earlier expansion, so
            // each expansion shows the current data.
            tvi.Items.Clear();
            if (tvi.Tag is NodeType) {
                // Drives are listed in Drive_Id order.
                var drives = from drive in App.ds.Drives orderby drive.Drive_Id select drive;

                foreach (var driv in drives) {
                    TreeViewItem tviDrives = new TreeViewItem();
                    StackPanel spToolTip = new StackPanel();
                    spToolTip.Orientation = Orientation.Horizontal;
                    System.Windows.Controls.Image image_header = new System.Windows.Controls.Image();
                    image_header.Width = 16;
                    image_header.Height = 16;
                    // Type is compared in lower case, and any type other than cdrom, fixed or
                    // network falls back to the fixed-drive icon.
                    switch (driv.Type.ToLower()) {
                        case "cdrom":
                            image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32drive_cdrom.png", UriKind.RelativeOrAbsolute));
                            break;
                        case "fixed":
                            image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32drive_fixed.png", UriKind.RelativeOrAbsolute));
                            break;
                        case "network":
                            image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32drive_network.png", UriKind.RelativeOrAbsolute));
                            break;
                        default:
                            image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32drive_fixed.png", UriKind.RelativeOrAbsolute));
                            break;
                    }
                    spToolTip.Children.Add(image_header);
                    TextBlock tbDrives = new TextBlock();
                    tbDrives.Text = string.Format("{1} ({0})", driv.Letter.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty), driv.Name);
                    spToolTip.Children.Add(tbDrives);
                    tviDrives.Header = spToolTip;
                    // The DrivesRow tag is what the next expansion, nodeLocation_Selected and
                    // mi_Click read. Every drive item shares the cmDrives menu.
                    tviDrives.Tag = driv;
                    tviDrives.Items.Add("*");
                    tviDrives.ContextMenu = cmDrives;
                    tvi.Items.Add(tviDrives);

                }
            }
            else if (tvi.Tag is DataSet1.DrivesRow) {
                var drivRow = tvi.Tag as DataSet1.DrivesRow;
                if (drivRow != null) {
                    // "Location Like '*'" matches any non-null location, so books without a file
                    // are left out. Ordering by Location keeps the folder items in path order.
                    var books = App.ds.Books.Select(string.Format("Drive_Id = {0} AND (Location Like '*')", App.EscapeLikeValue(drivRow.Drive_Id.ToString())), "Location ASC");
                    if (books != null) {
                        var lst = new List<string>();
                        var tviitem = new List<TreeViewItem>();
                        foreach (DataSet1.BooksRow book in books) {
                            // Only the first segment of the directory part becomes a child. For
                            // example, Location books\sci\a.pdf gives a folder item books, while
                            // a.pdf with no directory becomes a file item.
                            string path = Path.GetDirectoryName(book["Location"].ToString());
                            string file = Path.GetFileName(book["Location"].ToString());
                            if (!string.IsNullOrEmpty(path)) {
                                string dir = path.Split(Path.DirectorySeparatorChar)[0];
                                // lst makes sure each top folder appears once, however many books
                                // lie under it.
                                if (!lst.Contains(dir)) {
                                    TreeViewItem tviDirr = new TreeViewItem();
                                    StackPanel spToolTip = new StackPanel();
                                    spToolTip.Orientation = Orientation.Horizontal;
                                    System.Windows.Controls.Image image_header = new System.Windows.Controls.Image();
                                    image_header.Width = 24;
                                    image_header.Height = 24;
                                    image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32folder.png", UriKind.RelativeOrAbsolute));
                                    spToolTip.Children.Add(image_header);
                                    TextBlock tbDirr = new TextBlock();
                                    tbDirr.Text = dir;
                                    spToolTip.Children.Add(tbDirr);
                                    tviDirr.Header = spToolTip;
                                    // LocationDirectory holds the drive id as text and the folder
                                    // path relative to the drive root; at this level that path is
                                    // just the first segment.
                                    var sLocDir = new LocationDirectory(drivRow.Drive_Id.ToString(), dir);
                                    tviDirr.Tag = sLocDir;
                                    tviDirr.ContextMenu = null;
                                    tvi.Items.Add(tviDirr);
                                    lst.Add(dir);
                                    tviDirr.Items.Add("*");
                                }
                            }
                            else {
                                // Files at the drive root are collected here and added after all
                                // folder items, so the folders come first.
                                TreeViewItem tviBooks = new TreeViewItem();
                                StackPanel spToolTip = new StackPanel();
                                spToolTip.Orientation = Orientation.Horizontal;
                                System.Windows.Controls.Image image_header = new System.Windows.Controls.Image();
                                image_header.Width = 24;
                                image_header.Height = 24;
                                image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32folder.png", UriKind.RelativeOrAbsolute));
                                spToolTip.Children.Add(image_header);
                                TextBlock tbBooks = new TextBlock();
                                tbBooks.Text = file;
                                spToolTip.Children.Add(tbBooks);
                                tviBooks.Header = spToolTip;
                                tviBooks.Tag = book;
                                tviBooks.ContextMenu = null;
                                tviitem.Add(tviBooks);
                            }
                        }
                        foreach (TreeViewItem t in tviitem) {
                            tvi.Items.Add(t);
                        }
                    }
                }
            }
            else if (tvi.Tag is LocationDirectory) {
                var locationdir = tvi.Tag as LocationDirectory;
                if (locationdir != null) {
                    // Matches books on the same drive whose Location lies under Rootpath followed
                    // by a backslash, so a folder named books does not also pick up a sibling
                    // named booksold.
                    var SQLFilter = string.Format("Drive_Id = {0} AND (Location Like '{1}\\*')", App.EscapeLikeValue(locationdir.Drive_Id), App.EscapeLikeValue(locationdir.Rootpath));
                    var books = App.ds.Books.Select(SQLFilter, "Location ASC");
                    if (books != null) {
                        var lst = new List<string>();
                        var tviitem = new List<TreeViewItem>();
                        foreach (DataSet1.BooksRow book in books) {
                            // Removes the Rootpath prefix only from the start of the location,
                            // because the Replace is limited to the first prefix.Length
                            // characters. For example, Rootpath books and Location books\sci\a.pdf
                            // leave sci\a.pdf, whose directory sci becomes a subfolder.
                            var sb = new StringBuilder(book["Location"].ToString());
                            var prefix = locationdir.Rootpath + "\\";
                            sb.Replace(prefix, string.Empty, 0, prefix.Length);
                            string path = Path.GetDirectoryName(sb.ToString());
                            string file = Path.GetFileName(book["Location"].ToString());

                            if (!string.IsNullOrEmpty(path)) {
                                string dir = path.Split(Path.DirectorySeparatorChar)[0];
                                // lst keeps one item per subfolder; an empty first segment is
                                // skipped.
                                if (!string.IsNullOrEmpty(dir) && !lst.Contains(dir)) {
                                    TreeViewItem tviDirr = new TreeViewItem();
                                    StackPanel spToolTip = new StackPanel();
                                    spToolTip.Orientation = Orientation.Horizontal;
                                    System.Windows.Controls.Image image_header = new System.Windows.Controls.Image();
                                    image_header.Width = 24;
                                    image_header.Height = 24;
                                    image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/32/32folder.png", UriKind.RelativeOrAbsolute));
                                    spToolTip.Children.Add(image_header);
                                    TextBlock tbDirr = new TextBlock();
                                    tbDirr.Text = dir;
                                    spToolTip.Children.Add(tbDirr);
                                    tviDirr.Header = spToolTip;
                                    // Path.Combine keeps the full path from the drive root, for
                                    // example books\sci. The next expansion and
                                    // nodeLocation_Selected use it as their prefix.
                                    var sLocDir = new LocationDirectory(locationdir.Drive_Id, Path.Combine(locationdir.Rootpath, dir));
                                    tviDirr.Tag = sLocDir;
                                    tviDirr.ContextMenu = null;
                                    tvi.Items.Add(tviDirr);
                                    tviDirr.Items.Add("*");
                                    lst.Add(dir);
                                }
                            }
                            else if (IsLocationBooksCreated) {
                                TreeViewItem tviBooks = new TreeViewItem();
                                StackPanel spToolTip = new StackPanel();
                                spToolTip.Orientation = Orientation.Horizontal;
                                System.Windows.Controls.Image image_header = new System.Windows.Controls.Image();
                                image_header.Width = 24;
                                image_header.Height = 24;
                                image_header.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/galrilor;component/Images/24/24book_blue.png", UriKind.RelativeOrAbsolute));
                                spToolTip.Children.Add(image_header);
                                TextBlock tbBooks = new TextBlock();
                                tbBooks.Text = file;
                                tbBooks.ToolTip = tbBooks.Text;
                                spToolTip.Children.Add(tbBooks);
                                tviBooks.Header = spToolTip;
                                tviBooks.Tag = book;
                                tviBooks.ContextMenu = null;
                                tvi.Items.Add(tviBooks);
                            }
                        }
                        foreach (TreeViewItem t in tviitem) {
                            tvi.Items.Add(t);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the selected location item into a filter according to its Tag. The root selects
        /// every book with a drive id above 0, a folder selects the files under its path on that
        /// drive, a drive selects all of its books, and a file item selects that one book.
        /// </summary>
        private void nodeLocation_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.Tag != null) {
                if (tvi.Tag is NodeType) {
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect("Drive_Id > 0", true);
                    }
                    return;
                }
                var locationdir = tvi.Tag as LocationDirectory;
                if (locationdir != null) {
                    // The separator after the escaped Rootpath limits matches to files inside the
                    // folder. For example, Rootpath books on drive 2 gives "Location LIKE
                    // 'books\*' AND Drive_Id = 2" when escaping leaves the text unchanged.
                    var strfilter = string.Format("Location LIKE '{0}*' AND Drive_Id = {1}", App.EscapeLikeValue(locationdir.Rootpath) + Path.DirectorySeparatorChar, locationdir.Drive_Id);
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(strfilter, true);
                    }
                    return;
                }
                else if (tvi.Tag is DataSet1.DrivesRow) {
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(string.Format("Drive_Id = {0}", ((DataSet1.DrivesRow)tvi.Tag).Drive_Id), true);
                    }
                }
                else if (tvi.Tag is DataSet1.BooksRow) {
                    if (OnTreeViewSelect != null) {
                        var row = tvi.Tag as DataSet1.BooksRow;
                        if (row != null) {
                            // A file item can outlive its book row. A detached row no longer
                            // belongs to the table, so no filter is sent for it.
                            if (row.RowState != DataRowState.Detached) {
                                OnTreeViewSelect(string.Format("Book_Id = {0}", row.Book_Id), true);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region   History Nody

        /// <summary>
        /// Turns a history item into a Date_Add range written as #month.day.year time# literals.
        /// History and LastYear both run from January 1 of this year to the end of today. Today
        /// covers only today, Yesterday only yesterday, LastWeek from midnight seven days ago to
        /// the end of today, and LastMonth from the first of this month to the end of today. An
        /// unlisted tag keeps the Book_Id = -1 filter.
        /// </summary>
        private void nodeHistory_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            DateTime now = DateTime.Now;
            string strfilter = "Book_Id = -1";
            if (tvi != null) {
                // The Tag is cast directly, so every item whose Selected event reaches this
                // handler has to carry a NodeType tag.
                switch ((NodeType)tvi.Tag) {
                    case NodeType.History: {
                        strfilter = string.Format("Date_Add>=#01.01.{2} 00:00:00# And Date_Add<=#{0}.{1}.{2} 23:59:59#", now.Month, now.Day, now.Year);
                        break;
                    }
                    case NodeType.Today: {
                        strfilter = string.Format("Date_Add>=#{0}.{1}.{2} 00:00:00# And Date_Add<=#{0}.{1}.{2} 23:59:59#", now.Month, now.Day, now.Year);
                        break;
                    }
                    case NodeType.Yesterday: {
                        DateTime yesterday = DateTime.Today.AddDays(-1);
                        // Arguments 0 to 2 and 3 to 5 both hold yesterday, so the start and the
                        // end fall on the same day.
                        strfilter = string.Format("Date_Add>=#{3}.{4}.{5} 00:00:00# And Date_Add<=#{0}.{1}.{2} 23:59:59#", yesterday.Month, yesterday.Day, yesterday.Year, yesterday.Month, yesterday.Day, yesterday.Year);
                        break;
                    }
                    case NodeType.LastWeek: {
                        DateTime weekAgo = DateTime.Today.AddDays(-7);
                        // The start is midnight seven days ago (arguments 3 to 5), and the end is
                        // 23:59:59 today (arguments 0 to 2).
                        strfilter = string.Format("Date_Add>=#{3}.{4}.{5} 00:00:00# And Date_Add<=#{0}.{1}.{2} 23:59:59#", now.Month, now.Day, now.Year, weekAgo.Month, weekAgo.Day, weekAgo.Year);
                        break;
                    }
                    case NodeType.LastMonth: {
                        // The literal 01 fixes the start to the first day of the current month.
                        strfilter = string.Format("Date_Add>=#{0}.01.{2} 00:00:00# And Date_Add<=#{0}.{1}.{2} 23:59:59#", now.Month, now.Day, now.Year);
                        break;
                    }
                    case NodeType.LastYear: {
                        strfilter = string.Format("Date_Add>=#01.01.{2} 00:00:00# And Date_Add<=#{0}.{1}.{2} 23:59:59#", now.Month, now.Day, now.Year);
                        break;
                    }
                    // Select builds its filter and sends it itself, so it returns before the
                    // shared call below.
                    case NodeType.Select: {
                        SetHistorySelectFilter();
                        return;
                    }
                }
            }

            if (OnTreeViewSelect != null) {
                OnTreeViewSelect(strfilter, true);
            }
        }

        private void dpHSelectFrom_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
            if (nodeHSelect.IsSelected) {
                SetHistorySelectFilter();
            }
        }

        private void dpHSelectTo_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
            if (nodeHSelect.IsSelected) {
                SetHistorySelectFilter();
            }
        }

        /// <summary>
        /// Builds the custom range from the MainWindow_dtHSelect_From and MainWindow_dtHSelect_To
        /// settings. Only the calendar dates count: the start is widened to midnight and the end to
        /// 23:59:59. With the defaults from InitTreeView, the range runs from 30 days before today
        /// through the end of today. A start after the end gives a filter that no row meets.
        /// </summary>
        private void SetHistorySelectFilter() {
            var fdate = SoltaRia.GALRILOR.Properties.Settings.Default.MainWindow_dtHSelect_From;
            var tdate = SoltaRia.GALRILOR.Properties.Settings.Default.MainWindow_dtHSelect_To;
            string strfilter = string.Format("Date_Add >=#{3}.{4}.{5} 00:00:00# And Date_Add <=#{0}.{1}.{2} 23:59:59#", tdate.Month, tdate.Day, tdate.Year, fdate.Month, fdate.Day, fdate.Year);
            if (OnTreeViewSelect != null) {
                OnTreeViewSelect(strfilter, true);
            }
        }
        #endregion  

        #region Extension Nody

        /// <summary>
        /// Each item whose DataContext is a group from the extension view matches its name at the
        /// end of Location. For example, a group named .pdf gives "Location Like '*.pdf'" when
        /// escaping leaves the name unchanged. Any item that is not a group sends nothing.
        /// </summary>
        private void rootExt_Selected(object sender, RoutedEventArgs e) {
            TreeViewItem tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.DataContext is CollectionViewGroup) {
                CollectionViewGroup cvg = tvi.DataContext as CollectionViewGroup;
                if (OnTreeViewSelect != null) {
                    OnTreeViewSelect(string.Format("Location Like '*{0}'", App.EscapeLikeValue(cvg.Name.ToString())), true);
                }
            }
        }// rootExt_Selected()
        #endregion

        #region Duplicates Nody

        #region Title Nody
        /// <summary>
        /// Only an item with no DataContext refreshes the duplicate-title view when it expands.
        /// Items bound to data, such as the groups below it, do not trigger the refresh.
        /// </summary>
        private void tviDuplTitle_Expanded(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.DataContext == null) {
                UpdatecvsDuplTitle();
            }
        }

        private void UpdatecvsDuplTitle() {
            var cvsDupl = this.FindResource("cvsDuplTitle") as CollectionViewSource;
            if (cvsDupl != null) {
                cvsDupl.View.Refresh();
            }
        }

        /// <summary>
        /// A duplicate group item filters on its exact title. The category item has no grouping as
        /// context and builds an OR over every non-empty title shared by more than one book.
        /// </summary>
        private void tviDuplTitle_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                // Group items are bound to IGrouping<string, BooksRow> values, whose key is the
                // shared title.
                var grouping = tvi.DataContext as IGrouping<string, DataSet1.BooksRow>;
                if (grouping != null && grouping.Count() > 0) {
                    string strfilter = grouping.Key;
                    if (OnTreeViewSelect != null) {
                        // Single quotes are doubled so the title forms a valid string literal in
                        // the filter; for example, it's becomes 'it''s'.
                        OnTreeViewSelect(string.Format("Title = '{0}'", strfilter.Replace("'", "''")), true);
                    }
                }
                else {
                    // Groups all books by Title and keeps titles held by more than one book,
                    // skipping empty ones. Ordering by key makes the OR list alphabetical, which
                    // decides which titles survive the length cut below.
                    var titles = from book in App.ds.Books
                                 group book by book.Title into g
                                 where g.Count() > 1 && !string.IsNullOrEmpty(g.Key)
                                 orderby g.Key
                                 select g.Key;
                    var sb = new StringBuilder();
                    foreach (var title in titles) {
                        // The first term has no leading OR; every later term is joined with " OR
                        // ".
                        if (string.IsNullOrEmpty(sb.ToString())) {
                            sb.AppendFormat("Title = '{0}'", App.EscapeLikeValue(title));
                        }
                        else {
                            sb.AppendFormat(" OR {0}", string.Format("Title = '{0}'", App.EscapeLikeValue(title)));
                        }
                        // Once the filter passes 10000 characters, no more titles are added. With
                        // many duplicates, only the alphabetically first titles are selected, and
                        // the term that crossed the limit is kept.
                        if (sb.Length > 10000) {
                            break;
                        }
                    }
                    // When there are no duplicates the builder stays empty. The no-match filter
                    // also used by SetLasAccessFilter is then sent, so the list shows no books.
                    if (sb.Length == 0) {
                        sb.Append("Book_Id < -1");
                    }
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(sb.ToString(), true);
                    }
                }
            }
        }
        #endregion

        #region  ISBN_10 Nody
        /// <summary>
        /// Same refresh on expansion as tviDuplTitle_Expanded, for the ISBN-10 duplicates view.
        /// </summary>
        private void tviDuplISBN10_Expanded(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.DataContext == null) {
                UpdatecvsDuplISBN10();
            }
        }

        private void UpdatecvsDuplISBN10() {
            var cvsDupl = this.FindResource("cvsDuplISBN10") as CollectionViewSource;
            if (cvsDupl != null) {
                cvsDupl.View.Refresh();
            }
        }

        /// <summary>
        /// Same pattern as tviDuplTitle_Selected for ISBN_10. Null and empty values are removed
        /// before grouping, so books with no ISBN are not reported as duplicates of each other.
        /// </summary>
        private void tviDuplISBN10_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                var grouping = tvi.DataContext as IGrouping<string, DataSet1.BooksRow>;
                if (grouping != null && grouping.Count() > 0) {
                    string strfilter = grouping.Key;
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(string.Format("ISBN_10 = '{0}'", strfilter), true);
                    }
                }
                else {
                    var bisbn10 = from book in App.ds.Books
                                  where !book.IsISBN_10Null() && !string.IsNullOrEmpty(book.ISBN_10)
                                  group book by book.ISBN_10 into g
                                  where g.Count() > 1
                                  orderby g.Key
                                  select g.Key;
                    var sb = new StringBuilder();
                    foreach (var key in bisbn10) {
                        if (string.IsNullOrEmpty(sb.ToString())) {
                            sb.AppendFormat("ISBN_10 = '{0}'", App.EscapeLikeValue(key));
                        }
                        else {
                            sb.AppendFormat(" OR {0}", string.Format("ISBN_10 = '{0}'", App.EscapeLikeValue(key)));
                        }
                        // The same cap of about 10000 characters as the title list, so only the
                        // first keys in sorted order are included.
                        if (sb.Length > 10000) {
                            break;
                        }
                    }
                    if (sb.Length == 0) {
                        sb.Append("Book_Id < -1");
                    }
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(sb.ToString(), true);
                    }
                }
            }
        }
        #endregion

        #region ISBN_13

        /// <summary>
        /// Same refresh on expansion as tviDuplTitle_Expanded, for the ISBN-13 duplicates view.
        /// </summary>
        private void tviDuplISBN13_Expanded(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.DataContext == null) {
                UpdatecvsDuplISBN13();
            }
        }

        private void UpdatecvsDuplISBN13() {
            var cvsDupl = this.FindResource("cvsDuplISBN13") as CollectionViewSource;
            if (cvsDupl != null) {
                cvsDupl.View.Refresh();
            }
        }

        /// <summary>
        /// Same pattern as tviDuplISBN10_Selected, using ISBN_13 as the grouping key and filter
        /// column.
        /// </summary>
        private void tviDuplISBN13_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                var grouping = tvi.DataContext as IGrouping<string, DataSet1.BooksRow>;
                if (grouping != null && grouping.Count() > 0) {
                    string strfilter = grouping.Key;
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(string.Format("ISBN_13 = '{0}'", strfilter), true);
                    }
                }
                else {
                    var bisbn13 = from book in App.ds.Books
                                  where !book.IsISBN_13Null() && !string.IsNullOrEmpty(book.ISBN_13)
                                  group book by book.ISBN_13 into g
                                  where g.Count() > 1
                                  orderby g.Key
                                  select g.Key;
                    var sb = new StringBuilder();
                    foreach (var key in bisbn13) {
                        if (string.IsNullOrEmpty(sb.ToString())) {
                            sb.AppendFormat("ISBN_13 = '{0}'", App.EscapeLikeValue(key));
                        }
                        else {
                            sb.AppendFormat(" OR {0}", string.Format("ISBN_13 = '{0}'", App.EscapeLikeValue(key)));
                        }
                        if (sb.Length > 10000) {
                            break;
                        }
                    }
                    if (sb.Length == 0) {
                        sb.Append("Book_Id < -1");
                    }
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(sb.ToString(), true);
                    }
                }
            }
        }
        #endregion

        #region  File Nody
        /// <summary>
        /// Duplicate files are books that share the same drive letter plus location. A group key is
        /// DriveLetter followed by Location, and Path.GetPathRoot splits it back, so the filter can
        /// match both columns. For example, key D:\books\a.pdf gives root D:\ and location
        /// books\a.pdf.
        /// </summary>
        private void tviDuplFile_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null) {
                var grouping = tvi.DataContext as IGrouping<string, DataSet1.BooksRow>;
                if (grouping != null && grouping.Count() > 0) {
                    string fnkey = grouping.Key; 
                    string strPath = Path.GetPathRoot(fnkey);
                    // Removing the root leaves the location relative to the drive, which is the
                    // form stored in the Location column.
                    string strfilter = fnkey.Replace(strPath, string.Empty);                    
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(string.Format("Location = '{0}' AND DriveLetter = '{1}' ", strfilter.Replace("'", "''"), strPath.Replace("'", "''")), true);
                    }
                }
                else {
                    // Only books that have a location and a drive id above 0 take part.
                    // DriveLetter is read by column name so the key can put it in front of
                    // Location.
                    var Locations = from book in App.ds.Books
                                    where !book.IsLocationNull() && !string.IsNullOrEmpty(book.Location) && !book.IsDrive_IdNull() && book.Drive_Id > 0
                                    group book by string.Format("{0}{1}", book["DriveLetter"], book.Location) into g
                                    where g.Count() > 1
                                    orderby g.Key
                                    select g.Key;
                    var sb = new StringBuilder();
                    foreach (var key in Locations) {
                        string strPath = Path.GetPathRoot(key);
                        string strfilter = key.Replace(strPath, string.Empty);
                        if (string.IsNullOrEmpty(sb.ToString())) {
                            // Each pair is wrapped in parentheses so that its AND binds inside the
                            // term once the terms are joined with OR.
                            sb.AppendFormat("(Location = '{0}' AND DriveLetter = '{1}')", App.EscapeLikeValue(strfilter), App.EscapeLikeValue(strPath));
                        }
                        else {
                            sb.AppendFormat(" OR {0}", string.Format("(Location = '{0}' AND DriveLetter = '{1}')", App.EscapeLikeValue(strfilter), App.EscapeLikeValue(strPath)));
                        }
                        // The same cap of about 10000 characters as the other duplicate lists.
                        if (sb.Length > 10000) {
                            break;
                        }
                    }
                    if (sb.Length == 0) {
                        sb.Append("Book_Id < -1");
                    }
                    if (OnTreeViewSelect != null) {
                        OnTreeViewSelect(sb.ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluates the duplicate-file grouping held in the cvsDuplFile resource.
        /// </summary>
        private void UpdatecvsDuplFile() {
            CollectionViewSource cvsDupl = this.FindResource("cvsDuplFile") as CollectionViewSource;
            if (cvsDupl != null) {
                cvsDupl.View.Refresh();
            }
        }

        /// <summary>
        /// Same refresh on expansion as tviDuplTitle_Expanded, for the duplicate-file view.
        /// </summary>
        private void tviDuplFile_Expanded(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.DataContext == null) {
                UpdatecvsDuplFile();
            }
        }
        #endregion

        /// <summary>
        /// Opening the Duplicates item re-evaluates each of the four duplicate views that still
        /// shows no items; a view that already has items is left as it is.
        /// </summary>
        private void nodeDuplicates_Expanded(object sender, RoutedEventArgs e) {
            if (!tviDuplTitle.HasItems) {
                UpdatecvsDuplTitle();
            }

            if (!tviDuplISBN10.HasItems) {
                UpdatecvsDuplISBN10();
            }

            if (!tviDuplISBN13.HasItems) {
                UpdatecvsDuplISBN13();
            }

            if (!tviDuplFile.HasItems) {
                UpdatecvsDuplFile();
            }
        }

        /// <summary>
        /// Book items inside the duplicate groups carry a BooksRow as DataContext and select that
        /// one book. Other items whose Selected event reaches this handler send nothing from here.
        /// </summary>
        private void nodeDuplicates_Selected(object sender, RoutedEventArgs e) {
            var tvi = e.OriginalSource as TreeViewItem;
            if (tvi != null && tvi.DataContext is DataSet1.BooksRow) {
                var row = tvi.DataContext as DataSet1.BooksRow;
                if (OnTreeViewSelect != null && row != null) {
                    OnTreeViewSelect(string.Format("Book_Id  = {0}", row.Book_Id), true);
                }
            }
        }
        #endregion

    }//WPFTreeView
}
