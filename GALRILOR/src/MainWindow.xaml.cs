using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Linq;
using SoltaRia.GALRILOR.BookEdit;
using SoltaRia.GALRILOR.DataSet1TableAdapters;
using SoltaRia.GALRILOR.Scan;
using SoltaRia.GALRILOR.WebSearch;
using SoltaRia.GALRILOR.WPF;
using SoltaRia.GALRILOR.WPF.Export;
using SoltaRia.GALRILOR.WPF.Import;
using SoltaRia.GALRILOR.Properties;
using SoltaRia.GALRILOR.WPF.Reports;
using SoltaRia.GALRILOR.Themes;
using SoltaRia.GALRILOR.TDBook;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;


namespace SoltaRia.GALRILOR
{
    public partial class MainWindow : Window
    {
        #region Fields

        #region private

        #region DependencyProperty

        public static readonly DependencyProperty IsMainVisibleProperty = DependencyProperty.Register(
          "IsMainVisible",
          typeof(Boolean),
          typeof(MainWindow),
          new UIPropertyMetadata(false)
        );
        public static readonly DependencyProperty CurrentSkinProperty = DependencyProperty.Register(
                    "CurrentSkin",
                    typeof(Skin),
                    typeof(MainWindow),
                    new UIPropertyMetadata(Skin.Null, OnCurrentSkinChanged, OnCoerceSkinValue)
                  );
        public static readonly DependencyProperty IsMainMaximizeProperty = DependencyProperty.Register(
          "IsMainMaximize",
          typeof(bool),
          typeof(MainWindow),
          new UIPropertyMetadata(default(bool))
        );
        #endregion

        List<Skin> ListSkins = new List<Skin>();

        #region thumbsview
        /// <summary>
        /// Index of the row last reported as ItemAdded by mainDataView, or -1 when there is none.
        /// mainDataView_ListChanged uses it to recognise the later change event for that same row.
        /// </summary>
        int AddedIndex = -1;
        #endregion

        #region Sorting
        /// <summary>
        /// False while SetSortingType mirrors an applied sort into the combos, so their change
        /// events do not sort again.
        /// </summary>
        bool IsSortingNeed = true;

        #endregion

        #region rows/columns
        /// <summary>
        /// Tree-row and 3D-row heights restored when leaving a maximized 3D book. The defaults
        /// split the left column 60/40.
        /// </summary>
        private GridLength _rowHeightTreeView = new GridLength(60, GridUnitType.Star);
        private GridLength _rowHeightTDBook = new GridLength(40, GridUnitType.Star);
        #endregion

        #endregion

        #region public

        public Skin CurrentSkin
        {
            get { return ((Skin)GetValue(CurrentSkinProperty)); }
            set { SetValue(CurrentSkinProperty, value); }
        }

        public string Version
        {
            get
            {
                string version = string.Empty;
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    version = string.Format("{0} Demo {1}", ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                }
                return version;
            }
        }

        public Boolean IsMainVisible
        {
            get { return (Boolean)GetValue(IsMainVisibleProperty); }
            set { SetValue(IsMainVisibleProperty, value); }
        }

        public ThumbnailView galrilorDataGridView;
        public ExtendedBackgroundWorker bwLoad;
        private string filename;
        private LoadDBWindow loadDBWindow;
        public DataView mainDataView;
        public Book3D wpf3Dbook;
        public WPFListView wpfListView;
        public WPFTreeView wpfTreeView;
        private WPFFavorits wpfFavorits;
        public WPF3DWall wall;
        private TableView wpfTableView;
        /// <summary>
        /// Running total of Size_Nature over the marked books, kept by
        /// MarkedBooks_CollectionChanged.
        /// </summary>
        private long sum = 0;

        #endregion

        #endregion

        #region Constructors

        public MainWindow()
        {
            InitializeComponent();
            //add skins
            ListSkins.Add(new ReferencedAssemblySkin("Default", new Uri("MainTheme.xaml", UriKind.Relative)));
            ListSkins.Add(new ReferencedAssemblySkin("Dark", new Uri("Themes/ExpressionDark.xaml", UriKind.Relative)));

            // Any saved skin name other than "Dark" selects the default skin.
            switch (Settings.Default.Main_Skin)
            {
                case "Dark": CurrentSkin = ListSkins.Where(s => s.Name == "Dark").FirstOrDefault(); break;
                default: CurrentSkin = ListSkins.Where(s => s.Name == "Default").FirstOrDefault(); break;
            }

            cmbSkins.ItemsSource = ListSkins;

            Thread.CurrentThread.CurrentUICulture = Settings.Default.language;
            bwLoad = new ExtendedBackgroundWorker();
            bwLoad.WorkerReportsProgress = true;
            bwLoad.WorkerSupportsCancellation = true;
            bwLoad.RunWorkerCompleted += bwLoad_RunWorkerCompleted;
            bwLoad.ProgressChanged += bwLoad_ProgressChanged;
            bwLoad.DoWork += bwLoad_DoWork;

            // tbNumberColumns is used as the modulo divisor in the thumbnail navigation checks, so
            // it is forced to at least 1 to avoid a division by zero.
            if (Settings.Default.tbNumberColumns < 1)
            {
                Settings.Default.tbNumberColumns = 1;
            }

            Settings.Default.b_IsMenuEnabled = false;
            // An unrecognised saved view name leaves App.mainView unchanged.
            switch (Settings.Default.prop_mainview)
            {
                case "Thumbnail":
                    App.mainView = GALRILORView.Thumbnail;
                    break;
                case "ListView":
                    App.mainView = GALRILORView.ListView;
                    break;
                case "Wall":
                    App.mainView = GALRILORView.Wall;
                    break;
                case "TableView":
                    App.mainView = GALRILORView.TableView;
                    break;
            }

            this.Title = this.Version;

            #region commands
            CreateCommandBinding();
            #endregion

            this.KeyDown += _KeyDown;

            cmbCriteria.KeyUp += cmbCriteria_KeyUp;
            cmbCriteria.SelectionChanged += cmbCriteria_SelectionChanged;
            cmbCriteria.DropDownClosed += cmbCriteria_SelectedIndexChanged;
            cmbSelectSearch.SelectionChanged += cmbSelectSearch_SelectionChanged;

            menuMain.tsmi3dbookVisible.Click += MenuItem_Checked;
            menuMain.miFavorits.Click += miFavorits_Click;

            //sorting
            mainToolBar.cmbSelectSort.SelectionChanged += cmbSelectSort_SelectionChanged;
            mainToolBar.cmbSelectDirection.SelectionChanged += cmbSelectSort_SelectionChanged;

            /** Subscribe to the Collection Changed events. **/
            App.MarkedBooks.CollectionChanged += MarkedBooks_CollectionChanged;

            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }

        /// <summary>
        /// The old skin is unloaded before the new one is loaded. Exceptions are swallowed so a
        /// skin that fails to load leaves the window running.
        /// </summary>
        private static void OnCurrentSkinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                Skin _oldSkin = e.OldValue as Skin;
                _oldSkin.Unload();

                Skin _newSkin = e.NewValue as Skin;
                _newSkin.Load();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A null skin is coerced to Skin.Null so the change callback always receives a Skin
        /// object.
        /// </summary>
        private static object OnCoerceSkinValue(DependencyObject d, object baseValue)
        {
            try
            {
                if (baseValue == null)
                {
                    return Skin.Null;
                }
                return baseValue;
            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion


        #region Events

        /// <summary>
        /// The view is saved by enum name, which matches the strings read in the constructor.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Settings.Default.prop_mainview = App.mainView.ToString();

            if (App.adapterBooks != null && App.adapterBooks.Connection != null)
            {
                App.adapterBooks.Connection.Close();
            }

            if (wpfTableView != null)
            {
                wpfTableView.SaveColumnsProperties();
            }
            else
            {
                Settings.Default.Save();
            }
        }

        #region WPF Events

        /// <summary>
        /// InitSortingType fills the sort combos first, so the sort restored below can be selected
        /// there.
        /// </summary>
        public void InitWPFMainWindow()
        {
            InitSortingType();

           
            #region list data view
            
            var books = App.ds.Books.Select(b => b);
            DataView dv = books.AsDataView();
            dv.Sort = Settings.Default.txtSort;

            SetDataView(dv, true);


            // A second DataView over the same rows feeds the letter list. Filtering mainDataView
            // does not shrink the letters.
            System.Windows.Data.CollectionViewSource djsCVS = this.Resources["cvs"] as System.Windows.Data.CollectionViewSource;
            if (djsCVS != null)
            {
                djsCVS.Source = books.AsDataView();
            }

            #endregion

            // The tree view is created once per loaded database, because LoadDataBase sets it to
            // null.
            if (wpfTreeView == null)
            {
                wpfTreeView = new WPFTreeView();
                TreeViewContainer.Child = wpfTreeView;
                wpfTreeView.InitTreeView();
                wpfTreeView.OnTreeViewSelect += DoTreeViewSelect;
                wpfTreeView.DataBaseNameToolTip = App.DATABASE_PATH;
                wpfTreeView.DataBaseName = StringResources.WPF_TreeView_Root;
            }


            InitTDBook();

            InitFavoritsList();

            UpdateStatistic();

            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    this.txtView.Text = GALRILORCommands.ThumbsView.Text;
                    this.InitThumbnailView();
                    break;
                case GALRILORView.ListView:
                    this.txtView.Text = GALRILORCommands.ListView.Text;
                    this.InitListView();
                    break;
                case GALRILORView.Wall:
                    this.txtView.Text = GALRILORCommands.WallView.Text;
                    this.InitGALRILOR3DWall();
                    break;
                case GALRILORView.TableView:
                    this.txtView.Text = GALRILORCommands.TableView.Text;
                    this.InitTableView();
                    break;
            }

            // Set false in the constructor and true only here, after a database has loaded.
            Settings.Default.b_IsMenuEnabled = true;
            Settings.Default.Save();
        }
        #endregion

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {

            // This dialog is shown modally before any database loads.
            new WPFD() { Owner = this }.ShowDialog();


            // A database is loaded automatically only when auto-load is on and the saved file
            // still exists. Otherwise the start-up window is shown if enabled.
            if (Settings.Default.bAutoload && !string.IsNullOrEmpty(Settings.Default.sDatabasepath) && File.Exists(Settings.Default.sDatabasepath))
            {
                this.LoadDataBase(Settings.Default.sDatabasepath);
            }
            else
            {
                if (Settings.Default.StartUp_run)
                {
                    ShowStartUp();
                }
            }
        }
        /// <summary>
        /// Linear search for the row with this Book_Id; the first match becomes current. If the
        /// book is not in the view, for example because it is filtered out, the current item is
        /// left unchanged.
        /// </summary>
        private void SetCurrentItemDataView(int book_id, DataView dataview)
        {
            foreach (DataRowView drv in dataview)
            {
                if ((int)drv.Row["Book_Id"] == book_id)
                {
                    ICollectionView v = CollectionViewSource.GetDefaultView(dataview);
                    v.MoveCurrentTo(drv);
                    break;
                }
            }
        }
        
        private void SetDataView(DataView dataview, Boolean IsSort)
        {
            if (this.mainDataView != null)
            {
                // With IsSort, the new view takes the old view's Sort string and current Book_Id.
                // Filtering or swapping the view then keeps the user's order and selected book.
                // Rows are matched by Book_Id because each DataView has its own DataRowView
                // objects.
                if (IsSort)
                {
                    dataview.Sort = this.mainDataView.Sort;
                    // The current book is read before mainDataView is replaced below. Once the
                    // field is reassigned, CurrentItem would read from the new view.
                    if (this.CurrentItem != null)
                    {
                        int book_id = -1;
                        if (int.TryParse(this.CurrentItem.Row["Book_Id"].ToString(), out book_id))
                        {
                            SetCurrentItemDataView(book_id, dataview);
                        }
                    }
                }
                
            }

            this.mainDataView = dataview;

            ICollectionView view = CollectionViewSource.GetDefaultView(this.mainDataView);
            // Each handler is detached before it is attached. Passing the same DataView again
            // therefore never subscribes it twice.
            view.CurrentChanged -= dataView_CurrentChanged;
            this.mainDataView.ListChanged -= mainDataView_ListChanged;

            view.CurrentChanged += new EventHandler(dataView_CurrentChanged);
            this.mainDataView.ListChanged += new ListChangedEventHandler(mainDataView_ListChanged);
            
            switch (App.mainView)
            {
                case GALRILORView.TableView:
                    if (wpfTableView != null)
                    {
                        wpfTableView.lvTableView.ItemsSource = this.mainDataView; 
                        SelectTableView();
                    }
                    break;
                case GALRILORView.ListView:
                    if (wpfListView != null)
                    {
                        wpfListView.listview.ItemsSource = this.mainDataView; 
                        SelectListView();
                    }
                    break;
                case GALRILORView.Thumbnail:
                    if (galrilorDataGridView != null)
                    {
                        galrilorDataGridView.dataview = this.mainDataView;
                        Refresh();
                    }
                    break;
                case GALRILORView.Wall:
                    if (wall != null)
                    {
                        wall.CreateView(this.mainDataView);
                    }
                    break;
            }
        }

        /// <summary>
        /// Rows that are Detached, such as a new row not yet added, are not passed to the 3D book.
        /// </summary>
        private void dataView_CurrentChanged(object sender, EventArgs e)
        {
            ICollectionView v = CollectionViewSource.GetDefaultView(this.mainDataView);

            DataRowView drv = v.CurrentItem as DataRowView;
            if (drv != null && drv.Row != null && drv.Row.RowState != DataRowState.Detached)
            {
                this.Set3DBook(drv.Row);
            }
            this.UpdateStatistic();
        }

        private void mainDataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateStatistic();

            // SetSortingType is queued on the dispatcher rather than called inline, so it runs
            // after this ListChanged notification has finished and reads the view's
            // SortDescriptions in their final state.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(
                () => {
                    this.SetSortingType(e);
                }
            ));

            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    // An added row gets its index recorded. The next ItemChanged or ItemMoved
                    // whose OldIndex equals that index, on a Modified row, is treated as that new
                    // row being committed. That case does a full Refresh instead of rebuilding the
                    // thumbnails. -1 means no add is pending.
                    if (e.ListChangedType == ListChangedType.ItemAdded)
                    {
                        AddedIndex = e.NewIndex;
                    }
                    if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemMoved)
                    {
                        if (AddedIndex != -1 && AddedIndex == e.OldIndex && e.NewIndex >= 0 && this.mainDataView[e.NewIndex].Row.RowState == DataRowState.Modified)
                        {

                            Refresh();

                            AddedIndex = -1;
                            return;
                        }
                        else
                            if (e.OldIndex == -1 && AddedIndex != e.NewIndex)
                            {
                                galrilorDataGridView.CreateThumbnailView();
                            }
                    }
                    else if (e.ListChangedType == ListChangedType.ItemDeleted)
                    {

                        // Deleting a row rebuilds the grid and drops any pending add, because the
                        // recorded index may no longer point at the same row.
                        galrilorDataGridView.CreateThumbnailView();

                        AddedIndex = -1;
                    }
                    break;
                // The wall follows the same pending-add rule as the thumbnails, but it redraws the
                // whole wall from mainDataView in both branches.
                case GALRILORView.Wall:
                    if (e.ListChangedType == ListChangedType.ItemAdded)
                    {
                        AddedIndex = e.NewIndex;
                    }
                    if (e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemMoved)
                    {
                        if (AddedIndex != -1 && AddedIndex == e.OldIndex && e.NewIndex >= 0 && this.mainDataView[e.NewIndex].Row.RowState == DataRowState.Modified)
                        {

                            wall.CreateView(this.mainDataView);


                            AddedIndex = -1;


                        }
                        else
                            if (e.OldIndex == -1 && AddedIndex != e.NewIndex)
                            {

                                wall.CreateView(this.mainDataView);
                            }
                    }
                    break;
            }
        }

        #endregion

        #region DataView

        /// <summary>
        /// filter is either a DataView RowFilter expression string or a ready DataView. A string is
        /// combined with the existing filter: AND when Left Shift is held, OR when Left Ctrl is
        /// held, and it replaces the filter otherwise.
        /// </summary>
        public void DoTreeViewSelect(object filter, bool IsSort)
        {

            if (filter is String)
            {

                if (Keyboard.IsKeyDown(Key.LeftShift))
                {
                    var currentFilter = mainDataView.RowFilter;
                    if (string.IsNullOrEmpty(currentFilter))
                    {
                        mainDataView.RowFilter = string.Format("{0}", filter);
                    }
                    else
                    {
                        // A condition whose text already appears in the filter is not appended
                        // again. For example, "Gen_Id = 3" plus Shift-selecting "Pub_Id = 5" gives
                        // "Gen_Id = 3 AND Pub_Id = 5". An empty filter is never appended, because
                        // every string contains the empty string.
                        if (!currentFilter.Contains(filter.ToString()))
                        {
                            mainDataView.RowFilter = string.Format("{0} AND {1}", currentFilter, filter);
                        }
                    }
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    var currentFilter = mainDataView.RowFilter;
                    if (string.IsNullOrEmpty(currentFilter))
                    {
                        mainDataView.RowFilter = string.Format("{0}", filter);
                    }
                    else
                    {
                        if (!currentFilter.Contains(filter.ToString()))
                        {
                            mainDataView.RowFilter = string.Format("{0} OR {1}", currentFilter, filter);
                        }
                    }

                }
                else
                {
                    // Without IsSort, a plain selection shows the most recently edited books
                    // first. With IsSort, the saved sort is restored if the view has drifted from
                    // it.
                    if (IsSort)
                    {
                        if (string.IsNullOrEmpty(mainDataView.Sort) || mainDataView.Sort != Settings.Default.txtSort)
                        {
                            mainDataView.Sort = Settings.Default.txtSort;
                        }
                    }
                    else
                    {
                        mainDataView.Sort = "Last_Access DESC";
                    }

                    // An empty string clears the filter. This is how ResetFilter shows all books.
                    mainDataView.RowFilter = filter.ToString();
                }


                switch (App.mainView)
                {
                    case GALRILORView.Thumbnail:
                        galrilorDataGridView.Refresh();
                        break;
                    case GALRILORView.ListView:
                        wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);
                        break;
                    case GALRILORView.Wall:
                        wall.CreateView(mainDataView);
                        break;
                    case GALRILORView.TableView:
                        wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
                        break;
                }

            }
            else
            {
                // A non-string filter must be a DataView; it replaces the main view. Any other
                // type is ignored.
                DataView dv = filter as DataView;
                if (dv != null)
                {
                    SetDataView(dv, IsSort);
                }
            }

        }

        private void DisplayFilter()
        {
        }


        #endregion

        #region Sorting

        private void cmbSelectSort_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsSortingNeed)
            {
                this.ApplySort();
            }
        }

        private void InitSortingType()
        {
        
            FillSortingItems(mainToolBar.cmbSelectSort, mainToolBar.cmbSelectDirection);

            var sort = Settings.Default.txtSort;
            if (!string.IsNullOrEmpty(sort))
            {
                // Reduces the saved Sort string to a bare column name to select it in the combo.
                // For example, "[Date_Add] DESC" becomes "Date_Add".
                var SelectedSort = sort.Replace("ASC", string.Empty).Replace("DESC", string.Empty).Replace("Asc", string.Empty).Replace("Desc", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty).Trim();
                mainToolBar.cmbSelectSort.SelectedValue = SelectedSort;

                // Only " DESC" in capitals selects descending; any other saved string counts as
                // ascending.
                if (Settings.Default.txtSort.Contains(" DESC"))
                    mainToolBar.cmbSelectDirection.SelectedItem = ListSortDirection.Descending;
                else
                    mainToolBar.cmbSelectDirection.SelectedItem = ListSortDirection.Ascending;
            }
            else
            {
                mainToolBar.cmbSelectSort.SelectedValue = "Date_Add";
                mainToolBar.cmbSelectDirection.SelectedItem = ListSortDirection.Descending;
            }

            // If the saved column matches no item in the combo, SelectedValue stays null, and
            // Date_Add is used instead.
            if (mainToolBar.cmbSelectSort.SelectedValue == null)
            {
                mainToolBar.cmbSelectSort.SelectedValue = "Date_Add";
            }

        }

        public static void FillSortingItems(ComboBox cmbSort, ComboBox cmbDirection)
        {
            // The combos are filled only while they are empty, so they are built once and kept on
            // later calls.
            if (cmbSort.Items.Count == 0)
            {
                foreach (DataColumn column in App.ds.Books.Columns)
                {
                    switch (column.ColumnName)
                    {
                        case "Date_Add":
                            column.Caption = "Add Date";
                            break;
                        case "Back":
                            column.Caption = "Back Cover";
                            break;
                        case "Front":
                            column.Caption = "Front Cover";
                            break;
                        case "Date":
                            column.Caption = "Publish Date";
                            break;
                        case "FileName":
                            column.Caption = "File Name";
                            break;
                        case "ISBN_10":
                            column.Caption = "ISBN-10";
                            break;
                        case "ISBN_13":
                            column.Caption = "ISBN-13";
                            break;
                        case "Lang":
                            column.Caption = "Language";
                            break;
                        case "Last_Access":
                            column.Caption = "Last Edit";
                            break;
                        case "Location":
                            column.Caption = "Full Path";
                            break;
                        case "Paperback":
                            column.Caption = "Binding";
                            break;
                        case "Size_Nature":
                            column.Caption = "File Size";
                            break;
                        case "View_Count":
                            column.Caption = "Version";
                            break;
                        case "Web_Links":
                            column.Caption = "Web Link";
                            break;
                        case "FileExtension":
                            column.Caption = "File Extension";
                            break;
                    }
                    // Columns that are ignored, binary, path-derived or author text are left out
                    // of the sort list. The captions above are still set on every column, so other
                    // views can display them.
                    if (!App.IGNORE_COLUMNS.Contains(column.ColumnName) && column.ColumnName != "Thumbs" && column.ColumnName != "FileExtension" && column.ColumnName != "FileName" && column.ColumnName != "Location" && column.ColumnName != "Authors" && column.ColumnName != "Front" && column.ColumnName != "Back")
                    {
                        cmbSort.Items.Add(column);
                    }
                }
                // Sorts the combo's view by the captions assigned above, so the list appears
                // alphabetical by display name rather than in table column order.
                ICollectionView viewSort = CollectionViewSource.GetDefaultView(cmbSort.Items);
                if (viewSort != null)
                {
                    viewSort.SortDescriptions.Clear();
                    viewSort.SortDescriptions.Add(new SortDescription("Caption", ListSortDirection.Ascending));
                }
            }
            if (cmbDirection.Items.Count == 0)
            {
                cmbDirection.Items.Add(ListSortDirection.Ascending);
                cmbDirection.Items.Add(ListSortDirection.Descending);
            }
        }

        private void SetSortingType(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                ICollectionView vd = CollectionViewSource.GetDefaultView(mainDataView);
                if (vd != null)
                {
                    if (vd.SortDescriptions != null && vd.SortDescriptions.Count > 0)
                    {
                        var sortdescription = vd.SortDescriptions[0];
                        var sortPropertyName = sortdescription.PropertyName;
                        // The toolbar combos are being changed to mirror a sort that has already
                        // been applied. Clearing the flag stops cmbSelectSort_SelectionChanged
                        // from calling ApplySort and sorting the view a second time.
                        IsSortingNeed = false;
                        if (mainToolBar.cmbSelectSort.SelectedValue.ToString() != sortPropertyName)
                        {
                            mainToolBar.cmbSelectSort.SelectedValue = sortPropertyName;
                        }
                        if (mainToolBar.cmbSelectDirection.SelectedItem.ToString() != sortdescription.Direction.ToString())
                        {
                            mainToolBar.cmbSelectDirection.SelectedItem = sortdescription.Direction;
                        }
                        // Re-enabled only after both combos are updated, so a later user selection
                        // sorts again.
                        IsSortingNeed = true;

                        string sort = mainDataView.Sort;
                        if (!string.IsNullOrEmpty(sort))
                        {
                            Settings.Default.txtSort = mainDataView.Sort;
                        }
                    }
                }
            }
        }

        private void ApplySort()
        {

            if (mainDataView != null)
            {
                if (mainToolBar.cmbSelectSort.SelectedItem != null)
                {
                    if (mainToolBar.cmbSelectDirection.SelectedItem != null)
                    {
                        ICollectionView vd = CollectionViewSource.GetDefaultView(mainDataView);
                        string selectedPropertyName = string.Empty;
                        if (mainToolBar.cmbSelectSort.SelectedValue != null)
                        {
                            selectedPropertyName = mainToolBar.cmbSelectSort.SelectedValue.ToString();
                        }
                        var newDirection = ListSortDirection.Ascending;
                        if (mainToolBar.cmbSelectDirection.SelectedItem != null)
                        {
                            // The direction combo holds the boxed ListSortDirection values added
                            // in FillSortingItems, so it is compared through its text.
                            newDirection = mainToolBar.cmbSelectDirection.SelectedItem.ToString() == ListSortDirection.Ascending.ToString() ? ListSortDirection.Ascending : ListSortDirection.Descending;
                        }
                        SortDescription sortdescription;

                        // When the view has no sort yet, the selected column and direction are
                        // added directly. The comparison below then finds nothing to change.
                        if (vd.SortDescriptions != null && vd.SortDescriptions.Count > 0)
                        {
                            sortdescription = vd.SortDescriptions[0];
                        }
                        else
                        {
                            sortdescription = new SortDescription(selectedPropertyName, newDirection);
                            vd.SortDescriptions.Add(sortdescription);
                        }

                        if (sortdescription.PropertyName != selectedPropertyName || sortdescription.Direction != newDirection)
                        {
                            if (vd.SortDescriptions != null && vd.SortDescriptions.Count > 0)
                            {
                                var s = new SortDescription(selectedPropertyName, newDirection);
                                vd.SortDescriptions[0] = s;

                                Refresh();

                                if (wpfTableView != null && App.mainView == GALRILORView.TableView)
                                {
                                    if (vd.SortDescriptions.Count > 0)
                                    {
                                        DataGridViewColumn gridColumn = wpfTableView.lstColumns.Where(s1 => s1.ColumnName == selectedPropertyName).FirstOrDefault();
                                        if (gridColumn != null)
                                        {
                                            wpfTableView.SetColumnArrow(gridColumn, s.Direction);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region File

        private void ShowStartUp()
        {
            StartUp st = new StartUp();
            st.Owner = this;
            st.ShowDialog();
        }
        /// <summary>
        /// Keeps five recent databases, newest first. An existing entry is moved to the front;
        /// otherwise the last one drops off. For example, [A,B,C,D,E] opening C gives [C,A,B,D,E],
        /// and opening F gives [F,A,B,C,D].
        /// </summary>
        private void SetLastOpenedDB(string databasePath)
        {
            //add to last opened
            List<string> lastdbs = new List<string>(4);
            lastdbs.Add(Settings.Default.strOpenedDB1);
            lastdbs.Add(Settings.Default.strOpenedDB2);
            lastdbs.Add(Settings.Default.strOpenedDB3);
            lastdbs.Add(Settings.Default.strOpenedDB4);
            lastdbs.Add(Settings.Default.strOpenedDB5);

            if (lastdbs.Contains(databasePath))
            {
                lastdbs.Remove(databasePath);
            }

            lastdbs.Insert(0, databasePath);

            Settings.Default.strOpenedDB5 = lastdbs[4];
            Settings.Default.strOpenedDB4 = lastdbs[3];
            Settings.Default.strOpenedDB3 = lastdbs[2];
            Settings.Default.strOpenedDB2 = lastdbs[1];
            Settings.Default.strOpenedDB1 = lastdbs[0];

            Settings.Default.Save();
        }
        #region Command Handlers

        /// <summary>
        /// Each command binding is added to the toolbar, the menu and the window, so the command
        /// resolves whichever of them it is routed through. A binding with an Executed handler but
        /// no CanExecute handler counts as always enabled.
        /// </summary>
        private void CreateCommandBinding()
        {
            #region Document
            //new
            CommandBinding d_cb_n = new CommandBinding(ApplicationCommands.New, new ExecutedRoutedEventHandler(tsbtnNew_Click), new CanExecuteRoutedEventHandler(menu_CanExecute));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_n);
            this.menuMain.CommandBindings.Add(d_cb_n);
            this.CommandBindings.Add(d_cb_n);

            //opened
            CommandBinding d_cb_o = new CommandBinding(ApplicationCommands.Open, new ExecutedRoutedEventHandler(tsbtnOpen_Click), new CanExecuteRoutedEventHandler(menu_CanExecute));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_o);
            this.menuMain.CommandBindings.Add(d_cb_o);
            this.CommandBindings.Add(d_cb_o);

            //exporttoxml
            CommandBinding d_cb_exporttoxml = new CommandBinding(GALRILORCommands.ExporttoXML, new ExecutedRoutedEventHandler(
                tsbtnXML_Click));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_exporttoxml);
            this.menuMain.CommandBindings.Add(d_cb_exporttoxml);
            this.CommandBindings.Add(d_cb_exporttoxml);

            //exporttocsv
            CommandBinding d_cb_exporttocsv = new CommandBinding(GALRILORCommands.ExporttoCSV);
            d_cb_exporttocsv.Executed += new ExecutedRoutedEventHandler(binding_cvs_Executed);
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_exporttocsv);
            this.menuMain.CommandBindings.Add(d_cb_exporttocsv);
            this.CommandBindings.Add(d_cb_exporttocsv);

            //exporttotext
            CommandBinding d_cb_exporttotxt = new CommandBinding(GALRILORCommands.ExporttoTextFile, new ExecutedRoutedEventHandler(
              textFileToolStripMenuItem_Click));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_exporttotxt);
            this.menuMain.CommandBindings.Add(d_cb_exporttotxt);
            this.CommandBindings.Add(d_cb_exporttotxt);

            //exporttohtml
            CommandBinding d_cb_exporttohtml = new CommandBinding(GALRILORCommands.ExporttoHTML, new ExecutedRoutedEventHandler(
              tsmiExportHTML_Click));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_exporttohtml);
            this.menuMain.CommandBindings.Add(d_cb_exporttohtml);
            this.CommandBindings.Add(d_cb_exporttohtml);

            //importfromGL
            CommandBinding d_cb_importfromGL = new CommandBinding(GALRILORCommands.ImportfromGoogleLibrary);
            d_cb_importfromGL.Executed += new ExecutedRoutedEventHandler(bindingimportfromGoogleL_Executed);
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_importfromGL);
            this.menuMain.CommandBindings.Add(d_cb_importfromGL);
            this.CommandBindings.Add(d_cb_importfromGL);

            //importformGALRILOR
            CommandBinding d_cb_importfromAEMDB = new CommandBinding(GALRILORCommands.ImportformGALRILOR, new ExecutedRoutedEventHandler(tsmiImportAEMDB_Click));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_importfromAEMDB);
            this.menuMain.CommandBindings.Add(d_cb_importfromAEMDB);
            this.CommandBindings.Add(d_cb_importfromAEMDB);

            #region BackgroundOperation
            //backup
            CommandBinding d_bo_cb_b = new CommandBinding(GALRILORCommands.BackUp, new ExecutedRoutedEventHandler(tsmiBackup_Click));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_bo_cb_b);
            this.menuMain.CommandBindings.Add(d_bo_cb_b);
            this.CommandBindings.Add(d_bo_cb_b);

            //compact and repair
            CommandBinding d_bo_cb_c = new CommandBinding(GALRILORCommands.CompactandRepair, new ExecutedRoutedEventHandler(tsmiCompactRepair_Click));
            this.menuMain.CommandBindings.Add(d_bo_cb_c);
            this.CommandBindings.Add(d_bo_cb_c);
            #endregion BackgroundOperation

            #region quit the aplication

            CommandBinding d_cb_e = new CommandBinding(GALRILORCommands.Exit, new ExecutedRoutedEventHandler(tmsiExit_Click), new CanExecuteRoutedEventHandler(menu_CanExecute));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_e);
            this.menuMain.CommandBindings.Add(d_cb_e);
            this.CommandBindings.Add(d_cb_e);
            #endregion quit the aplication

            #endregion Document

            #region Book

            //websearch
            CommandBinding d_cb_websearch = new CommandBinding(GALRILORCommands.WebSearch);
            d_cb_websearch.Executed += new ExecutedRoutedEventHandler(bindingwebsearch_Executed);
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_websearch);
            this.menuMain.CommandBindings.Add(d_cb_websearch);
            this.CommandBindings.Add(d_cb_websearch);

            //add/resacn
            CommandBinding d_cb_add = new CommandBinding(GALRILORCommands.AddFiles);
            d_cb_add.Executed += new ExecutedRoutedEventHandler(tsmiAddRescanBook_Click);
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_add);
            this.menuMain.CommandBindings.Add(d_cb_add);
            this.CommandBindings.Add(d_cb_add);

            //delete
            CommandBinding d_cb_del = new CommandBinding(GALRILORCommands.DeleteBook, new ExecutedRoutedEventHandler(tsbtnDeleteBook_Click));
            d_cb_del.CanExecute += bindingdeletebook_CanExecute;
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_del);
            this.menuMain.CommandBindings.Add(d_cb_del);
            this.CommandBindings.Add(d_cb_del);

            #region add new book

            CommandBinding d_cb_addnew = new CommandBinding(GALRILORCommands.AddNewBook);
            d_cb_addnew.Executed += new ExecutedRoutedEventHandler(tsbtnAddNewBook_Click);
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_addnew);
            this.menuMain.CommandBindings.Add(d_cb_addnew);
            this.CommandBindings.Add(d_cb_addnew);


            //edit properties
            CommandBinding d_cb_dclick = new CommandBinding(GALRILORCommands.DoubleClickBook);
            d_cb_dclick.Executed += binding_dcbook_Executed;
            this.CommandBindings.Add(d_cb_dclick);
            #endregion
            //properties
            CommandBinding d_cb_viewbookprop = new CommandBinding(GALRILORCommands.ViewBookProperties);
            d_cb_viewbookprop.Executed += bindingviewbookprop_Executed;
            this.CommandBindings.Add(d_cb_viewbookprop);

            //open
            CommandBinding d_cb_openbookfile = new CommandBinding(GALRILORCommands.OpenBookFile);
            d_cb_openbookfile.CanExecute += bindingopenbookfile_CanExecute;
            d_cb_openbookfile.Executed += bindingopenbookfile_Executed;
            this.CommandBindings.Add(d_cb_openbookfile);

            //copy bookfile
            CommandBinding d_cb_copybookfile = new CommandBinding(GALRILORCommands.CopyBookFile);
            d_cb_copybookfile.Executed += bindingcopybookfile_Executed;
            d_cb_copybookfile.CanExecute += bindingopenbookfile_CanExecute;
            this.CommandBindings.Add(d_cb_copybookfile);

            //open in 3ddook
            CommandBinding d_cb_openbookin3d = new CommandBinding(GALRILORCommands.OpenBookin3D);
            d_cb_openbookin3d.Executed += binding_openbookin3d_Executed;
            this.CommandBindings.Add(d_cb_openbookin3d);

            //copy cover
            CommandBinding d_cb_copybookcover = new CommandBinding(GALRILORCommands.CopyBookCover);
            d_cb_copybookcover.Executed += bindingcopybookcover_Executed;
            d_cb_copybookcover.CanExecute += bindingcopybookcover_CanExecute;
            this.CommandBindings.Add(d_cb_copybookcover);

            //open web link
            CommandBinding d_cb_gotwebllink = new CommandBinding(GALRILORCommands.GoToWebLink);
            d_cb_gotwebllink.CanExecute += binding_gotoweblinks_CanExecute;
            d_cb_gotwebllink.Executed += binding_gotoweblinks_Executed;
            this.CommandBindings.Add(d_cb_gotwebllink);
            //copy title
            CommandBinding d_cb_copyclipboardtitle = new CommandBinding(GALRILORCommands.CopyClipboardTitle);
            d_cb_copyclipboardtitle.Executed += bindingcopyclipboardtitle_Executed;
            this.CommandBindings.Add(d_cb_copyclipboardtitle);

            //copy isbn10
            CommandBinding d_cb_copyclipboardisbn10 = new CommandBinding(GALRILORCommands.CopyClipboardISBN10);
            d_cb_copyclipboardisbn10.Executed += bindingcopyclipboardisbn10_Executed;
            this.CommandBindings.Add(d_cb_copyclipboardisbn10);

            //copy isbn13
            CommandBinding d_cb_copyclipboardisbn13 = new CommandBinding(GALRILORCommands.CopyClipboardISBN13);
            d_cb_copyclipboardisbn13.Executed += bindingcopyclipboardisbn13_Executed;
            this.CommandBindings.Add(d_cb_copyclipboardisbn13);

            //copy bookfile path
            CommandBinding d_cb_copyclipboardfilepath = new CommandBinding(GALRILORCommands.CopyClipboardFilePath);
            d_cb_copyclipboardfilepath.Executed += bindingcopyclipboardfilepath_Executed;
            this.CommandBindings.Add(d_cb_copyclipboardfilepath);
            
            //add to favorites
            
            CommandBinding d_cb_addtofavorites = new CommandBinding(GALRILORCommands.AddtoFavorites);
            d_cb_addtofavorites.CanExecute += binding_addtofavorites_CanExecute;
            d_cb_addtofavorites.Executed += new ExecutedRoutedEventHandler(binding_addtofavorites_Executed);
            this.CommandBindings.Add(d_cb_addtofavorites);

            //remove from favorites

            CommandBinding d_cb_removefromfavorites = new CommandBinding(GALRILORCommands.RemovefromFavorites);
            d_cb_removefromfavorites.Executed += new ExecutedRoutedEventHandler(binding_removefromfavorites_Executed);
            d_cb_removefromfavorites.CanExecute += binding_removefromfavorites_CanExecute;
            this.CommandBindings.Add(d_cb_removefromfavorites);

            //set 3dbook
            CommandBinding d_cb_set3dbook = new CommandBinding(GALRILORCommands.Set3DBook);
            d_cb_set3dbook.Executed += new ExecutedRoutedEventHandler(binding_set3dbook_Executed);
            this.CommandBindings.Add(d_cb_set3dbook);

            //wallposition
            CommandBinding d_cb_getwallposition = new CommandBinding(GALRILORCommands.GetWallPosition);
            d_cb_getwallposition.Executed += binding_getwallposition_Executed;
            this.CommandBindings.Add(d_cb_getwallposition);
            //viedesc
            CommandBinding d_cb_viewdesc = new CommandBinding(GALRILORCommands.ViewDesc);
            d_cb_viewdesc.Executed += new ExecutedRoutedEventHandler(binding_viewdesc_Executed);
            this.CommandBindings.Add(d_cb_viewdesc);
            //viewdtoc
            CommandBinding d_cb_viewtoc = new CommandBinding(GALRILORCommands.ViewTOC);
            d_cb_viewtoc.Executed += new ExecutedRoutedEventHandler(binding_viewdtoc_Executed);
            this.CommandBindings.Add(d_cb_viewtoc);

            //author
            CommandBinding d_cb_editauthor = new CommandBinding(GALRILORCommands.AuthorEdit);
            d_cb_editauthor.Executed += new ExecutedRoutedEventHandler(binding_auth_Executed);
            this.CommandBindings.Add(d_cb_editauthor);
            #endregion Book

            #region List Navigation

            //Goto first book
            this.CommandBindings.Add(new CommandBinding(ComponentCommands.MoveToHome, new ExecutedRoutedEventHandler(tsbtnFirst_Click), new CanExecuteRoutedEventHandler(tsbtnFirst_CanExecute)));

            //Goto previous book
            this.CommandBindings.Add(new CommandBinding(ComponentCommands.MoveLeft,
                new ExecutedRoutedEventHandler(tsbtnLeft_Click),
                new CanExecuteRoutedEventHandler(tsbtnLeft_CanExecute)));

            //Goto next book

            this.CommandBindings.Add(new CommandBinding(ComponentCommands.MoveRight,
                new ExecutedRoutedEventHandler(tsbtnRight_Click),
                new CanExecuteRoutedEventHandler(tsbtnRight_CanExecute)));

            //Goto last book
            this.CommandBindings.Add(new CommandBinding(ComponentCommands.MoveToEnd,
                new ExecutedRoutedEventHandler(tsbtnEnd_Click),
                new CanExecuteRoutedEventHandler(tsbtnEnd_CanExecute)));

            #endregion List Navigation

            #region Lists
            //ManagedGenres
            CommandBinding d_c_b_p = new CommandBinding(GALRILORCommands.ManagedGenresList);
            d_c_b_p.Executed += new ExecutedRoutedEventHandler(tsbtnManagedGenre_Click);
            this.mainToolBar.tbLists.CommandBindings.Add(d_c_b_p);
            this.menuMain.CommandBindings.Add(d_c_b_p);
            this.CommandBindings.Add(d_c_b_p);

            //ManagedPubslishers

            CommandBinding d_c_b_me = new CommandBinding(GALRILORCommands.ManagedPublishersList);
            d_c_b_me.Executed += new ExecutedRoutedEventHandler(tcbtnManagedPubList_Click);
            this.mainToolBar.tbLists.CommandBindings.Add(d_c_b_me);
            this.menuMain.CommandBindings.Add(d_c_b_me);
            this.CommandBindings.Add(d_c_b_me);

            //ManagedSereis
            CommandBinding d_c_b_mcers = new CommandBinding(GALRILORCommands.ManagedSeriesList);
            d_c_b_mcers.Executed += new ExecutedRoutedEventHandler(tsbtnSeriesList_Click);
            this.mainToolBar.tbLists.CommandBindings.Add(d_c_b_mcers);
            this.menuMain.CommandBindings.Add(d_c_b_mcers);
            this.CommandBindings.Add(d_c_b_mcers);

            //ManagedAuthors
            CommandBinding d_c_b_mcea = new CommandBinding(GALRILORCommands.ManagedAuthorsList);
            d_c_b_mcea.Executed += new ExecutedRoutedEventHandler(tsbtnAuthors_Click);
            this.mainToolBar.tbLists.CommandBindings.Add(d_c_b_mcea);
            this.menuMain.CommandBindings.Add(d_c_b_mcea);
            this.CommandBindings.Add(d_c_b_mcea);

            //Set genre to mainDaataview
            CommandBinding d_cb_sgenf = new CommandBinding(GALRILORCommands.SetGenreFilter);
            d_cb_sgenf.Executed += new ExecutedRoutedEventHandler(bindingsetgenrefilter_Executed);
            this.CommandBindings.Add(d_cb_sgenf);
            //Set publisher to mainDaataview
            CommandBinding d_cb_spubf = new CommandBinding(GALRILORCommands.SetPubFilter);
            d_cb_spubf.Executed += new ExecutedRoutedEventHandler(bindingsetpubfilter_Executed);
            this.CommandBindings.Add(d_cb_spubf);

            //Set series to mainDaataview
            CommandBinding d_cb_sserf = new CommandBinding(GALRILORCommands.SetSeriesFilter);
            d_cb_sserf.Executed += new ExecutedRoutedEventHandler(bindingsetseriesfilter_Executed);
            this.CommandBindings.Add(d_cb_sserf);
            #endregion

            #region View
            //tableview		
            CommandBinding d_cb_table = new
                CommandBinding(GALRILORCommands.TableView);
            d_cb_table.Executed += new ExecutedRoutedEventHandler(
                bindingtableview_Executed);
            d_cb_table.CanExecute += bindingtableview_CanExecute;
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_table);
            this.menuMain.CommandBindings.Add(d_cb_table);
            this.CommandBindings.Add(d_cb_table);
            //listview		
            CommandBinding d_cb_listview = new
                CommandBinding(GALRILORCommands.ListView);
            d_cb_listview.Executed += new ExecutedRoutedEventHandler(
                tsbtnListView_Click);
            d_cb_listview.CanExecute += bindinglistview_CanExecute;
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_listview);
            this.menuMain.CommandBindings.Add(d_cb_listview);
            this.CommandBindings.Add(d_cb_listview);

            //thumbsview
            CommandBinding d_cb_thumbsview = new
                CommandBinding(GALRILORCommands.ThumbsView);
            d_cb_thumbsview.Executed += new ExecutedRoutedEventHandler(
                tsbThumbView_Click);
            d_cb_thumbsview.CanExecute += bindingthumbsview_CanExecute;
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_thumbsview);
            this.menuMain.CommandBindings.Add(d_cb_thumbsview);
            this.CommandBindings.Add(d_cb_thumbsview);

            //wallview
            CommandBinding d_cb_wallview = new CommandBinding(GALRILORCommands.WallView);
            d_cb_wallview.Executed += new ExecutedRoutedEventHandler(
                bindingwallview_Executed);
            d_cb_wallview.CanExecute += bindingwallview_CanExecute;
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_wallview);
            this.menuMain.CommandBindings.Add(d_cb_wallview);
            this.CommandBindings.Add(d_cb_wallview);

            //refresh
            CommandBinding d_cb_refresh = new
                CommandBinding(GALRILORCommands.RefreshView);
            d_cb_refresh.Executed += new ExecutedRoutedEventHandler(
                 tsbtnRefresh_Click);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_refresh);
            this.menuMain.CommandBindings.Add(d_cb_refresh);
            this.CommandBindings.Add(d_cb_refresh);

            //reset filter
            CommandBinding d_cb_resetfilter = new
                CommandBinding(GALRILORCommands.ResetFilter);
            d_cb_resetfilter.Executed += new ExecutedRoutedEventHandler(
                bindingresetfilter_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_resetfilter);
            this.menuMain.CommandBindings.Add(d_cb_resetfilter);
            this.CommandBindings.Add(d_cb_resetfilter);

            //web update
            CommandBinding d_cb_webupdate = new CommandBinding(GALRILORCommands.WebUpdateBooks);
            d_cb_webupdate.Executed += new ExecutedRoutedEventHandler(
                 binding_webupdatebooks_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_webupdate);
            this.menuMain.CommandBindings.Add(d_cb_webupdate);
            this.CommandBindings.Add(d_cb_webupdate);

            //rename files
            CommandBinding d_cb_renamefiles = new CommandBinding(GALRILORCommands.RenameFiles);
            d_cb_renamefiles.Executed += new ExecutedRoutedEventHandler(
          bindingrenamefiles_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_renamefiles);
            this.menuMain.CommandBindings.Add(d_cb_renamefiles);
            this.CommandBindings.Add(d_cb_renamefiles);

            //retrieve isbn
            CommandBinding d_cb_retrieveisbn = new CommandBinding(GALRILORCommands.RetrieveISBN);
            d_cb_retrieveisbn.Executed += new ExecutedRoutedEventHandler(this.bindingretrieveisbn_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_retrieveisbn);
            this.menuMain.CommandBindings.Add(d_cb_retrieveisbn);
            this.CommandBindings.Add(d_cb_retrieveisbn);

            //edit books
            CommandBinding d_cb_editbooks = new CommandBinding(GALRILORCommands.EditBooks);
            d_cb_editbooks.Executed += new ExecutedRoutedEventHandler(bindingeditbooks_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_editbooks);
            this.menuMain.CommandBindings.Add(d_cb_editbooks);
            this.CommandBindings.Add(d_cb_editbooks);

            //select all
            CommandBinding d_cb_selectall = new CommandBinding(GALRILORCommands.SelectAll);
            d_cb_selectall.Executed += new ExecutedRoutedEventHandler(
                bindingselectAll_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_selectall);
            this.menuMain.CommandBindings.Add(d_cb_selectall);
            this.CommandBindings.Add(d_cb_selectall);
            //select selected books
            CommandBinding d_cb_slctslctdbooks = new
                CommandBinding(GALRILORCommands.SelectSelectedBooks);
            d_cb_slctslctdbooks.Executed += new ExecutedRoutedEventHandler(
                tsmiunselectSelectedBooks_Click);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_slctslctdbooks);
            this.menuMain.CommandBindings.Add(d_cb_slctslctdbooks);
            this.CommandBindings.Add(d_cb_slctslctdbooks);

            //view selected books
            CommandBinding d_cb_vslctdbooks = new
                CommandBinding(GALRILORCommands.DisplaySelectedBooks);
            d_cb_vslctdbooks.Executed += new ExecutedRoutedEventHandler(
                tsmidisplaySelectedBooks_Click);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_vslctdbooks);
            this.menuMain.CommandBindings.Add(d_cb_vslctdbooks);
            this.CommandBindings.Add(d_cb_vslctdbooks);

            //replace with
            CommandBinding d_cb_rplcwth = new
                CommandBinding(GALRILORCommands.SetMarkedBookParameters);
            d_cb_rplcwth.Executed += new ExecutedRoutedEventHandler(
                 tsmiSetMarkedBookParameters_Click);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_rplcwth);
            this.menuMain.CommandBindings.Add(d_cb_rplcwth);
            this.CommandBindings.Add(d_cb_rplcwth);

            //delete selected books
            CommandBinding d_cb_delslctdbooks = new
                CommandBinding(GALRILORCommands.DeleteSelectedBooks);
            d_cb_delslctdbooks.Executed += new ExecutedRoutedEventHandler(
                bindingdeleteSelectedBooks_Executed);
            this.mainToolBar.tbView.CommandBindings.Add(d_cb_delslctdbooks);
            this.menuMain.CommandBindings.Add(d_cb_delslctdbooks);
            this.CommandBindings.Add(d_cb_delslctdbooks);

            //report
            //full

            CommandBinding d_cb_fullreport = new CommandBinding(GALRILORCommands.FullReports);
            d_cb_fullreport.Executed += tsbtnfullRepor_Click;
            this.mainToolBar.tbReports.CommandBindings.Add(d_cb_fullreport);
            this.menuMain.CommandBindings.Add(d_cb_fullreport);
            this.CommandBindings.Add(d_cb_fullreport);

            //statistic

            CommandBinding d_cb_statistic = new CommandBinding(GALRILORCommands.Statistic);
            d_cb_statistic.Executed += ShowStatistic;
            this.mainToolBar.tbReports.CommandBindings.Add(d_cb_statistic);
            this.menuMain.CommandBindings.Add(d_cb_statistic);
            this.CommandBindings.Add(d_cb_statistic);

            //options
            CommandBinding d_cb_options = new CommandBinding(GALRILORCommands.Option);
            d_cb_options.Executed += optionsToolStripMenuItem_Click;
            this.mainToolBar.tbTools.CommandBindings.Add(d_cb_options);
            this.menuMain.CommandBindings.Add(d_cb_options);
            this.CommandBindings.Add(d_cb_options);
            #endregion

            #region Help

            //welcome screen
            CommandBinding d_cb_showwsc = new CommandBinding(GALRILORCommands.WelcomeScreen, new ExecutedRoutedEventHandler(ShowWelcomeScreen), new CanExecuteRoutedEventHandler(menu_CanExecute));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_showwsc);
            this.menuMain.CommandBindings.Add(d_cb_showwsc);
            this.CommandBindings.Add(d_cb_showwsc);

            //updateinfo
            CommandBinding d_cb_ui = new CommandBinding(GALRILORCommands.Update);
            d_cb_ui.Executed += binding_update_Executed;
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_ui);
            this.menuMain.CommandBindings.Add(d_cb_ui);
            this.CommandBindings.Add(d_cb_ui);

            //faq
            CommandBinding d_cb_faq = new CommandBinding(GALRILORCommands.FAQ);
            d_cb_faq.Executed += binding_faq_Executed;
            this.CommandBindings.Add(d_cb_faq);

            //help topics
            CommandBinding d_cb_helptopic = new CommandBinding(GALRILORCommands.Help);
            d_cb_helptopic.Executed += binding_help_Executed;
            this.CommandBindings.Add(d_cb_helptopic);

            //about
            CommandBinding d_cb_about = new CommandBinding(GALRILORCommands.About, new ExecutedRoutedEventHandler(tsmiabout_Click), new CanExecuteRoutedEventHandler(menu_CanExecute));
            this.mainToolBar.tbBookOperation.CommandBindings.Add(d_cb_about);
            this.menuMain.CommandBindings.Add(d_cb_about);
            this.CommandBindings.Add(d_cb_about);
            #endregion

        }

        private void binding_update_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var ui = new UpdateWindow();
            // The create option of the update window is shown only to administrators.
            if (App.IsAdmin)
            {
                ui.IsCreateVisibility = Visibility.Visible;
            }
            ui.Owner = this;
            ui.ShowDialog();
        }

        void binding_auth_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DataSet1.AuthorsRow author = e.Parameter as DataSet1.AuthorsRow;
            if (author != null)
            {
                EditAuthor auth;
                // Edits go straight to the author row. OK writes them to the database; Cancel
                // rejects them so the row goes back to its previous values.
                Boolean? result = (auth = new EditAuthor { Owner = this, DataContext = author }).ShowDialog();
                if (result.Value)
                {
                    BaseAccess.UpdateAuthor(author);

                    this.Refresh();
                }
                else
                {

                    author.RejectChanges();
                }
            }
        }

        void binding_viewdtoc_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ViewDescription(false, e);
        }

        void binding_viewdesc_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ViewDescription(true, e);
        }

        private void ViewDescription(bool IsDesc, ExecutedRoutedEventArgs e)
        {
            string doc = string.Empty;

            DataSet1.BooksRow bookrow = null;

            // Without a parameter, the book comes from the event source; otherwise the parameter
            // must be a DataRowView.
            if (e.Parameter == null)
            {
                bookrow = this.CurrentBookRow(e);
            }
            else
            {
                DataRowView drv = e.Parameter as DataRowView;
                if (drv != null)
                    bookrow = drv.Row as DataSet1.BooksRow;
            }

            if (bookrow != null)
            {
                GetParametersBookReport gbr = new GetParametersBookReport(bookrow);

                if (IsDesc)
                    doc = gbr.DescriptionRTF;
                else
                    doc = gbr.TOCRTF;

                if (!string.IsNullOrEmpty(doc))
                {
                    byte[] content = null;

                    try
                    {
                        // The RTF text is passed to the window as UTF-8 bytes; nothing is shown
                        // when it is empty.
                        content = Encoding.UTF8.GetBytes(doc);
                    }
                    catch (Exception)
                    {
                    }
                    if (content != null)
                    {
                        DescriptionWindow dw = new DescriptionWindow(content);
                        if (IsDesc)
                        {
                            dw.Title = string.Format("Description - {0}", gbr.Title);
                        }
                        else
                        {
                            dw.Title = string.Format("TOC - {0}", gbr.Title);
                        }
                        dw.Owner = this;
                        dw.ShowDialog();
                    }
                }
            }
        }

        void bindingwebsearch_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            new WebSearchForm { Owner = this }.ShowDialog();

            this.Refresh();
            this.wpfTreeView.Refresh();
        }

        /// <summary>
        /// CanExecute starts false and is set true only when the book has a front cover.
        /// </summary>
        private void bindingcopybookcover_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DataSet1.BooksRow currentRow = this.CurrentBookRow(e);

            if (currentRow != null && !currentRow.IsFrontNull())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Enabled only when the book has a web link.
        /// </summary>
        private void binding_gotoweblinks_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DataSet1.BooksRow currentRow = this.CurrentBookRow(e);

            if (currentRow != null && !currentRow.IsWeb_LinksNull())
            {
                e.CanExecute = true;
            }
        }
        /// <summary>
        /// Enabled only when the book has a file location. Copying the book file uses the same
        /// check.
        /// </summary>
        private void bindingopenbookfile_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DataSet1.BooksRow currentRow = this.CurrentBookRow(e);

            if (currentRow != null && !currentRow.IsLocationNull())
            {
                e.CanExecute = true;
            }
        }

        private void binding_removefromfavorites_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DataSet1.BooksRow currentRow = this.CurrentBookRow(e);

            if (currentRow != null && App.favoritsBooks != null && App.favoritsBooks.Contains(currentRow.Book_Id))
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Disabled only when the book is already a favourite. It stays enabled when no book is
        /// found.
        /// </summary>
        private void binding_addtofavorites_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            DataSet1.BooksRow currentRow = this.CurrentBookRow(e);

            if (currentRow != null && App.favoritsBooks != null && App.favoritsBooks.Contains(currentRow.Book_Id))
            {
                e.CanExecute = false;
            }
            else
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Deleting is disabled when the command comes from the favourites pane.
        /// </summary>
        private void bindingdeletebook_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Source is WPFFavorits)
            {
                e.CanExecute = false;
            }
            else
                e.CanExecute = true;
        }

        private void menu_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void bindingeditbooks_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (App.MarkedBooks.Count == 0)
            {
                MessageBox.Show(StringResources.MainWindow_markedempty, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            new EditBooks { Owner = this }.ShowDialog();

            this.Refresh();
            this.wpfTreeView.Refresh();
        }

        private void bindingrenamefiles_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (App.MarkedBooks.Count == 0)
            {
                MessageBox.Show(StringResources.MainWindow_markedempty, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            ObservableCollection<RenameBook> renames = this.CreateRenamingFiles();

            if (renames.Count == 0)
            {
                MessageBox.Show(StringResources.MainWindow_markednofiles, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            new RenameFiles(renames) { Owner = this }.ShowDialog();
        }

        private ObservableCollection<RenameBook> CreateRenamingFiles()
        {
            ObservableCollection<RenameBook> renameFiles = new ObservableCollection<RenameBook>();

            var books = App.ds.Books.Where(b => !b.IsLocationNull() && App.MarkedBooks.Contains(b.Book_Id));

            foreach (DataSet1.BooksRow bookrow in books)
            {
                string filepath = string.Empty;
                // The full path is the drive letter of the book's Drives row combined with
                // Location. Books without a drive, or whose file is missing on disk, are skipped.
                string letter = App.ds.Drives.Where(d => d.Drive_Id == bookrow.Drive_Id && !bookrow.IsDrive_IdNull()).Select(d => d.Letter).FirstOrDefault();
                if (letter != null && !string.IsNullOrEmpty(bookrow.Location))
                {
                    filepath = Path.Combine(letter, bookrow.Location);
                }

                if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
                {
                    RenameBook renameFile = new RenameBook();
                    renameFile.BooksRow = bookrow;

                    renameFiles.Add(renameFile);
                }
            }
            return renameFiles;
        }

        private void bindingretrieveisbn_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (App.MarkedBooks.Count == 0)
            {
                MessageBox.Show(StringResources.MainWindow_markedempty, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            ObservableCollection<RetrieveFile> lstFiles = this.CreateRetrievingFiles();

            if (lstFiles.Count == 0)
            {
                MessageBox.Show(StringResources.MainWindow_markednofiles, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            new RetrieveISBN(lstFiles) { Owner = this }.ShowDialog();
            this.Refresh();
        }

        private ObservableCollection<RetrieveFile> CreateRetrievingFiles()
        {
            ObservableCollection<RetrieveFile> lstFiles = new ObservableCollection<RetrieveFile>();

            var books = App.ds.Books.Where(b => !b.IsLocationNull() && App.MarkedBooks.Contains(b.Book_Id));

            foreach (var booksrow in books)
            {
                // Each book is handled in its own try block, so one unreadable file does not stop
                // the list from being built.
                try
                {
                    string filepath = string.Empty;
                    string letter = App.ds.Drives.Where(d => d.Drive_Id == booksrow.Drive_Id && !booksrow.IsDrive_IdNull()).Select(d => d.Letter).FirstOrDefault();
                    if (letter != null && !string.IsNullOrEmpty(booksrow.Location))
                    {
                        filepath = Path.Combine(letter, booksrow.Location);
                    }

                    if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
                    {
                        FileInfo fileinfo = new FileInfo(filepath);
                        RetrieveFile fs = new RetrieveFile(fileinfo.FullName, fileinfo.Length);
                        fs.BookRow = booksrow;

                        string isbn = string.Empty;

                        if (!booksrow.IsISBN_13Null())
                        {
                            isbn = booksrow.ISBN_13;
                        }
                        else
                            if (!booksrow.IsISBN_10Null())
                            {
                                isbn = booksrow.ISBN_10;
                            }
                        // ISBN-13 is preferred over ISBN-10. A valid 10-digit ISBN is converted to
                        // 13 digits, so lstISBNs13 always holds 13-digit values.
                        if (!string.IsNullOrEmpty(isbn) && ISBN.CheckISBN10(isbn) && isbn.Length == 10)
                        {
                            fs.lstISBNs13.Add(ISBN.ConvertISBN10toISBN13(isbn));
                        }
                        if (!string.IsNullOrEmpty(isbn) && ISBN.CheckISBN13(isbn) && isbn.Length == 13)
                        {
                            fs.lstISBNs13.Add(isbn);
                        }

                        fs.ScanFileState = Scan.FileState.Book;

                        fs.IsChecked = Settings.Default.TableView_RetrieveISBN_IsCheckedAll;

                        lstFiles.Add(fs);
                    }
                }
                catch (Exception)
                {
                }
            }

            return lstFiles;
        }

        private void binding_webupdatebooks_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (App.MarkedBooks.Count == 0)
            {
                MessageBox.Show(StringResources.MainWindow_markedempty, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Only marked books with at least one ISBN can be updated from the web.
            var booksused = App.ds.Books.Where(b => App.MarkedBooks.Contains(b.Book_Id) && (!b.IsISBN_10Null() || !b.IsISBN_13Null()));

            if (booksused.Count() == 0)
            {
                MessageBox.Show(StringResources.MainWindow_nobookswithisbn, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            new WebUpdateBooks(booksused) { Owner = this }.ShowDialog();

            this.Refresh();
            this.wpfTreeView.Refresh();
        }
        #region List Navigation

        #region Left

        private void tsbtnFirst_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    // First and previous are disabled on the first cell (row 0, column 0) of the
                    // thumbnail grid.
                    if ((galrilorDataGridView == null) || (galrilorDataGridView.CurrentColumn <= 0 && galrilorDataGridView.CurrentRow <= 0))
                    {
                        e.CanExecute = false;
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                    break;
                case GALRILORView.ListView:
                    try
                    {
                        if ((wpfListView == null) || (wpfListView.listview.Items.CurrentPosition <= 0))
                        {
                            e.CanExecute = false;
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case GALRILORView.Wall:
                    // The wall has no list navigation.
                    e.CanExecute = false;
                    break;
                case GALRILORView.TableView:
                    if ((wpfTableView == null) || (wpfTableView.lvTableView.Items.CurrentPosition <= 0))
                    {
                        e.CanExecute = false;
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                    break;
            }
        }

        private void tsbtnFirst_Click(object sender, EventArgs e)
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    galrilorDataGridView.MoveCurrentToFirst();
                    break;
                case GALRILORView.ListView:
                    wpfListView.listview.Items.MoveCurrentToFirst();
                    wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);
                    break;
                case GALRILORView.TableView:
                    wpfTableView.lvTableView.Items.MoveCurrentToFirst();
                    wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
                    break;
                case GALRILORView.Wall:
                    break;

            }
        }
        private void tsbtnLeft_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    if ((galrilorDataGridView == null) || (galrilorDataGridView.CurrentColumn <= 0 && galrilorDataGridView.CurrentRow <= 0))
                    {
                        e.CanExecute = false;
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                    break;
                case GALRILORView.ListView:
                    try
                    {
                        if ((wpfListView == null) || (wpfListView.listview.Items.CurrentPosition <= 0))
                        {
                            e.CanExecute = false;
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case GALRILORView.Wall:
                    e.CanExecute = false;
                    break;
                case GALRILORView.TableView:
                    if ((wpfTableView == null) || (wpfTableView.lvTableView.Items.CurrentPosition <= 0))
                    {
                        e.CanExecute = false;
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                    break;
            }

        }

        public void tsbtnLeft_Click(object sender, EventArgs e)
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    galrilorDataGridView.MoveCurrentToPrevious();
                    break;
                case GALRILORView.ListView:
                    wpfListView.listview.Items.MoveCurrentToPrevious();
                    wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);
                    break;
                case GALRILORView.TableView:
                    wpfTableView.lvTableView.Items.MoveCurrentToPrevious();
                    wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
                    break;
                case GALRILORView.Wall:
                    break;

            }
        }

        #endregion

        #region Right

        private void tsbtnRight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    if (mainDataView != null)
                    {
                        // Finds how many thumbnails sit in the last row of the grid. For example,
                        // 23 books in 5 columns gives 23 % 5 = 3. With 20 books the remainder is
                        // 0, which means the last row is full, so the count is 5. Moving right is
                        // disabled only when the current cell is in the last row and its column +
                        // 1 equals that count.
                        var count = (mainDataView.Count % Settings.Default.tbNumberColumns == 0 ? Settings.Default.tbNumberColumns : mainDataView.Count % Settings.Default.tbNumberColumns);
                        if ((galrilorDataGridView == null) || ((galrilorDataGridView.CurrentRow == galrilorDataGridView.lvThumbs.Items.Count - 1) && ((galrilorDataGridView.CurrentColumn + 1) == count)))
                        {
                            e.CanExecute = false;
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                    break;
                case GALRILORView.ListView:
                    try
                    {
                        if ((wpfListView == null) || (wpfListView.listview.Items.CurrentPosition == wpfListView.listview.Items.Count - 1))
                        {
                            e.CanExecute = false;
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case GALRILORView.Wall:
                    e.CanExecute = false;
                    break;
                case GALRILORView.TableView:
                    if ((wpfTableView == null) || (wpfTableView.lvTableView.Items.CurrentPosition == wpfTableView.lvTableView.Items.Count - 1))
                    {
                        e.CanExecute = false;
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                    break;
            }
        }

        public void tsbtnRight_Click(object sender, EventArgs e)
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    galrilorDataGridView.MoveCurrentToNext();
                    break;
                case GALRILORView.ListView:
                    wpfListView.listview.Items.MoveCurrentToNext();
                    wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);
                    break;
                case GALRILORView.TableView:
                    wpfTableView.lvTableView.Items.MoveCurrentToNext();
                    wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
                    break;
                case GALRILORView.Wall:
                    break;
            }
        }

        #endregion

        #region End
        private void tsbtnEnd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    if (mainDataView != null)
                    {
                        // Uses the same last-cell test as moving right. Both the Right and the End
                        // commands stop on the final thumbnail, e.g. column index 2 of the last
                        // row when 23 books fill 5 columns.
                        var count = (mainDataView.Count % Settings.Default.tbNumberColumns == 0 ? Settings.Default.tbNumberColumns : mainDataView.Count % Settings.Default.tbNumberColumns);
                        if ((galrilorDataGridView == null) || ((galrilorDataGridView.CurrentRow == galrilorDataGridView.lvThumbs.Items.Count - 1) && ((galrilorDataGridView.CurrentColumn + 1) == count)))
                        {
                            e.CanExecute = false;
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                    break;
                case GALRILORView.ListView:
                    try
                    {
                        if ((wpfListView == null) || (wpfListView.listview.Items.CurrentPosition == wpfListView.listview.Items.Count - 1))
                        {
                            e.CanExecute = false;
                        }
                        else
                        {
                            e.CanExecute = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case GALRILORView.Wall:
                    e.CanExecute = false;
                    break;
                case GALRILORView.TableView:
                    if ((wpfTableView == null) || (wpfTableView.lvTableView.Items.CurrentPosition == wpfTableView.lvTableView.Items.Count - 1))
                    {
                        e.CanExecute = false;
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                    break;
            }
        }

        public void tsbtnEnd_Click(object sender, EventArgs e)
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    galrilorDataGridView.MoveCurrentToLast();
                    break;
                case GALRILORView.ListView:
                    wpfListView.listview.Items.MoveCurrentToLast();
                    wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);
                    break;
                case GALRILORView.TableView:
                    wpfTableView.lvTableView.Items.MoveCurrentToLast();
                    wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
                    break;
                case GALRILORView.Wall:
                    break;
            }
        }
        #endregion
        #endregion

        private DataRowView CurrentItem
        {
            get
            {
                ICollectionView cv = CollectionViewSource.GetDefaultView(this.mainDataView);
                return cv.CurrentItem as DataRowView;
            }
        }
        #endregion
        #endregion

        #region Properties

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.Save();
            GALRILORProperties options = new GALRILORProperties();
            options.Owner = this;
            options.ShowDialog();

            if (options.IsNeedRefresh)
                this.Refresh();
        }

        #endregion

        #region File

        private void tsbtnXML_Click(object sender, EventArgs e)
        {
            new XMLExport { Owner = this }.ShowDialog();
        }

        private void tsbtnfullRepor_Click(object sender, EventArgs e)
        {
            new CreateReportsForm { Owner = this }.ShowDialog();
        }

        private void DeleteMarkedBooks()
        {
            // Book_Author changes are written first, then the Books deletions. Each uses a fresh
            // connection to DATABASE_PATH. GetChanges returns null when there is nothing to write.
            using (DataSet1 dsChange = App.ds.GetChanges() as DataSet1)
            {
                if (dsChange != null)
                {
                    using (DataSet1.Book_AuthorDataTable dt = dsChange.Tables["Book_Author"] as DataSet1.Book_AuthorDataTable)
                    {
                        if (dt != null)
                        {
                            try
                            {
                                var taUpdate = new Book_AuthorTableAdapter();
                                taUpdate.Connection = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", App.DATABASE_PATH));
                                taUpdate.Update(dt);

                                // On success the written changes are accepted; on failure they are
                                // rejected, so the in-memory table matches the database again.
                                App.ds.Book_Author.AcceptChanges();
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                App.ds.Book_Author.RejectChanges();
                            }
                        }
                    }
                }
            }

            using (DataSet1 dsChange = App.ds.GetChanges(DataRowState.Deleted) as DataSet1)
            {
                if (dsChange == null)
                {
                    return;
                }
                using (DataSet1.BooksDataTable dt = dsChange.Tables["Books"] as DataSet1.BooksDataTable)
                {
                    if (dt == null)
                    {
                        return;
                    }
                    try
                    {
                        var taUpdate = new SoltaRia.GALRILOR.DataSet1TableAdapters.BooksTableAdapter();
                        taUpdate.Connection = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", App.DATABASE_PATH));
                        taUpdate.Update(dt);

                        App.ds.Books.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        // The resource stores the text "\r\n" literally, so it is turned into a
                        // real line break before display.
                        System.Windows.Forms.MessageBox.Show(StringResources.GALRILOR_errorsavebook.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        App.ds.Books.RejectChanges();
                    }
                }
            }
        }


        #endregion

        #region Help

        private void tsmiabout_Click(object sender, EventArgs e)
        {
            new About { Owner = this }.ShowDialog();
        }
        void binding_faq_Executed(object sender, ExecutedRoutedEventArgs e)
        {

            try
            {
                System.Diagnostics.Process.Start("http://www.booklibrary.example/faq");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Error);
            }


        }

        private void binding_help_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.booklibrary.example/support");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion

        #region Tools

        private void tsmiCompactRepair_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringResources.Main_compactmes, StringResources.Main_compacttitle, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // The session's open connection would keep the file locked, so it is closed, and
                // the compacted file is loaded again.
                App.adapterBooks.Connection.Close();
                BaseAccess.CompactAccessDB(App.CONNECTION_STRING.ToString(), App.DATABASE_PATH);
                LoadDataBase(App.DATABASE_PATH);
            }
        }

        private void tsmiBackup_Click(object sender, EventArgs e)
        {
            string destbackup = string.Empty;
            // An unset backup folder defaults to the application's start-up folder and is saved
            // there.
            if (string.IsNullOrEmpty(Settings.Default.txtBackup))
            {
                Settings.Default.txtBackup = System.Windows.Forms.Application.StartupPath;
            }
            if (!Settings.Default.fAddTimeBackup)
            {
                // For example, database "books.mdb" backs up to "books_backup.mdb". With
                // fAddTimeBackup, the long date in the current culture's format is added in
                // brackets.
                destbackup = Path.Combine(Settings.Default.txtBackup, Path.GetFileNameWithoutExtension(App.DATABASE_PATH) + "_backup.mdb");
            }
            else
            {
                destbackup = Path.Combine(Settings.Default.txtBackup, Path.GetFileNameWithoutExtension(App.DATABASE_PATH) + "_backup(" + DateTime.Now.ToString("D") + ").mdb");
            }
            
            if (MessageBox.Show(string.Format(StringResources.Main_backup_mes, destbackup), StringResources.Main_backuptitle, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                try
                {
                    // An existing backup is deleted only after the user confirms; Cancel aborts
                    // the whole backup.
                    if (File.Exists(destbackup))
                    {
                        var result = System.Windows.Forms.MessageBox.Show(string.Format(StringResources.Books_Edit_file_exist.Replace("\\r\\n", "\r\n"), destbackup), StringResources.ISBNexists_title_file, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);

                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            File.Delete(destbackup);
                        }
                        else
                        {
                            return;
                        }
                    }
                    var cfw = new CopyFileWindow(App.DATABASE_PATH, destbackup);
                    cfw.Owner = this;
                    cfw.ShowDialog();

                    if (cfw.IsComplete)
                    {
                        MessageBox.Show(StringResources.Main_backupmes + destbackup, StringResources.Main_backuptitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void tsmiImportAEMDB_Click(object sender, EventArgs e)
        {
            new AEMDBImport { Owner = this }.ShowDialog();

            this.Refresh();
            this.wpfTreeView.Refresh();
        }

        private void bindingimportfromGoogleL_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            new GLibraryImport { Owner = this }.ShowDialog();
            this.Refresh();
            this.wpfTreeView.Refresh();
        }

        private void textFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextExport tie = new TextExport();
            tie.Owner = this;
            tie.ShowDialog();

            tie = null;
        }

        private void binding_cvs_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            CSVExport cve = new CSVExport();
            cve.Owner = this;
            cve.ShowDialog();

            cve = null;
        }

        private void tsmiExportHTML_Click(object sender, EventArgs e)
        {
            HTMLExport he = new HTMLExport();
            he.Owner = this;
            he.ShowDialog();

            he = null;
        }
        #endregion

        #region Help

        private void ShowWelcomeScreen(object sender, EventArgs e)
        {
            this.ShowStartUp();
        }

        #endregion

        private void binding_getwallposition_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int pos = (int)this.wall.slideImages.Value;

            // The wall slider value is 0-based; the counter shows it 1-based.
            this.txtCount.Text = (pos + 1).ToString();
        }

        private void ViewBookProperties(ExecutedRoutedEventArgs e)
        {
            // Editing is refused when the table has more than 50 books. Adding is refused at 50 or
            // more, so with exactly 50 books editing still works but adding does not.
            if (App.ds.Books.Count > 50)
            {
                MessageBox.Show(StringResources.Main_demo_mess, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            GALRILOR.BookEdit.BookEditForm beForm = null;
            DataSet1.BooksRow currentRow = this.CurrentBookRow(e);

            if (currentRow != null)
            {
                // The edit form works on the row itself, and the view is refreshed afterwards to
                // show the edits.
                beForm = new BookEdit.BookEditForm(currentRow);
                beForm.Owner = this;
                beForm.ShowDialog();

                e.Handled = true;

                this.Refresh();
            }
        }

        public void tsbtnAddNewBook_Click(object sender, EventArgs e)
        {
            AddBook(string.Empty);
        }
        private void AddBook(string filename)
        {
            if (App.ds.Books.Count >= 50)
            {
                MessageBox.Show(StringResources.Main_demo_mess, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The new row is not added to the table here. Afterwards it is looked up by reference
            // in mainDataView; if the form did not add it, nothing matches and the current item
            // stays.
            DataSet1.BooksRow newRow = App.ds.Books.NewBooksRow();

            GALRILORBook book = new GALRILORBook(newRow);
            // A dropped file pre-fills the title from its file name without extension.
            if (!string.IsNullOrEmpty(filename))
            {
                book.Title = Path.GetFileNameWithoutExtension(filename);
                book.BookFile = filename;
            }
            if (new GALRILOR.BookEdit.BookEditForm(book) { Owner = this }.ShowDialog().Value)
            {
                foreach (DataRowView row in this.mainDataView)
                {
                    if (row.Row == newRow)
                    {
                        ICollectionView v = CollectionViewSource.GetDefaultView(this.mainDataView);
                        v.MoveCurrentTo(row);
                        break;
                    }
                }

                switch (App.mainView)
                {
                    case GALRILORView.Thumbnail:
                        if (galrilorDataGridView != null)
                        {
                            this.galrilorDataGridView.CreateThumbnailView();

                            this.galrilorDataGridView.lvThumbs.Focus();
                        }
                        break;
                    case GALRILORView.ListView:
                        if (wpfListView != null && wpfListView.listview.SelectedItem != null)
                        {
                            wpfListView.listview.Items.MoveCurrentTo(wpfListView.listview.SelectedItem);
                            wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);
                        }
                        break;
                    case GALRILORView.TableView:
                        if (wpfTableView != null && wpfTableView.lvTableView.SelectedItem != null)
                        {
                            wpfTableView.lvTableView.Items.MoveCurrentTo(wpfTableView.lvTableView.SelectedItem);
                            wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
                        }
                        break;
                }

            }
        }

        private void binding_removefromfavorites_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.AddRemoveFavorits(this.CurrentBookRow(e), false);
        }

        private void binding_addtofavorites_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.AddRemoveFavorits(this.CurrentBookRow(e), true);
        }

        /// <summary>
        /// The in-memory favourites list and the row's Sources flag are kept in step. LoadDataBase
        /// rebuilds the list from Sources = True.
        /// </summary>
        private void AddRemoveFavorits(DataSet1.BooksRow bookrow, bool IsAdd)
        {
            if (bookrow != null)
            {
                if (IsAdd)
                {
                    if (bookrow != null && App.favoritsBooks != null && !App.favoritsBooks.Contains(bookrow.Book_Id))
                    {
                        App.favoritsBooks.Add(bookrow.Book_Id);

                        GALRILORBook book = new GALRILORBook(bookrow);
                        book.BookRow.Sources = true;
                        book.Save();
                    }
                }
                else
                {
                    if (bookrow != null && App.favoritsBooks != null)
                    {
                        App.favoritsBooks.Remove(bookrow.Book_Id);

                        GALRILORBook book = new GALRILORBook(bookrow);
                        book.BookRow.Sources = false;
                        book.Save();
                    }
                }
            }
        }

        void binding_set3dbook_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Handled only for the favourites pane and the wall; other sources leave the event
            // unhandled.
            if (e.Source is WPFFavorits || e.Source is WPF3DWall)
            {
                DataSet1.BooksRow br = this.CurrentBookRow(e);
                if (br != null)
                {
                    this.Set3DBook(br);

                    e.Handled = true;
                }
            }

        }

        private void bindingresetfilter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.DoTreeViewSelect(string.Empty, true);
        }

        private void bindingcopyclipboardfilepath_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
                if (bookrow != null)
                {
                    System.Windows.Clipboard.SetText(GALRILORBook.GetBookFile(bookrow));
                }
            }
            catch (Exception)
            {
            }
        }

        private void bindingcopyclipboardisbn13_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
                if (bookrow != null)
                {
                    System.Windows.Forms.Clipboard.SetText(bookrow.ISBN_13);
                }
            }
            catch (Exception)
            {
            }
        }

        private void bindingcopyclipboardisbn10_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
                if (bookrow != null)
                {
                    System.Windows.Forms.Clipboard.SetText(bookrow.ISBN_10);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finds the book a routed command refers to from its source control. List and table items
        /// carry a DataRowView. Thumbnail and favourites items carry the Book_Id as text. The wall
        /// uses its selected id, where 0 or less means none. Any other source gives null.
        /// </summary>
        private DataSet1.BooksRow CurrentBookRow(RoutedEventArgs e)
        {
            DataSet1.BooksRow book = null;
            if (e.Source != null)
            {
                if (e.Source is WPFListView || e.Source is TableView)
                {
                    var i = e.OriginalSource as ListViewItem;
                    if (i != null)
                    {
                        DataRowView drv = i.Content as DataRowView;
                        if (drv != null)
                        {
                            book = drv.Row as DataSet1.BooksRow;
                        }
                    }
                }
                else
                {
                    if (e.Source is ThumbnailView)
                    {
                        var i = e.OriginalSource as ListBoxItem;
                        if (i != null)
                        {
                            int book_id = -1;
                            if (int.TryParse(i.Content.ToString(), out book_id))
                            {
                                if (book_id != -1)
                                {
                                    book = App.ds.Books.FindByBook_Id(book_id);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (e.Source is WPFFavorits)
                        {
                            var i = e.OriginalSource as ListViewItem;
                            if (i != null)
                            {
                                // int.Parse throws when the item's content is not a number.
                                int book_id = int.Parse(i.Content.ToString());
                                book = App.ds.Books.FindByBook_Id(book_id);
                            }
                        }
                        else
                        {
                            if (e.Source is WPF3DWall)
                            {
                                if (this.wall.CurrentSelectedBook_Id > 0)
                                {
                                    book = App.ds.Books.FindByBook_Id(this.wall.CurrentSelectedBook_Id);
                                }
                            }
                        }
                    }
                }
            }

            return book;
        }

        private void bindingcopyclipboardtitle_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
                if (bookrow != null)
                {
                    System.Windows.Forms.Clipboard.SetText(bookrow.Title);
                }
            }
            catch (Exception)
            {
            }
        }

        private void binding_openbookin3d_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.OpenBookin3D(e);
        }

        private void OpenBookin3D(ExecutedRoutedEventArgs e)
        {
            // The 3D book is made visible first, so InitTDBook creates wpf3Dbook before
            // MaximizeTDBook uses it.
            Settings.Default.TDBookVisible = true;
            InitTDBook();

            // Clearing the flag makes MaximizeTDBook always take the maximize branch, rather than
            // toggling back to normal size.
            Settings.Default.Main_TDBook_IsMaximize = false;
            MaximizeTDBook();
            this.Set3DBookManual(e);
        }

        private void Set3DBookManual(RoutedEventArgs e)
        {
            if (e.Source is WPFFavorits || e.Source is WPF3DWall)
            {
                DataSet1.BooksRow br = this.CurrentBookRow(e);
                if (br != null)
                {
                    this.Set3DBook(br);

                    e.Handled = true;
                }
            }
            else
            {
                DataRowView drv = this.CurrentItem;
                if (drv != null && drv.Row != null && drv.Row.RowState != DataRowState.Detached)
                {
                    Set3DBook(drv.Row);
                }
            }

        }

        private void bindingcopybookcover_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
            if (bookrow != null)
            {
                GetParametersBookReport gb = new GetParametersBookReport(bookrow);

                string fc = gb.FrontCover;
                if (!string.IsNullOrEmpty(fc) && File.Exists(fc))
                {
                    using (System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog())
                    {
                        folderDialog.ShowNewFolderButton = true;
                        folderDialog.Description = StringResources.BookEdit_fbd_Description;
                        folderDialog.ShowDialog();
                        if (!string.IsNullOrEmpty(folderDialog.SelectedPath) && Directory.Exists(folderDialog.SelectedPath))
                        {
                            try
                            {
                                string destfile = Path.Combine(folderDialog.SelectedPath, Path.GetFileName(fc));

                                // File.Copy does not overwrite, so an existing file of that name
                                // ends in the error message.
                                File.Copy(fc, destfile);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else if (gb.FrontDrive != null)
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringResources.BookEdit_insertdisk + gb.FrontDrive, StringResources.BookEdit_fnf, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        this.bindingcopybookcover_Executed(this, e);
                    }
                }
            }
        }

        private void binding_gotoweblinks_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
            if (bookrow != null)
            {
                string link = bookrow.Web_Links;
                if (!string.IsNullOrEmpty(link))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(link);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        void bindingcopybookfile_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
            if (bookrow != null)
            {
                GetParametersBookReport gb = new GetParametersBookReport(bookrow);

                string bf = gb.BookFile;
                if (!string.IsNullOrEmpty(bf) && File.Exists(bf))
                {
                    BookEdit.BookEditForm.CopyMoveFile(true, bf, new System.Windows.Forms.FolderBrowserDialog(), this);
                }
                else
                {
                    if (gb.LocationDrive != null)
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringResources.BookEdit_insertdisk + gb.LocationDrive, StringResources.BookEdit_fnf, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Asks for the disk holding the file and retries after OK. It repeats
                            // until the file is found or the user presses Cancel.
                            this.bindingcopybookfile_Executed(this, e);
                        }
                    }
                }
            }
        }

        private void bindingopenbookfile_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.OpenBookFile(e);
        }

        private void OpenBookFile(ExecutedRoutedEventArgs e)
        {
            DataSet1.BooksRow bookrow = this.CurrentBookRow(e);
            if (bookrow != null)
            {
                try
                {
                    GetParametersBookReport gb = new GetParametersBookReport(bookrow);
                    string bf = gb.BookFile;
                    if (!string.IsNullOrEmpty(bf) && File.Exists(bf))
                    {

                        try
                        {
                            System.Diagnostics.Process.Start(bf);
                        }
                        catch (Exception ex)
                        {

                            System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (gb.LocationDrive != null)
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringResources.BookEdit_insertdisk + gb.LocationDrive, StringResources.BookEdit_fnf, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                // Same retry loop as copying: after OK the open is attempted again
                                // with the same event args.
                                this.bindingopenbookfile_Executed(this, e);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        void bindingsetseriesfilter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The parameter is inserted into the RowFilter as-is, for example 7 gives "Ser_Id =
            // 7".
            this.DoTreeViewSelect(string.Format("Ser_Id = {0}", e.Parameter), true);
        }

        void bindingsetpubfilter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.DoTreeViewSelect(string.Format("Pub_Id = {0}", e.Parameter), true);
        }

        void bindingsetgenrefilter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.DoTreeViewSelect(string.Format("Gen_Id = {0}", e.Parameter), true);
        }

        void bindingviewbookprop_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.ViewBookProperties(e);
        }

        /// <summary>
        /// Main_DoubleClickBook picks the action: 0 edits, 1 opens the file, 2 shows the 3D book.
        /// Any other value does nothing.
        /// </summary>
        private void binding_dcbook_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            switch (Settings.Default.Main_DoubleClickBook)
            {
                case 0:
                    this.ViewBookProperties(e);
                    break;
                case 1:
                    this.OpenBookFile(e);
                    break;
                case 2:
                    this.OpenBookin3D(e);
                    break;
            }
        }

        void tsbtnAuthors_Click(object sender, RoutedEventArgs e)
        {
            ManagedAuthors mAur = new ManagedAuthors();
            mAur.Owner = this;
            mAur.ShowDialog();

            this.wpfTreeView.RefreshAuthors();
        }

        void tsbtnSeriesList_Click(object sender, RoutedEventArgs e)
        {
            ManagedSeries ms = new ManagedSeries();
            ms.Owner = this;
            ms.ShowDialog();
        }

        void tcbtnManagedPubList_Click(object sender, RoutedEventArgs e)
        {
            ManagedPublishers mp = new ManagedPublishers();
            mp.Owner = this;
            mp.ShowDialog();
        }

        void tsbtnManagedGenre_Click(object sender, RoutedEventArgs e)
        {
            ManagedGenres mg = new ManagedGenres();
            mg.Owner = this;
            mg.ShowDialog();
        }

        void tsbtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Refresh may be called off the UI thread, so it is sent to the dispatcher in that case.
        /// </summary>
        private void Refresh()
        {
            if (this.CheckAccess())
            {
                ThreadRefresh();
            }
            else
            {
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(
                    () => { ThreadRefresh(); }
                ));
            }
        }

        private void ThreadRefresh()
        {
            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:

                    if (galrilorDataGridView != null)
                    {
                        this.galrilorDataGridView.Refresh();
                    }
                    break;
                case GALRILORView.ListView:
                    if (wpfListView != null)
                    {
                        this.wpfListView.listview.Items.Refresh();
                        if (this.wpfListView.listview.SelectedItem != null)
                        {
                            this.wpfListView.listview.Items.MoveCurrentTo(this.wpfListView.listview.SelectedItem);

                            this.wpfListView.listview.ScrollIntoView(this.wpfListView.listview.SelectedItem);
                        }
                    }
                    break;
                case GALRILORView.Wall:
                    if (wall != null)
                    {
                        this.wall.Refresh();
                    }
                    break;
                case GALRILORView.TableView:

                    if (wpfTableView != null)
                    {
                        this.wpfTableView.lvTableView.Items.Refresh();

                        if (this.wpfTableView.lvTableView.SelectedItem != null)
                        {
                            this.wpfTableView.lvTableView.Items.MoveCurrentTo(this.wpfTableView.lvTableView.SelectedItem);

                            this.wpfTableView.lvTableView.ScrollIntoView(this.wpfTableView.lvTableView.SelectedItem);
                        }
                    }
                    break;
            }
            if (wpfFavorits != null)
            {
                wpfFavorits.lbFavorits.Items.Refresh();
            }

            // The letter list's source is refreshed only while it shows no groups.
            if (!lbLetters.HasItems)
            {
                var cvs = FindResource("cvs") as CollectionViewSource;
                cvs.View.Refresh();
            }
            // Updates the 3D book and the statistics for the current item; the handler does not
            // read its arguments.
            this.dataView_CurrentChanged(this, null);
        }

        /// <summary>
        /// Toggle buttons stay enabled and show the current view as checked; menu items for the
        /// view already shown are disabled.
        /// </summary>
        private void bindingthumbsview_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToggleButton tb = e.OriginalSource as ToggleButton;
            if (tb != null)
            {
                tb.IsChecked = App.mainView == GALRILORView.Thumbnail;
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = !(App.mainView == GALRILORView.Thumbnail);

            }
        }

        private void bindinglistview_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToggleButton tb = e.OriginalSource as ToggleButton;
            if (tb != null)
            {
                tb.IsChecked = App.mainView == GALRILORView.ListView;
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = !(App.mainView == GALRILORView.ListView);
            }
        }

        private void bindingwallview_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToggleButton tb = e.OriginalSource as ToggleButton;
            if (tb != null)
            {
                tb.IsChecked = App.mainView == GALRILORView.Wall;
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = !(App.mainView == GALRILORView.Wall);
            }
        }

        private void bindingtableview_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToggleButton tb = e.OriginalSource as ToggleButton;
            if (tb != null)
            {
                tb.IsChecked = App.mainView == GALRILORView.TableView;
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = !(App.mainView == GALRILORView.TableView);
            }
        }

        private void bindingtableview_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            App.mainView = GALRILORView.TableView;
            this.txtView.Text = GALRILORCommands.TableView.Text;
            this.InitTableView();
        }

        private void tsbtnListView_Click(object sender, ExecutedRoutedEventArgs e)
        {
            App.mainView = GALRILORView.ListView;
            this.txtView.Text = GALRILORCommands.ListView.Text;
            this.InitListView();
        }
        private void tsbThumbView_Click(object sender, ExecutedRoutedEventArgs e)
        {
            App.mainView = GALRILORView.Thumbnail;
            this.txtView.Text = GALRILORCommands.ThumbsView.Text;
            this.InitThumbnailView();
        }
        private void bindingwallview_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            App.mainView = GALRILORView.Wall;
            this.txtView.Text = GALRILORCommands.WallView.Text;
            this.InitGALRILOR3DWall();
        }

        #region Scan/Delete

        private void tsmiAddRescanBook_Click(object sender, EventArgs e)
        {
            new ScanWindow { Owner = this }.ShowDialog();

            this.Refresh();
            this.wpfTreeView.Refresh();
        }

        private void tsbtnDeleteBook_Click(object sender, RoutedEventArgs e)
        {
            // Collected Book_Ids go through the same confirmation and deletion path as marked
            // books.
            List<int> idsforrem = new List<int>();

            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    if (this.CurrentItem != null)
                    {
                        // The thumbnail view deletes only the current book; the list and table
                        // views delete every selected row.
                        idsforrem.Add(int.Parse(this.CurrentItem.Row["Book_Id"].ToString()));
                    }
                    break;
                case GALRILORView.ListView:
                    foreach (DataRowView drv in wpfListView.listview.SelectedItems)
                    {
                        DataSet1.BooksRow bookrow = drv.Row as DataSet1.BooksRow;
                        idsforrem.Add(bookrow.Book_Id);
                    }
                    break;
                case GALRILORView.Wall:
                    if (this.wall.CurrentSelectedBook_Id > 0)
                        idsforrem.Add(this.wall.CurrentSelectedBook_Id);
                    break;
                case GALRILORView.TableView:
                    foreach (DataRowView drv in wpfTableView.lvTableView.SelectedItems)
                    {
                        DataSet1.BooksRow bookrow = drv.Row as DataSet1.BooksRow;
                        idsforrem.Add(bookrow.Book_Id);
                    }
                    break;

            }
            DeleteBooks(idsforrem);

        }
        private void bindingdeleteSelectedBooks_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (App.MarkedBooks.Count == 0)
            {
                MessageBox.Show(StringResources.Main_nomarked, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            DeleteBooks(App.MarkedBooks.ToList());
        }

        private void DeleteBooks(List<int> IDs)
        {
            // Nothing is asked or deleted when no id is given.
            if (IDs.Count == 0)
                return;

            string message = string.Empty;
            if (IDs.Count == 1)
            {
                // With a single id, the confirmation names the book by title.
                message = string.Format(StringResources.Main_delbookmes, App.ds.Books.FindByBook_Id(IDs[0]).Title);
            }
            else
            {
                message = string.Format(StringResources.Main_delbooksmes, IDs.Count);
            }

            if (MessageBox.Show(message, StringResources.Main_delbookstitle, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No) return;

            switch (App.mainView)
            {
                case GALRILORView.Thumbnail:
                    ICollectionView cv = CollectionViewSource.GetDefaultView(this.mainDataView);
                    // The current item moves off the book before deletion so the thumbnail view
                    // does not keep a removed row current.
                    cv.MoveCurrentToNext();
                    break;
                case GALRILORView.Wall:
                    this.wall.RemoveModel();
                    break;
                case GALRILORView.TableView:
                    break;
            }

            // The deletion itself is done by BooksOperationsProgress, after the user has
            // confirmed.
            new BooksOperationsProgress(IDs, BooksAction.Delete) { Owner = this }.ShowDialog();
        }

        private void tsmiSetMarkedBookParameters_Click(object sender, EventArgs e)
        {
            if (App.MarkedBooks.Count == 0)
            {
                MessageBox.Show(StringResources.Main_nomarked, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            new EditBooks { Owner = this }.ShowDialog();
        }

        private void DisplayMarkedBooks(bool marked)
        {
            // With marked true the view shows only marked books; with false it shows only unmarked
            // books.
            var v = App.ds.Books.Where(book => (App.MarkedBooks.Contains(book.Book_Id) == marked));
            this.SetDataView(v.AsDataView(), true);
        }

        private void tsmidisplaySelectedBooks_Click(object sender, EventArgs e)
        {
            DisplayMarkedBooks(true);

        }

        private void tsmiunselectSelectedBooks_Click(object sender, EventArgs e)
        {
            App.MarkedBooks.Clear();
            Refresh();
        }

        private void bindingselectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SelectAll();
        }

        private void SelectAll()
        {
            // Reduced only to whether the current view and the marks are treated as already
            // matching.
            bool MarkedExist = false;
            if (mainDataView.Count == App.MarkedBooks.Count)
            {
                foreach (DataRowView drv in mainDataView)
                {
                    int temp = -1;
                    if (int.TryParse(drv["Book_Id"].ToString(), out temp))
                    {
                        if (!App.MarkedBooks.Contains(temp))
                        {
                            MarkedExist = false;
                        }
                        else
                        {
                            MarkedExist = true;
                        }
                    }
                }
            }
            // Marks are rebuilt from the current view. MarkedBooks is always cleared, and is
            // refilled with every Book_Id shown only when MarkedExist is false.
            App.MarkedBooks.Clear();

            if (!MarkedExist)
            {
                foreach (DataRowView drv in mainDataView)
                {
                    int temp = -1;
                    if (int.TryParse(drv["Book_Id"].ToString(), out temp))
                    {
                        if (!App.MarkedBooks.Contains(temp))
                        {
                            App.MarkedBooks.Add(temp);
                        }
                    }
                }
            }
            Refresh();
        }


        #endregion

        private void ShowStatistic(object sender, ExecutedRoutedEventArgs e)
        {
            new Chart { Owner = this }.ShowDialog();
        }

        #region Open/New DataBase

        private void tsbtnOpen_Click(object sender, RoutedEventArgs e)
        {
            OpenDataBaseDialog();
        }

        private void tsbtnNew_Click(object sender, RoutedEventArgs e)
        {
            CreateNewDataBaseDialog();
        }

        public void OpenDataBaseDialog()
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = StringResources.Main_openfilter;
            ofd.CheckPathExists = true;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoadDataBase(ofd.FileName);
            }
        }

        private void tmsiExit_Click(object sender, EventArgs e)
        {
            Application.Current.Shutdown();
        }

        public void CreateNewDataBaseDialog()
        {
            string path = CreateNewBase.Create();

            LoadDataBase(path);
        }

        public void LoadDataBase(string filepath)
        {
            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            {
                return;
            }

            // The open connection kept in App.adapterBooks still points at the previous file, so
            // it is closed before the path is switched.
            if (App.adapterBooks != null && App.adapterBooks.Connection != null)
            {
                App.adapterBooks.Connection.Close();
            }

            // IsMainVisible hides the main container through its XAML binding until loading
            // completes.
            Settings.Default.sDatabasepath = filepath;
            IsMainVisible = false;

            App.DATABASE_PATH = filepath;
            App.CONNECTION_STRING = new OleDbConnectionStringBuilder();
            App.CONNECTION_STRING.DataSource = filepath;
            App.CONNECTION_STRING.Provider = "Microsoft.Jet.OLEDB.4.0";

            SetLastOpenedDB(filepath);

            filename = Path.GetFileName(filepath);

            this.Title = string.Format("{0} - {1}", this.Version, filepath);

            // The old views hold rows of the old dataset. They are dropped so that
            // InitWPFMainWindow creates fresh ones bound to the new DataSet1.
            if (App.ds != null)
            {
                wpfListView = null;
                wpfTreeView = null;
                galrilorDataGridView = null;
                wpf3Dbook = null;
                wpfTableView = null;

                App.ds.Clear();
                App.ds.Dispose();
                App.ds = null;
            }
            App.ds = new DataSet1();

            // Marked and favourite ids are Book_Id values of the previous database, so both lists
            // are emptied before the new one loads.
            App.MarkedBooks.Clear();

            if (App.favoritsBooks != null && App.favoritsBooks.Count > 0)
            {
                App.favoritsBooks.Clear();
            }

            loadDBWindow = new LoadDBWindow();
            loadDBWindow.Owner = this;
            // The worker is started before ShowDialog because ShowDialog blocks. The dialog is
            // closed from bwLoad_RunWorkerCompleted by setting its DialogResult.
            if (!bwLoad.IsBusy)
            {
                bwLoad.RunWorkerAsync();
            }
            loadDBWindow.ShowDialog();
        }

        /// <summary>
        /// Runs on a worker thread. CurrentUICulture is per thread, so it is set again here so that
        /// StringResources text in the error message uses the chosen language.
        /// </summary>
        private void bwLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = Settings.Default.language;

            try
            {
                // ReportProgress values are stage codes 0 to 5 for bwLoad_ProgressChanged, not
                // percentages. Code 1 is reported twice because authors and their links share one
                // stage.
                bwLoad.ReportProgress(0);
                BaseAccess.AccessBooksTable();
                bwLoad.ReportProgress(1);
                BaseAccess.AccessAuthorsTable();
                bwLoad.ReportProgress(1);
                BaseAccess.AccessBook_AuthorsTable();
                bwLoad.ReportProgress(2);
                BaseAccess.AccessGenreTable();
                bwLoad.ReportProgress(3);
                BaseAccess.AccessPublishersTable();
                bwLoad.ReportProgress(4);
                BaseAccess.AccessSeriesTable();
                BaseAccess.AccessDrivesTable();
                BaseAccess.AccessISBNPrefixTable();
                bwLoad.ReportProgress(5);
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.BaseAccess_allerror + App.DATABASE_PATH + " :\r\n" + ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // Runs whether or not the table loads succeeded; only a ThreadAbortException is
            // silently ignored above.
            App.LoadDriveInfo();
        }

        /// <summary>
        /// e.ProgressPercentage carries the stage code sent by bwLoad_DoWork. Each code sets the
        /// loading window's text and icon; stage 5 clears the icon.
        /// </summary>
        private void bwLoad_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                    loadDBWindow.ProgressText = StringResources.BaseAccess_loadingbook;
                    loadDBWindow.ProgressImage = new Uri("Pack://application:,,,/GALRILOR;Component/Images/32/32book_blue.png", UriKind.Absolute);
                    break;
                case 1:
                    loadDBWindow.ProgressText = StringResources.BaseAccess_loadingauthor;
                    loadDBWindow.ProgressImage = new Uri("Pack://application:,,,/GALRILOR;Component/Images/32/32authors_s.png", UriKind.Absolute);
                    break;

                case 2:
                    loadDBWindow.ProgressText = StringResources.BaseAccess_loadinggenre;
                    loadDBWindow.ProgressImage = new Uri("Pack://application:,,,/GALRILOR;Component/Images/32/32genre_s.png", UriKind.Absolute);
                    break;

                case 3:
                    loadDBWindow.ProgressText = StringResources.BaseAccess_loadingpub;
                    loadDBWindow.ProgressImage = new Uri("Pack://application:,,,/GALRILOR;Component/Images/32/32publishers_s.png", UriKind.Absolute);
                    break;

                case 4:
                    loadDBWindow.ProgressText = StringResources.BaseAccess_loadingseries;
                    loadDBWindow.ProgressImage = new Uri("Pack://application:,,,/GALRILOR;Component/Images/32/32series_s.png", UriKind.Absolute);
                    break;

                case 5:
                    loadDBWindow.ProgressText = StringResources.BaseAccess_formatingtable;
                    loadDBWindow.ProgressImage = null;
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread once loading ends. After a cancel, it returns before any setup, so
        /// the main container stays hidden.
        /// </summary>
        void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (loadDBWindow != null)
                if (loadDBWindow.IsCanceled)
                    return;

            #region relation
            // Every relation and computed column is added only when missing, so running this again
            // on the same dataset does not throw on a duplicate name. Relations are created with
            // createConstraints false, so a book whose foreign key has no parent row still loads.
            if (!App.ds.Relations.Contains("Genre_Genre"))
            {
                // A self-relation: a genre's Parent_Id refers to another genre's Gen_Id, and the
                // Parent column below shows that parent's Name.
                App.ds.Relations.Add("Genre_Genre", App.ds.Genre.Columns["Gen_Id"], App.ds.Genre.Columns["Parent_Id"], false);
            }
            if (!App.ds.Genre.Columns.Contains("Parent"))
            {
                App.ds.Genre.Columns.Add(new DataColumn("Parent", typeof(string), "Parent(Genre_Genre).Name"));
            }

            if (!App.ds.Relations.Contains("Book_Publisher"))
            {
                App.ds.Relations.Add("Book_Publisher", App.ds.Publishers.Columns["Pub_Id"], App.ds.Books.Columns["Pub_Id"], false);
            }
            if (!App.ds.Relations.Contains("Book_Series"))
            {
                App.ds.Relations.Add("Book_Series", App.ds.Series.Columns["Ser_Id"], App.ds.Books.Columns["Ser_Id"], false);
            }
            if (!App.ds.Relations.Contains("Book_Genre"))
            {
                App.ds.Relations.Add("Book_Genre", App.ds.Genre.Columns["Gen_Id"], App.ds.Books.Columns["Gen_Id"], false);
            }
            // The relations must exist before the expression columns below, because expressions
            // such as "Parent(Book_Drives).Letter" resolve the relation by name when the column is
            // added.
            if (!App.ds.Relations.Contains("Book_Drives"))
            {
                App.ds.Relations.Add("Book_Drives", App.ds.Drives.Drive_IdColumn, App.ds.Books.Drive_IdColumn, false);
            }

            #endregion

            #region columns
            if (!App.ds.Books.Columns.Contains("DriveLetter"))
            {
                App.ds.Books.Columns.Add(new DataColumn("DriveLetter", typeof(string), "Parent(Book_Drives).Letter"));
            }

            if (!App.ds.Publishers.Columns.Contains("Used"))
            {
                // Used counts the books that refer to each publisher. It is computed from the
                // relation, so it never needs updating by hand.
                App.ds.Publishers.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Book_Publisher).Book_Id)"));
            }

            if (!App.ds.Series.Columns.Contains("Used"))
            {
                App.ds.Series.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Book_Series).Book_Id)"));
            }

            if (!App.ds.Authors.Columns.Contains("Used"))
            {
                // Authors_Book_Author is not added here, so it has to come from the typed
                // DataSet1.
                App.ds.Authors.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Authors_Book_Author).Author_Id)"));
            }

            // Thumbs, Description, TOC and Authors have no expression. They stay DBNull until
            // values are assigned to the rows.
            if (!App.ds.Books.Columns.Contains("Thumbs"))
            {
                App.ds.Books.Columns.Add(new DataColumn("Thumbs", typeof(byte[])));
            }
            if (!App.ds.Books.Columns.Contains("Description"))
            {
                App.ds.Books.Columns.Add(new DataColumn("Description", typeof(string)));
            }
            if (!App.ds.Books.Columns.Contains("TOC"))
            {
                App.ds.Books.Columns.Add(new DataColumn("TOC", typeof(string)));
            }
            if (!App.ds.Books.Columns.Contains("Authors"))
            {
                DataColumn authors = new DataColumn("Authors", typeof(string));
                App.ds.Books.Columns.Add(authors);
            }
            if (!App.ds.Books.Columns.Contains("Year"))
            {
                // Year copies Date, typed as DateTime.
                DataColumn year = new DataColumn("Year", typeof(DateTime), "Date");
                App.ds.Books.Columns.Add(year);
            }
            if (!App.ds.Books.Columns.Contains("FileName"))
            {
                // FileName and FileExtension both copy Location unchanged; the expression does no
                // splitting.
                DataColumn fileName = new DataColumn("FileName", typeof(string), "Location");
                App.ds.Books.Columns.Add(fileName);
            }
            if (!App.ds.Books.Columns.Contains("FileExtension"))
            {
                DataColumn fileExtension = new DataColumn("FileExtension", typeof(string), "Location");
                App.ds.Books.Columns.Add(fileExtension);
            }

            if (!App.ds.Books.Columns.Contains("Publisher"))
            {
                App.ds.Books.Columns.Add(new DataColumn("Publisher", typeof(string), "Parent(Book_Publisher).Name"));
            }
            if (!App.ds.Books.Columns.Contains("Genre"))
            {
                App.ds.Books.Columns.Add(new DataColumn("Genre", typeof(string), "Parent(Book_Genre).Name"));
            }
            if (!App.ds.Books.Columns.Contains("Series"))
            {
                App.ds.Books.Columns.Add(new DataColumn("Series", typeof(string), "Parent(Book_Series).Name"));
            }
            if (!App.ds.Books.Columns.Contains("PubImage"))
            {
                App.ds.Books.Columns.Add(new DataColumn("PubImage", typeof(byte[]), "Parent(Book_Publisher).Image"));
            }
            if (!App.ds.Books.Columns.Contains("GenreImage"))
            {
                App.ds.Books.Columns.Add(new DataColumn("GenreImage", typeof(byte[]), "Parent(Book_Genre).Image"));
            }
            if (!App.ds.Books.Columns.Contains("SeriesImage"))
            {
                App.ds.Books.Columns.Add(new DataColumn("SeriesImage", typeof(byte[]), "Parent(Book_Series).Image"));
            }

            #endregion

            try
            {
                // ConvertDataBase runs before the adapter connection is opened. Any failure here
                // is swallowed, so the window still initialises from whatever has loaded.
                App.ConvertDataBase();

                if (App.adapterBooks != null)
                {
                    App.adapterBooks.Dispose();
                }

                App.adapterBooks = new BooksTableAdapter();

                OleDbConnection conn = new OleDbConnection();
                conn.ConnectionString = App.CONNECTION_STRING.ToString();

                // This connection stays open while the database is in use. It is closed in
                // Window_Closing or by the next LoadDataBase.
                App.adapterBooks.Connection = conn;

                App.adapterBooks.Connection.Open();
            }
            catch (Exception)
            {
            }
            // Called only after the relations and computed columns exist, because the sort list
            // and the views read those columns.
            InitWPFMainWindow();

            //init favorits books
            foreach (DataRow dr in App.ds.Books.Select("Sources = True"))
            {
                int temp = -1;
                if (int.TryParse(dr["Book_Id"].ToString(), out temp))
                {
                    if (temp != -1)
                    {
                        App.favoritsBooks.Add(temp);
                    }
                }
            }

            IsMainVisible = true;

            // Setting DialogResult closes the modal LoadDBWindow and lets LoadDataBase return.
            if (loadDBWindow != null)
                loadDBWindow.DialogResult = true;

        }

        private void cmbCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            QuickSearch();
        }

        #endregion

        private void QuickSearch()
        {
            if (galrilorDataGridView != null)
            {
                galrilorDataGridView.IsNotSetFocus = true;
            }
            string criteria = cmbCriteria.Text;
            // Indexes follow the order of cmbSelectSearch in XAML: 0 Title, 1 Author, 2 ISBN-10, 3
            // ISBN-13.
            switch (cmbSelectSearch.SelectedIndex)
            {
                case 0:
                    // Title matches anywhere in the text; the ISBN searches match only at the
                    // start. The input passes through App.EscapeLikeValue before it goes into the
                    // expression.
                    Find(string.Format("Title Like '%{0}%'", App.EscapeLikeValue(criteria)));
                    break;
                case 1:
                    // Author search cannot be a RowFilter on Books. Matching authors are mapped to
                    // Book_Ids through their Book_Author child rows, and the main view is replaced
                    // rather than filtered.
                    DataRow[] rows = App.ds.Authors.Select(string.Format("Name LIKE '%{0}%'", App.EscapeLikeValue(criteria)));

                    List<int> lst = new List<int>();
                    foreach (DataRow dr in rows)
                    {
                        var childs = dr.GetChildRows("Authors_Book_Author");
                        foreach (DataRow r in childs)
                        {
                            lst.Add(int.Parse(r["Book_id"].ToString()));
                        }
                    }

                    var v = App.ds.Books.Where(boo => lst.Contains(boo.Book_Id));
                    this.SetDataView(v.AsDataView(), true);
                    break;
                case 2:
                    // Both the typed text and the text without hyphens and spaces are tried as
                    // prefixes. For example, "0-13-1" also finds a stored "0131…".
                    string noHyphenISBN10 = criteria.Replace("-", string.Empty).Replace(" ", string.Empty);
                    Find(string.Format("ISBN_10 Like '{0}*' OR ISBN_10 Like '{1}*'", App.EscapeLikeValue(criteria), App.EscapeLikeValue(noHyphenISBN10)));
                    break;
                case 3:
                    string noHyphenISBN13 = criteria.Replace("-", string.Empty).Replace(" ", string.Empty);
                    Find(string.Format("ISBN_13 Like '{0}*' OR ISBN_13 Like '{1}*'", App.EscapeLikeValue(criteria), App.EscapeLikeValue(noHyphenISBN13)));
                    break;
            }
        }

        private void Find(string filter)
        {
            DoTreeViewSelect(filter, true);
        }

        private void _KeyDown(object sender, KeyEventArgs e)
        {
            if (galrilorDataGridView != null)
            {
                galrilorDataGridView.IsNotSetFocus = true;
            }
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.F)
            {
                cmbCriteria.Focus();
            }
        }
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Ctrl+A is caught in the preview phase and marked handled. It marks books instead of
            // reaching the focused control's own select-all.
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.A)
            {
                SelectAll();
                e.Handled = true;
            }
        }

        private void cmbSelectSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            QuickSearch();
        }

        private void cmbCriteria_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            QuickSearch();
        }

        private void cmbCriteria_KeyUp(object sender, KeyEventArgs e)
        {
            if (galrilorDataGridView != null)
            {
                galrilorDataGridView.IsNotSetFocus = true;
            }
            // Navigation keys only move the caret or selection, so they do not re-run the search.
            if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Prior || e.Key == Key.Next || e.Key == Key.Home || e.Key == Key.End || e.Key == Key.Tab)
            {
                return;
            }

            // An emptied box clears the filter. Only the thumbnail view is refreshed explicitly
            // here.
            if (string.IsNullOrEmpty(cmbCriteria.Text))
            {
                this.mainDataView.RowFilter = string.Empty;

                switch (App.mainView)
                {
                    case GALRILORView.Thumbnail:
                        galrilorDataGridView.Refresh();
                        break;
                    case GALRILORView.ListView:
                        break;
                    case GALRILORView.Wall:
                        break;
                    case GALRILORView.TableView:
                        break;
                }
                return;
            }

            // Enter keeps the typed text in the drop-down history, once per distinct value.
            if (e.Key == Key.Return)
            {
                // Items of the criteria combo are plain strings, so Contains compares text.
                if (!cmbCriteria.Items.Contains(cmbCriteria.Text))
                {
                    cmbCriteria.Items.Add(cmbCriteria.Text);
                }
            }

            QuickSearch();
        }

        #region TDBook

        public bool IsMainMaximize
        {
            get { return (bool)GetValue(IsMainMaximizeProperty); }
            set { SetValue(IsMainMaximizeProperty, value); }
        }


        /// <summary>
        /// IsMainMaximize is true when the tree column is collapsed to its MinWidth. Showing the 3D
        /// book creates it once and restores saved sizes for rows left in their collapsed state (1*
        /// or 0 px). Hiding it saves the visible sizes first.
        /// </summary>
        public void InitTDBook()
        {
            // The tree column at exactly its MinWidth means the main area is maximized.
            IsMainMaximize = columnTreeView.Width == new GridLength(columnTreeView.MinWidth, GridUnitType.Pixel);

            if (Settings.Default.TDBookVisible)
            {
                if (wpf3Dbook == null)
                {
                    wpf3Dbook = new Book3D();
                    wpf3Dbook.btnClosePublic.Click += new RoutedEventHandler(btnClosePublic_Click);
                    wpf3Dbook.btnMaximizePublic.Click += new RoutedEventHandler(btnMaximize_Click);
                    wpf3Dbook.DP.MouseDown += DP_MouseDown;

                    // The spine colours are bound two-way to the settings, so a colour changed on
                    // the book is persisted.
                    Binding bind0 = new Binding();
                    bind0.Mode = BindingMode.TwoWay;
                    bind0.Source = Settings.Default;
                    bind0.Path = new PropertyPath("colorSpineBackColor");
                    wpf3Dbook.SetBinding(Book3D.SpineBackgroundProperty, bind0);

                    Binding bind1 = new Binding();
                    bind1.Mode = BindingMode.TwoWay;
                    bind1.Source = Settings.Default;
                    bind1.Path = new PropertyPath("colorSpineForeColor");
                    wpf3Dbook.SetBinding(Book3D.SpineForegroundProperty, bind1);

                    if (Settings.Default.Main_rowHeightTreeView == new GridLength(1, GridUnitType.Star))
                    {
                        rowTreeView.Height = Settings.Default.Main_rowTreeView_;
                    }
                    if (Settings.Default.Main_rowHeightTDBook == new GridLength(0, GridUnitType.Auto))
                    {
                        TDBookRow.Height = Settings.Default.Main_TDBookRow_;
                    }
                    if (rowTreeView.Height == new GridLength(0, GridUnitType.Pixel))
                    {
                        rowTreeView.Height = Settings.Default.Main_rowTreeView_;
                    }
                    if (TDBookRow.Height == new GridLength(0, GridUnitType.Pixel))
                    {
                        TDBookRow.Height = Settings.Default.Main_TDBookRow_;
                    }
                    if (columnTreeView.Width == new GridLength(1, GridUnitType.Star))
                    {
                        columnTreeView.Width = Settings.Default.Main_columnTreeView_;
                    }
                    if (mainColumnContainer.Width == new GridLength(0, GridUnitType.Pixel))
                    {
                        mainColumnContainer.Width = Settings.Default.Main_columnListView_;
                    }
                }
                TDbookContainer.Child = null;
                TDbookContainer.Child = wpf3Dbook;
            }
            else
            {
                if (columnTreeView.Width == new GridLength(1, GridUnitType.Star))
                {
                    columnTreeView.Width = Settings.Default.Main_columnTreeView_;
                }
                if (mainColumnContainer.Width == new GridLength(0, GridUnitType.Pixel))
                {
                    mainColumnContainer.Width = Settings.Default.Main_columnListView_;
                }
                if (wpf3Dbook != null)
                {
                    // A height of 0 px is a collapsed row and is not saved, so the next show
                    // restores the last visible size.
                    if (rowTreeView.Height != new GridLength(0, GridUnitType.Pixel))
                    {
                        Settings.Default.Main_rowTreeView_ = rowTreeView.Height;
                    }
                    if (TDBookRow.Height != new GridLength(0, GridUnitType.Pixel))
                    {
                        Settings.Default.Main_TDBookRow_ = TDBookRow.Height;
                    }
                }
                // While hidden, the tree takes all height and the 3D row gets 0 px. Those are the
                // values the show branch checks for.
                rowTreeView.Height = new GridLength(1, GridUnitType.Star);
                TDBookRow.Height = new GridLength(0, GridUnitType.Pixel);

                wpf3Dbook = null;
                TDbookContainer.Child = null;
                Settings.Default.Main_TDBook_IsMaximize = false;
            }
        }

        void DP_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                if (e.ClickCount == 2)
                {
                    this.MaximizeTDBook();
                }
            }
        }

        void btnMaximize_Click(object sender, RoutedEventArgs e)
        {
            this.MaximizeTDBook();
        }

        private void MenuItem_Checked(object sender, RoutedEventArgs e)
        {
            Settings.Default.TDBookVisible = this.menuMain.tsmi3dbookVisible.IsChecked;
            this.InitTDBook();
            this.Set3DBookManual(e);
        }

        private void btnClosePublic_Click(object sender, RoutedEventArgs e)
        {
            Settings.Default.TDBookVisible = false;
            this.InitTDBook();
        }

        /// <summary>
        /// Toggles the 3D book between normal and full size. Maximizing saves the current column
        /// widths and row heights, then gives the left column and the 3D row all the space by
        /// collapsing the main column and the tree row to 0 px.
        /// </summary>
        private void MaximizeTDBook()
        {
            if (!Settings.Default.Main_TDBook_IsMaximize)
            {
                Settings.Default.Main_columnTreeView_ = columnTreeView.Width;
                Settings.Default.Main_columnListView_ = mainColumnContainer.Width;
                Settings.Default.Main_rowTreeView_ = _rowHeightTreeView = rowTreeView.Height;
                Settings.Default.Main_TDBookRow_ = _rowHeightTDBook = TDBookRow.Height;
                columnTreeView.Width = new GridLength(1, GridUnitType.Star);
                mainColumnContainer.Width = new GridLength(0, GridUnitType.Pixel);
                rowTreeView.Height = new GridLength(0, GridUnitType.Pixel);
                TDBookRow.Height = new GridLength(1, GridUnitType.Star);

                wpf3Dbook.IsMaximize = true;
                Settings.Default.Main_TDBook_IsMaximize = true;
            }
            else
            {
                columnTreeView.Width = Settings.Default.Main_columnTreeView_;
                mainColumnContainer.Width = Settings.Default.Main_columnListView_;
                rowTreeView.Height = _rowHeightTreeView;
                TDBookRow.Height = _rowHeightTDBook;
                wpf3Dbook.IsMaximize = false;
                Settings.Default.Main_TDBook_IsMaximize = false;
            }
        }

        #endregion

        #region WPFFavorits

        private void ManageVisibilityFavorits()
        {
            if (Settings.Default.b_miFavorits)
            {
                var temp = Settings.Default.Main_rowHeightListView_;
                if (temp.IsAuto)
                {
                    Settings.Default.Main_rowHeightListView_ = new GridLength(70, GridUnitType.Star);
                }
                if (Settings.Default.Main_rowHeightFavorits_.IsAuto)
                {
                    Settings.Default.Main_rowHeightFavorits_ = new GridLength(30, GridUnitType.Star);
                }
                if (Settings.Default.Main_rowHeightListView == new GridLength(1, GridUnitType.Star))
                {
                    Settings.Default.Main_rowHeightListView = Settings.Default.Main_rowHeightListView_;
                }
                if (Settings.Default.Main_rowHeightFavorits == new GridLength(0, GridUnitType.Pixel))
                {
                    Settings.Default.Main_rowHeightFavorits = Settings.Default.Main_rowHeightFavorits_;
                }

                FavoritsContainer.Visibility = Visibility.Visible;
                FavoritsContainer.Child = null;
                if (wpfFavorits == null)
                {
                    wpfFavorits = new WPFFavorits();
                }
                FavoritsContainer.Child = wpfFavorits;
                wpfFavorits.btnClose.Click += new RoutedEventHandler(btnClose_Click);

                ListViewContainer.Margin = new Thickness(0, 0, 5, 5);
            }
            else
            {
                if (Settings.Default.Main_rowHeightListView != new GridLength(1, GridUnitType.Star))
                {
                    Settings.Default.Main_rowHeightListView_ = Settings.Default.Main_rowHeightListView;
                }
                if (Settings.Default.Main_rowHeightFavorits != new GridLength(0, GridUnitType.Pixel))
                {
                    Settings.Default.Main_rowHeightFavorits_ = Settings.Default.Main_rowHeightFavorits;
                }

                Settings.Default.Main_rowHeightListView = new GridLength(1, GridUnitType.Star);
                Settings.Default.Main_rowHeightFavorits = new GridLength(0, GridUnitType.Pixel);

                FavoritsContainer.Visibility = System.Windows.Visibility.Collapsed;
                FavoritsContainer.Child = null;
                wpfFavorits = null;

                ListViewContainer.Margin = new Thickness(0);
            }
        }

        private void btnMainMaximize_Click(object sender, RoutedEventArgs e)
        {
            this.SetMainView();
        }

        /// <summary>
        /// Toggles the main area between normal and maximized. Maximized collapses the tree column
        /// to its MinWidth (30 px); restoring brings back the widths saved here.
        /// </summary>
        private void SetMainView()
        {
            this.IsMainMaximize = columnTreeView.Width == new GridLength(columnTreeView.MinWidth, GridUnitType.Pixel);
            if (!IsMainMaximize)
            {
                Settings.Default.Main_columnTreeView_ = columnTreeView.Width;
                Settings.Default.Main_columnListView_ = mainColumnContainer.Width;

                columnTreeView.Width = new GridLength(columnTreeView.MinWidth, GridUnitType.Pixel);
                mainColumnContainer.Width = new GridLength(1, GridUnitType.Star);
                this.IsMainMaximize = true;
            }
            else
            {
                columnTreeView.Width = Settings.Default.Main_columnTreeView_;
                mainColumnContainer.Width = Settings.Default.Main_columnListView_;
                this.IsMainMaximize = false;
            }
        }

        private void Set3DBook(DataRow datarow)
        {
            // Does nothing while the 3D book is hidden or not created.
            if (!Settings.Default.TDBookVisible || wpf3Dbook == null)
            {
                return;
            }
            DataSet1.BooksRow bookrow = datarow as DataSet1.BooksRow;

            if (bookrow != null)
            {
                Book b = new Book();
                b.FilePath = GALRILORBook.GetBookFile(bookrow);
                b.FrontCover = GALRILORBook.GetFullFrontCover(bookrow);
                b.BackCover = GALRILORBook.GetFullBackCover(bookrow);
                b.Title = bookrow.Title;
                b.Subtitle = bookrow.Subtitle;
                b.Publisher = bookrow["Publisher"].ToString();
                b.Year = bookrow.IsDateNull() ? string.Empty : bookrow.Date.Year.ToString();
                b.SearchString = bookrow.ISBN_10;

                foreach (DataSet1.Book_AuthorRow bar in bookrow.GetBook_AuthorRows())
                {
                    DataSet1.AuthorsRow ar = bar.GetParentRow("Authors_Book_Author") as DataSet1.AuthorsRow;

                    if (ar != null && !ar.IsNameNull())
                    {
                        // Saved author names are "Last, First" and are shown as "First Last". For
                        // example, "Doe, Jane" gives "Jane Doe". Only the text before the second
                        // comma is used.
                        string[] parts = ar.Name.Split(',');
                        string name = string.Empty;
                        if (parts.Length > 1)
                        {
                            name = string.Format("{0} {1}", parts[1].Trim(), parts[0].Trim());
                        }
                        else
                        {
                            name = ar.Name;
                        }
                        b.ListAuthors.Add(name);
                    }
                }
                double height = GALRILORBook.GetHeight(bookrow);
                double width = GALRILORBook.GetWidth(bookrow);
                double lenght = GALRILORBook.GetLenght(bookrow);

                // A dimension of 0 is replaced by a fixed default so the 3D model always has a
                // size.
                b.Height = height != 0 ? height : 190;
                b.Width = width != 0 ? width : 740;
                b.Lenght = lenght != 0 ? lenght : 930;
                b.Pages = bookrow.Pages.ToString();
                b.IsOpen = false;
                b.Step = 0;

                this.wpf3Dbook.SetBook(b);
            }
        }

        private void InitFavoritsList()
        {
            //fill WPFFavorits
            ManageVisibilityFavorits();

        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Settings.Default.b_miFavorits = false;
            this.ManageVisibilityFavorits();

        }

        private void miFavorits_Click(object sender, RoutedEventArgs e)
        {
            this.ManageVisibilityFavorits();
        }

        #endregion

        #region ListView

        public void InitGALRILOR3DWall()
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;

            ListViewContainer.Child = null;

            if (wall == null)
            {
                wall = new WPF3DWall();
            }
            ListViewContainer.Child = wall;
            wall.CreateView(mainDataView);

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }


        #region Thumbnail

        public void InitThumbnailView()
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;

            ListViewContainer.Child = null;

            if (galrilorDataGridView == null)
            {
                galrilorDataGridView = new ThumbnailView(mainDataView);

                ICollectionView vd = CollectionViewSource.GetDefaultView(this.mainDataView);
                // Moving next and then first raises CurrentChanged even when the first book is
                // already current. This makes the 3D book and the statistics update for a newly
                // built view. With an empty view nothing moves.
                vd.MoveCurrentToNext();
                vd.MoveCurrentToFirst();
            }

            // The view is reused across switches, but mainDataView may have been replaced in the
            // meantime by filtering or loading, so it is rebound.
            if (this.galrilorDataGridView.dataview != this.mainDataView)
            {
                this.galrilorDataGridView.dataview = this.mainDataView;
            }

            this.galrilorDataGridView.CreateThumbnailView();

            this.galrilorDataGridView.lvThumbs.Focus();

            ListViewContainer.Child = galrilorDataGridView;

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }


        #endregion

        #region TableView

        public void InitTableView()
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;

            ListViewContainer.Child = null;

            if (wpfTableView == null)
            {
                wpfTableView = new TableView(this.mainDataView);
                wpfTableView.Name = "wpfTableView";

                wpfTableView.InitTableView();
            }

            if (wpfTableView.lvTableView.ItemsSource as DataView != this.mainDataView)
            {
                wpfTableView.lvTableView.ItemsSource = this.mainDataView;
            }

            ListViewContainer.Child = wpfTableView;

            this.SelectTableView();

            wpfTableView.lvTableView.Focus();

            // Gives keyboard focus to the selected row's container so arrow keys start from the
            // current book. The container is null when that row has not been generated yet.
            IInputElement ie = wpfTableView.lvTableView.ItemContainerGenerator.ContainerFromItem(wpfTableView.lvTableView.SelectedItem) as IInputElement;
            if (ie != null)
            {
                System.Windows.Input.Keyboard.Focus(ie);
            }

            wpfTableView.SetColumnArrowDefault();

            this.Refresh();

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Aligns the table's current item with the main view's current book, falling back to the
        /// first row.
        /// </summary>
        private void SelectTableView()
        {
            if (this.CurrentItem != null)
            {
                wpfTableView.lvTableView.Items.MoveCurrentTo(this.CurrentItem);
            }

            if (wpfTableView.lvTableView.Items.CurrentItem == null)
            {
                wpfTableView.lvTableView.Items.MoveCurrentToFirst();
            }

            wpfTableView.lvTableView.ScrollIntoView(wpfTableView.lvTableView.SelectedItem);
        }

        #endregion

        #region ListView

        public void InitListView()
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;

            try
            {

                ListViewContainer.Child = null;

                if (wpfListView == null)
                {
                    wpfListView = new WPFListView(this.mainDataView);
                    wpfListView.Name = "wpfListView";

                    wpfListView.InitListView();
                }

                if (wpfListView.listview.ItemsSource as DataView != this.mainDataView)
                {
                    wpfListView.listview.ItemsSource = this.mainDataView;
                }

                ListViewContainer.Child = wpfListView;

                SelectListView();

                wpfListView.listview.Focus();
                // Focuses the selected row's container for the same reason as the table view. This
                // is skipped when no container has been generated.
                IInputElement ie = wpfListView.listview.ItemContainerGenerator.ContainerFromItem(wpfListView.listview.SelectedItem) as IInputElement;
                if (ie != null)
                {
                    System.Windows.Input.Keyboard.Focus(ie);
                }
                this.Refresh();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Aligns the list's current item with the main view's current book, falling back to the
        /// first row.
        /// </summary>
        private void SelectListView()
        {
            if (this.CurrentItem != null)
            {
                wpfListView.listview.Items.MoveCurrentTo(this.CurrentItem);
            }

            if (wpfListView.listview.Items.CurrentItem == null)
            {
                wpfListView.listview.Items.MoveCurrentToFirst();
            }

            wpfListView.listview.ScrollIntoView(wpfListView.listview.SelectedItem);

        }

        private void lbLetters_Click(object sender, MouseButtonEventArgs e)
        {
            TextBlock s = e.OriginalSource as TextBlock;

            if (s != null)
            {
                CollectionViewGroup group = s.DataContext as CollectionViewGroup;

                if (group != null)
                {
                    // The clicked letter group becomes a Title prefix filter, for example group
                    // "A" gives "Title Like 'A*'".
                    this.DoTreeViewSelect(string.Format("Title Like '{0}*'", App.EscapeLikeValue(group.Name.ToString())), true);
                }
            }
        }

        #endregion


        #endregion

        #region StatisticsValue

        /// <summary>
        /// Like Refresh, this is sent to the dispatcher when called off the UI thread.
        /// </summary>
        public void UpdateStatistic()
        {
            if (this.CheckAccess())
            {
                CalculateStatistic();
            }
            else
            {
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(
                    () => { CalculateStatistic(); }
                ));
            }
        }

        /// <summary>
        /// Shows the 1-based position of the current book (0 when there is none) and "shown/total"
        /// books, for example 12 of 40 gives "12/40". The bar value uses integer division, so 12 of
        /// 40 gives 30 and 1 of 3 gives 33.
        /// </summary>
        private void CalculateStatistic()
        {
            ICollectionView vwListObjects = CollectionViewSource.GetDefaultView(this.mainDataView);

            if (vwListObjects != null && vwListObjects.CurrentPosition > -1)
            {
                this.txtCount.Text = (vwListObjects.CurrentPosition + 1).ToString();
            }
            else
            {
                this.txtCount.Text = "0";
            }
            this.txtGenreCount.Text = App.ds.Genre.Count.ToString();
            this.txtPublisherCount.Text = App.ds.Publishers.Count.ToString();
            this.txtSeriesCount.Text = App.ds.Series.Count.ToString();
            this.txtAuthorsCount.Text = App.ds.Authors.Count.ToString();
            this.txtBooksCount.Text = string.Format("{0}/{1}", this.mainDataView.Count, App.ds.Books.Count);

            try
            {
                if (this.mainDataView != null && App.ds.Books.Count > 0)
                {
                    double Percent = (this.mainDataView.Count * 100) / (App.ds.Books.Count);
                    this.pbBooksStatistic.Value = Math.Round(Percent, 2);
                }
            }
            catch
            {
                this.pbBooksStatistic.Value = 0;
            }
        }

        #endregion

        /// <summary>
        /// Keeps sum as the total Size_Nature of the marked books. Add reads the id at
        /// NewStartingIndex, Remove uses the first old item, and Reset (Clear) sets it back to 0.
        /// The total is shown through the "fs" format of FileSizeFormatProvider.
        /// </summary>
        private void MarkedBooks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewStartingIndex > -1)
            {
                DataSet1.BooksRow b = App.ds.Books.FindByBook_Id(App.MarkedBooks[e.NewStartingIndex]);
                if (b != null && !b.IsSize_NatureNull())
                {
                    long temp = 0;
                    if (long.TryParse(b.Size_Nature.ToString(), out temp))
                    {
                        sum += temp;
                    }
                }
            }
            else
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    if (e.OldStartingIndex != -1)
                    {
                        var lst = e.OldItems;
                        if (lst != null && lst.Count > 0)
                        {
                            int id = int.Parse(lst[0].ToString());
                            DataSet1.BooksRow b = App.ds.Books.FindByBook_Id(id);
                            if (b != null && !b.IsSize_NatureNull())
                            {
                                long temp = 0;
                                if (long.TryParse(b.Size_Nature.ToString(), out temp))
                                {
                                    sum -= temp;
                                }
                            }
                        }
                    }
                }
                else
                    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                    {
                        sum = 0;
                    }

            txtMarkedBookCount.Text = string.Format(
                StringResources.Main_markedstat,
                App.MarkedBooks.Count,
                string.Format(new FileSizeFormatProvider(), "{0:fs}", sum)
            );
        }

        private void btnSnapShot_Click(object sender, RoutedEventArgs e)
        {
            this.TakeSnapShot(galrilorDataGridView.lvThumbs);
        }

        private void TakeSnapShot(Visual visual)
        {
            try
            {
                int width = Convert.ToInt32(galrilorDataGridView.lvThumbs.ActualWidth);
                int height = Convert.ToInt32(galrilorDataGridView.lvThumbs.ActualHeight);
                // Rendered at 96 DPI at the thumbnail list's on-screen size. A gray rectangle is
                // drawn first so areas the list leaves transparent come out gray on the clipboard.
                // Any failure is ignored.
                var bmp = new RenderTargetBitmap(width, height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                var background = new System.Windows.Shapes.Rectangle();
                background.Width = width;
                background.Height = height;
                background.Fill = System.Windows.Media.Brushes.Gray;
                background.Arrange(new Rect(0, 0, background.Width, background.Height));
                bmp.Render(background);

                bmp.Render(visual);

                Clipboard.SetImage(bmp);
            }
            catch (Exception)
            {

            }
        }

        #region drag&drop in GALRILOR


        void ListViewContainer_PreviewDragOver(object sender, DragEventArgs e)
        {
            if (GetDroppedFiles(e) != null)
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Returns only dropped paths that are existing files, which excludes folders. It returns
        /// null when there are none, which turns the drag effect to None.
        /// </summary>
        private List<string> GetDroppedFiles(DragEventArgs args)
        {
            if (args.Data.GetDataPresent(System.Windows.DataFormats.FileDrop, true))
            {
                string[] files = args.Data.GetData(System.Windows.DataFormats.FileDrop, true) as string[];
                if (files != null && files.Length > 0)
                {
                    List<string> lmbFileNames = new List<string>();

                    for (int i = 0; i < files.Length; i++)
                    {
                        if (File.Exists(files[i]))
                        {
                            lmbFileNames.Add(files[i]);
                        }
                    }
                    if (lmbFileNames.Count > 0)
                        return lmbFileNames;
                }
            }
            return null;
        }

        void ListViewContainer_Drop(object sender, DragEventArgs args)
        {
            args.Handled = true;
            List<string> files = this.GetDroppedFiles(args);

            if (files.Count > 0)
            {

                // A single file opens the edit form. Several files are saved straight away, each
                // titled from its file name.
                if (files.Count == 1)
                {
                    this.AddBook(files[0]);
                }
                else
                {
                    foreach (var f in files)
                    {
                        GALRILORBook book = new GALRILORBook(App.ds.Books.NewBooksRow());
                        book.Title = Path.GetFileNameWithoutExtension(f);
                        book.BookFile = f;
                        // An ISBN read from the file name is stored as ISBN-10 or ISBN-13
                        // according to its length of 10 or 13 characters.
                        var isbn = ISBN.GetISBNfromFileName(f);
                        if (!string.IsNullOrEmpty(isbn) && isbn.Length == 10)
                        {
                            book.BookRow.ISBN_10 = isbn;
                        }
                        if (!string.IsNullOrEmpty(isbn) && isbn.Length == 13)
                        {
                            book.BookRow.ISBN_13 = isbn;
                        }
                        book.Save();

                    }
                }
            }
        }

        #endregion

    }
}
