/*
 * Defines the application's routed UI commands as a fixed set of shared WPF RoutedUICommand
 * instances. A static constructor builds each command once. Each gets a display text (mostly from
 * StringResources), a Name string, the owner type GALRILORCommands, and an input-gesture
 * collection; twelve of these collections hold a keyboard shortcut. Public static properties then
 * return those same instances, and nothing is changed afterwards. WPF matches a CommandBinding to
 * a command source by the command object itself, so code that binds or raises one of these
 * commands must take it from these properties. A new RoutedUICommand with the same Name would
 * never reach the handlers.
 */
namespace SoltaRia.GALRILOR
{
    #region Using Directives

    using System;
    using System.Windows.Input;

    #endregion

    /// <summary>
    /// Holds no instance state, since every member is static. Each private readonly field is
    /// assigned in the static constructor and returned unchanged by its property, so every read of
    /// a property such as Exit yields the same object.
    /// </summary>
    public class GALRILORCommands
    {

        #region Static Fields

        /// <summary>
        /// Backing fields, one per public property. Being readonly, they can only be assigned in
        /// the static constructor; a field declared here but not assigned there would stay null,
        /// and its property would return null.
        /// </summary>
        private static readonly RoutedUICommand authoredit;

        private static readonly RoutedUICommand about;

        private static readonly RoutedUICommand addfiles;

        private static readonly RoutedUICommand addmarkedbooks;

        private static readonly RoutedUICommand addnewbook;

        private static readonly RoutedUICommand addtofavorites;

        private static readonly RoutedUICommand backup;

        private static readonly RoutedUICommand compactandrepair;

        private static readonly RoutedUICommand copybookcover;

        private static readonly RoutedUICommand copybookfile;

        private static readonly RoutedUICommand copyclipboardfilepath;

        /// <summary>
        /// The ISBN-10 and ISBN-13 copy commands are distinct instances, so a CommandBinding for
        /// one never handles the other.
        /// </summary>
        private static readonly RoutedUICommand copyclipboardisbn10;

        private static readonly RoutedUICommand copyclipboardisbn13;

        private static readonly RoutedUICommand copyclipboardtitle;

        private static readonly RoutedUICommand copyselectedbooks;

        private static readonly RoutedUICommand deletebook;

        private static readonly RoutedUICommand deleteselectedbooks;

        private static readonly RoutedUICommand displayselectedbooks;

        private static readonly RoutedUICommand editbooks;

        private static readonly RoutedUICommand exit;

        private static readonly RoutedUICommand exporttohtml;

        private static readonly RoutedUICommand exporttotextfile;

        private static readonly RoutedUICommand exporttoxml;

        /// <summary>
        /// The field and its resource key spell this cvs, while both the Name string and the public
        /// property read ExporttoCSV; other code reaches the command only through ExporttoCSV.
        /// </summary>
        private static readonly RoutedUICommand exporttocvs;

        private static readonly RoutedUICommand fullreports;

        private static readonly RoutedUICommand getwallposition;

        private static readonly RoutedUICommand gotoweblink;

        private static readonly RoutedUICommand importfromGALRILOR;

        private static readonly RoutedUICommand importgooglelibrary;

        private static readonly RoutedUICommand listview;

        private static readonly RoutedUICommand managedauthorslist;

        private static readonly RoutedUICommand managedgenreslist;

        private static readonly RoutedUICommand managedpublisherslist;

        private static readonly RoutedUICommand managedserieslist;

        /// <summary>
        /// Receives Ctrl+A in the static constructor. It is a separate object from WPF's built-in
        /// ApplicationCommands.SelectAll, so bindings for one do not catch the other.
        /// </summary>
        private static readonly RoutedUICommand selectall;

        private static readonly RoutedUICommand openbooksfile;

        private static readonly RoutedUICommand openbookin3d;

        private static readonly RoutedUICommand option;

        private static readonly RoutedUICommand refreshview;

        private static readonly RoutedUICommand removefromfavorites;

        private static readonly RoutedUICommand renamefiles;

        private static readonly RoutedUICommand resetfilter;

        private static readonly RoutedUICommand retrieveisbn;

        private static readonly RoutedUICommand selectalldisplayed;

        private static readonly RoutedUICommand selectselectedbooks;

        private static readonly RoutedUICommand set3dbook;

        private static readonly RoutedUICommand setgenrefilter;

        /// <summary>
        /// Exposed under the Name and property SetMarkedBookParameters; only the field uses this
        /// spelling.
        /// </summary>
        private static readonly RoutedUICommand setmarkedbooksparametres;

        private static readonly RoutedUICommand setpubfilter;

        private static readonly RoutedUICommand setseriesfilter;

        private static readonly RoutedUICommand statisticdateofadd;

        private static readonly RoutedUICommand statisticgenres;

        private static readonly RoutedUICommand statisticpubdate;

        private static readonly RoutedUICommand statisticpublishers;

        private static readonly RoutedUICommand statisticseries;

        /// <summary>
        /// The umbrella Statistic command is a separate instance from the five Statistic* commands
        /// above it, so handling one does not handle the others.
        /// </summary>
        private static readonly RoutedUICommand statistic;

        private static readonly RoutedUICommand tableview;

        private static readonly RoutedUICommand thumbsview;

        private static readonly RoutedUICommand viewbookproperties;

        private static readonly RoutedUICommand wallview;

        private static readonly RoutedUICommand websearch;

        private static readonly RoutedUICommand webupdatebooks;

        /// <summary>
        /// Exposed as WelcomeScreen; the Name string given in the static constructor matches that
        /// property, not this field.
        /// </summary>
        private static readonly RoutedUICommand welcomscreen;

        private static readonly RoutedUICommand viewdesc;

        private static readonly RoutedUICommand viewtoc;

        private static readonly RoutedUICommand update;

        /// <summary>
        /// No mouse gesture is attached to this command in this class; it runs only when a command
        /// source or code calls Execute on it.
        /// </summary>
        private static readonly RoutedUICommand doubleclickbook;
        private static readonly RoutedUICommand help;
        private static readonly RoutedUICommand faq;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Runs once, before the first access to any static member, so every property already
        /// returns a built command. The entries do not depend on one another, and their order has
        /// no effect. If reading any StringResources member throws here, the runtime raises
        /// TypeInitializationException, and every later use of this class fails the same way.
        /// </summary>
        static GALRILORCommands()
        {
            // This three-step build and the collection-initializer form used for Alt+P just below
            // give the same one-gesture collection.
            var _aemgenres = new InputGestureCollection();
            // WPF matches key input on Key and ModifierKeys only. The third argument is just the
            // display string, which a MenuItem bound to this command shows as its shortcut text,
            // so it should be kept in step with the first two.
            var _keyGesture = new KeyGesture(Key.G, ModifierKeys.Alt, "Alt+G");
            _aemgenres.Add(_keyGesture);
            // Alt+G, Alt+P, Alt+S and Alt+A go to the four list-management commands. The genre
            // label resource is also used later by StatisticGenres, so two menu entries can show
            // the same text while being different commands.
            managedgenreslist = new RoutedUICommand(
                StringResources.GALRILOR_Genres, "ManagedGenresList", typeof(GALRILORCommands), _aemgenres);

            var _aempublishers = new InputGestureCollection { new KeyGesture(Key.P, ModifierKeys.Alt, "Alt+P") };
            managedpublisherslist = new RoutedUICommand(
                StringResources.GALRILOR_Publishers, "ManagedPublishersList", typeof(GALRILORCommands), _aempublishers);

            var _aemseries = new InputGestureCollection { new KeyGesture(Key.S, ModifierKeys.Alt, "Alt+S") };
            managedserieslist = new RoutedUICommand(
                StringResources.GALRILOR_Series, "ManagedSeriesList", typeof(GALRILORCommands), _aemseries);

            var _aemauthors = new InputGestureCollection();
            // Alt+A here and Ctrl+A on SelectAll differ only in the modifier. KeyGesture matching
            // needs the pressed modifiers to equal the gesture's modifiers exactly, so Alt+A never
            // runs SelectAll, and Ctrl+Alt+A matches neither.
            _aemauthors.Add(new KeyGesture(Key.A, ModifierKeys.Alt, "Alt+A"));
            managedauthorslist = new RoutedUICommand(
                StringResources.GALRILOR_Authors, "ManagedAuthorsList", typeof(GALRILORCommands), _aemauthors);

            var _websearch = new InputGestureCollection();
            // Ctrl+W triggers WebSearch. A key gesture fires a command only when a CommandBinding
            // for that command lies on the route from the focused element.
            _websearch.Add(new KeyGesture(Key.W, ModifierKeys.Control, "Ctrl+W"));
            websearch = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsbtnWebSearch_TT, "WebSearch", typeof(GALRILORCommands), _websearch);

            var _addfiles = new InputGestureCollection();
            // Ctrl+J is the shortcut for AddFiles.
            _addfiles.Add(new KeyGesture(Key.J, ModifierKeys.Control, "Ctrl+J"));
            addfiles = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsbtnAddFiles_TT, "AddFiles", typeof(GALRILORCommands), _addfiles);

            var _addnewbook = new InputGestureCollection();
            // Ctrl+B is the shortcut for AddNewBook.
            _addnewbook.Add(new KeyGesture(Key.B, ModifierKeys.Control, "Ctrl+B"));
            addnewbook = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsbtnAddNewBook_TT,
                "AddNewBook",
                typeof(GALRILORCommands),
                _addnewbook);

            var _deletebook = new InputGestureCollection();
            // ModifierKeys.None is accepted here because Delete is not a letter or digit key. The
            // KeyGesture constructor rejects a letter or digit key that has no modifier, or only
            // Shift, by throwing NotSupportedException, and that would make the whole static
            // constructor fail.
            _deletebook.Add(new KeyGesture(Key.Delete, ModifierKeys.None, "Del"));
            // Plain Del runs DeleteBook and Shift+Del runs DeleteSelectedBooks. Because modifiers
            // must match exactly, pressing Shift+Del does not also trigger DeleteBook.
            deletebook =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsbtnDeleteBook_TT, 
                    "DeleteBook", 
                    typeof(GALRILORCommands), 
                    _deletebook);

            // The four view-switching commands get empty gesture collections, so they run only
            // from a command source or a direct Execute call. Adding a KeyGesture to the
            // collection gives one a shortcut wherever its CommandBinding is on the focus route.
            var _listview = new InputGestureCollection();
            listview = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsbtnListView_TT, "ListView", typeof(GALRILORCommands), _listview);

            var _tableview = new InputGestureCollection();
            tableview =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsbtnTableView_TT, 
                    "TableView", 
                    typeof(GALRILORCommands), 
                    _tableview);

            var _thumbsview = new InputGestureCollection();
            thumbsview =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsbThumbView_TT, 
                    "ThumbsView", 
                    typeof(GALRILORCommands), 
                    _thumbsview);

            var _wallview = new InputGestureCollection();
            wallview = new RoutedUICommand(
                StringResources.WPF_MainForm_wallview, "WallView", typeof(GALRILORCommands), _wallview);

            var _refreshview = new InputGestureCollection();
            // Ctrl+R is the shortcut for RefreshView.
            _refreshview.Add(new KeyGesture(Key.R, ModifierKeys.Control, "Ctrl+R"));
            refreshview =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsbtnRefresh_TT, 
                    "RefreshView", 
                    typeof(GALRILORCommands), 
                    _refreshview);

            // From EditBooks down to SetMarkedBookParameters the commands have no shortcut, except
            // SelectAll (Ctrl+A).
            var _editbooks = new InputGestureCollection();
            editbooks = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsmieditbooks, "EditBooks", typeof(GALRILORCommands), _editbooks);

            var _retrieveisbn = new InputGestureCollection();
            retrieveisbn = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsmiretrieveisbn, 
                "RetrieveISBN", 
                typeof(GALRILORCommands), 
                _retrieveisbn);

            var _renamefiles = new InputGestureCollection();
            renamefiles = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_tsmirenamefiles, 
                "RenameFiles", 
                typeof(GALRILORCommands), 
                _renamefiles);

            var _selectalldisplayed = new InputGestureCollection();
            selectalldisplayed =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmiselectAllDisplayed_TT, 
                    "SelectAllDisplayed", 
                    typeof(GALRILORCommands), 
                    _selectalldisplayed);

            var _addmarkedbooks = new InputGestureCollection();
            addmarkedbooks =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmiAddMarkedBooks_TT, 
                    "AddMarkedBooks", 
                    typeof(GALRILORCommands), 
                    _addmarkedbooks);

            var _selectall = new InputGestureCollection();
            // Ctrl+A is the shortcut for this SelectAll command; its display text comes from a
            // MarkSelected resource key.
            _selectall.Add(new KeyGesture(Key.A, ModifierKeys.Control, "Ctrl+A"));
            selectall =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmiMarkSelected_TT, 
                    "SelectAll", 
                    typeof(GALRILORCommands), 
                    _selectall);

            var _selectselectedbooks = new InputGestureCollection();
            selectselectedbooks =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmiunselectSelectedBooks_TT, 
                    "SelectSelectedBooks", 
                    typeof(GALRILORCommands), 
                    _selectselectedbooks);

            var _displayselectedbooks = new InputGestureCollection();
            displayselectedbooks =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmidisplaySelectedBooks_TT, 
                    "DisplaySelectedBooks", 
                    typeof(GALRILORCommands), 
                    _displayselectedbooks);

            // The field name is plural, but the Name string and the public property are the
            // singular CopySelectedBook.
            var _copyselectedbooks = new InputGestureCollection();
            copyselectedbooks =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsbtncopySelectedBook_TT, 
                    "CopySelectedBook", 
                    typeof(GALRILORCommands), 
                    _copyselectedbooks);

            var _setmarkedbooksparametres = new InputGestureCollection();
            setmarkedbooksparametres =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmiSetMarkedBookParameters_TT, 
                    "SetMarkedBookParameters", 
                    typeof(GALRILORCommands), 
                    _setmarkedbooksparametres);

            var _deleteselectedbooks = new InputGestureCollection();
            // Shift+Del belongs to DeleteSelectedBooks. It is valid without a Control or Alt
            // modifier because Delete is not a letter or digit key.
            _deleteselectedbooks.Add(new KeyGesture(Key.Delete, ModifierKeys.Shift, "Shift+Del"));
            deleteselectedbooks =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_tsmideleteSelectedBooks_TT, 
                    "DeleteSelectedBooks", 
                    typeof(GALRILORCommands), 
                    _deleteselectedbooks);

            // The four export commands have no shortcuts and are distinct instances, one per
            // output format.
            var _exporttocvs = new InputGestureCollection();
            exporttocvs = new RoutedUICommand(
                StringResources.WPF_MainForm_ExporttoCVS, "ExporttoCSV", typeof(GALRILORCommands), _exporttocvs);

            var _exporttoxml = new InputGestureCollection();
            exporttoxml = new RoutedUICommand(
                StringResources.WPF_MainForm_ExporttoXML, "ExporttoXML", typeof(GALRILORCommands), _exporttoxml);

            var _exporttotextfile = new InputGestureCollection();
            exporttotextfile = new RoutedUICommand(
                StringResources.WPF_MainForm_ExporttoTextFile, 
                "ExporttoTextFile", 
                typeof(GALRILORCommands), 
                _exporttotextfile);
            var _exporttohtml = new InputGestureCollection();
            exporttohtml = new RoutedUICommand(
                StringResources.WPF_MainForm_ExporttoHTML, "ExporttoHTML", typeof(GALRILORCommands), _exporttohtml);

            var _importfromGALRILOR = new InputGestureCollection();
            // The Name "ImportformGALRILOR" is the same string as the public property name, so callers
            // must use that exact spelling.
            importfromGALRILOR = new RoutedUICommand(
                StringResources.WPF_MainForm_ImportfromGALRILOR, "ImportformGALRILOR", typeof(GALRILORCommands), _importfromGALRILOR);

            // BackUp and CompactandRepair take their titles from Main_ resource keys rather than
            // WPF_MainForm ones; they are built the same way as the rest.
            var _backup = new InputGestureCollection();
            backup = new RoutedUICommand(
                StringResources.Main_backuptitle, "BackUp", typeof(GALRILORCommands), _backup);

            var _compactandrepair = new InputGestureCollection();
            compactandrepair = new RoutedUICommand(
                StringResources.Main_compacttitle, "CompactandRepair", typeof(GALRILORCommands), _compactandrepair);

            var _exit = new InputGestureCollection();
            exit = new RoutedUICommand(StringResources.WPF_MainForm_ToolBar_exit, "Exit", typeof(GALRILORCommands), _exit);

            var _fullreports = new InputGestureCollection();
            fullreports = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_fullreports, 
                "FullReports", 
                typeof(GALRILORCommands), 
                _fullreports);

            // The genre, publisher and series statistics commands reuse the same three label
            // resources as the Managed*List commands. With identical Text, only the Name strings
            // and the object identity tell the two sets apart.
            var _statisticgenres = new InputGestureCollection();
            statisticgenres =
                new RoutedUICommand(
                    StringResources.GALRILOR_Genres, "StatisticGenres", typeof(GALRILORCommands), _statisticgenres);

            var _statisticpublish = new InputGestureCollection();
            statisticpublishers =
                new RoutedUICommand(
                    StringResources.GALRILOR_Publishers, 
                    "StatisticPublishers", 
                    typeof(GALRILORCommands), 
                    _statisticpublish);

            var _statisticseries = new InputGestureCollection();
            statisticseries =
                new RoutedUICommand(
                    StringResources.GALRILOR_Series, 
                    "StatisticSeries", 
                    typeof(GALRILORCommands), 
                    _statisticseries);

            // StatisticDateofAdd has no shortcut.
            var _statisticdateofadd = new InputGestureCollection();
            statisticdateofadd =
                new RoutedUICommand(
                    StringResources.WPF_MainForm_ToolBar_statisticdateofadd, 
                    "StatisticDateofAdd", 
                    typeof(GALRILORCommands), 
                    _statisticdateofadd);

            // The field is statisticpubdate, while the Name and the property both read
            // StatisticPublishedDate.
            var _statisticpubdate = new InputGestureCollection();
            statisticpubdate = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_statisticpubdate, 
                "StatisticPublishedDate", 
                typeof(GALRILORCommands), 
                _statisticpubdate);

            var _statistic = new InputGestureCollection();
            statistic = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_statistic, "Statistic", typeof(GALRILORCommands), _statistic);

            // Option, WelcomeScreen, FAQ, Help and About are plain commands with no shortcut.
            var _option = new InputGestureCollection();
            option = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_option, "Option", typeof(GALRILORCommands), _option);

            // The field is spelled welcomscreen; the Name string and the property use
            // WelcomeScreen.
            var _welcomscreen = new InputGestureCollection();
            welcomscreen = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_welcomscreen, 
                "WelcomeScreen", 
                typeof(GALRILORCommands), 
                _welcomscreen);

            var _faq = new InputGestureCollection();
            faq = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_faq, "FAQ", typeof(GALRILORCommands), _faq);

            var _help = new InputGestureCollection();
            help = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_help, "Help", typeof(GALRILORCommands), _help);

            var _about = new InputGestureCollection();
            about = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_about, "About", typeof(GALRILORCommands), _about);

            // The field is viewbookproperties; the collection variable uses the shorter
            // viewbookprop.
            var _viewbookprop = new InputGestureCollection();
            viewbookproperties = new RoutedUICommand(
                StringResources.WPF_MainForm_ToolBar_viewbookprop, 
                "ViewBookProperties", 
                typeof(GALRILORCommands), 
                _viewbookprop);

            // The three filter commands, and GetWallPosition further down, pass their Name as
            // Text. A MenuItem with no Header of its own would show these identifier strings, and
            // they stay the same whatever StringResources supplies.
            var _setgenrefilter = new InputGestureCollection();
            setgenrefilter = new RoutedUICommand(
                "SetGenreFilter", "SetGenreFilter", typeof(GALRILORCommands), _setgenrefilter);

            var _setpubfilter = new InputGestureCollection();
            setpubfilter = new RoutedUICommand(
                "SetPubFilter", "SetPubFilter", typeof(GALRILORCommands), _setpubfilter);

            var _setseriesfilter = new InputGestureCollection();
            setseriesfilter = new RoutedUICommand(
                "SetSeriesFilter", "SetSeriesFilter", typeof(GALRILORCommands), _setseriesfilter);

            // The field is openbooksfile, and the Name and property read OpenBookFile.
            var _openbooksfile = new InputGestureCollection();
            openbooksfile = new RoutedUICommand(
                StringResources.WPF_Commands_openfilebook, 
                "OpenBookFile", 
                typeof(GALRILORCommands), 
                _openbooksfile);

            var _copybookfile = new InputGestureCollection();
            copybookfile = new RoutedUICommand(
                StringResources.WPF_Commands_copyfilebook, 
                "CopyBookFile", 
                typeof(GALRILORCommands), 
                _copybookfile);

            // The text comes from the front-cover resource key; the Name and property are
            // CopyBookCover.
            var _copybookcover = new InputGestureCollection();
            copybookcover = new RoutedUICommand(
                StringResources.WPF_Commands_copyfrontcover, 
                "CopyBookCover", 
                typeof(GALRILORCommands), 
                _copybookcover);

            var _openbookin3d = new InputGestureCollection();
            openbookin3d = new RoutedUICommand(
                StringResources.WPF_Commands_openbookin3d, 
                "OpenBookin3D", 
                typeof(GALRILORCommands), 
                _openbookin3d);

            // The four clipboard commands (title, ISBN-10, ISBN-13, file path) have no shortcuts
            // and are distinct instances, each needing its own CommandBinding.
            var _copyclipboardtitle = new InputGestureCollection();
            copyclipboardtitle = new RoutedUICommand(
                StringResources.WPF_Commands_copytitle, 
                "CopyClipboardTitle", 
                typeof(GALRILORCommands), 
                _copyclipboardtitle);

            var _copyclipboardisbn10 = new InputGestureCollection();
            copyclipboardisbn10 = new RoutedUICommand(
                StringResources.WPF_Commands_copyisbn10, 
                "CopyClipboardISBN10", 
                typeof(GALRILORCommands), 
                _copyclipboardisbn10);

            var _copyclipboardisbn13 = new InputGestureCollection();
            copyclipboardisbn13 = new RoutedUICommand(
                StringResources.WPF_Commands_copyisbn13, 
                "CopyClipboardISBN13", 
                typeof(GALRILORCommands), 
                _copyclipboardisbn13);

            var _copyclipboardfilepath = new InputGestureCollection();
            copyclipboardfilepath = new RoutedUICommand(
                StringResources.WPF_Commands_Copefilepath, 
                "CopyClipboardFilePath", 
                typeof(GALRILORCommands), 
                _copyclipboardfilepath);

            var _resetfilter = new InputGestureCollection();
            // Ctrl+L is the shortcut for ResetFilter.
            _resetfilter.Add(new KeyGesture(Key.L, ModifierKeys.Control, "Ctrl+L"));
            resetfilter = new RoutedUICommand(
                StringResources.WPF_Commands_resetfilter, "ResetFilter", typeof(GALRILORCommands), _resetfilter);

            // The field is importgooglelibrary, and the Name and property are
            // ImportfromGoogleLibrary.
            var _importGoogleLibrary = new InputGestureCollection();
            importgooglelibrary = new RoutedUICommand(
                StringResources.WPF_Commands_importGoogleLibrary, 
                "ImportfromGoogleLibrary", 
                typeof(GALRILORCommands), 
                _importGoogleLibrary);

            var _set3DBook = new InputGestureCollection();
            set3dbook = new RoutedUICommand(
                StringResources.WPF_Commands_Set3DBook, "Set3DBook", typeof(GALRILORCommands), _set3DBook);

            var _getWallPosit = new InputGestureCollection();
            // Text and Name are both "GetWallPosition", so this command shows no localized label.
            getwallposition = new RoutedUICommand(
                "GetWallPosition", "GetWallPosition", typeof(GALRILORCommands), _getWallPosit);

            var _gotoweblink = new InputGestureCollection();
            gotoweblink = new RoutedUICommand(
                StringResources.WPF_Commands_gotoweblink, "GoToWebLink", typeof(GALRILORCommands), _gotoweblink);

            // Adding to and removing from favorites are separate commands. A command source whose
            // RoutedCommand has no CommandBinding on its route reports CanExecute false and is
            // shown disabled, so each needs its own binding.
            var _addtofavorites = new InputGestureCollection();
            addtofavorites = new RoutedUICommand(
                StringResources.WPF_Commands_addtofavorites, 
                "AddtoFavorites", 
                typeof(GALRILORCommands), 
                _addtofavorites);

            var _removefromfavorites = new InputGestureCollection();
            removefromfavorites = new RoutedUICommand(
                StringResources.WPF_Commands_removefromfavorites, 
                "RemovefromFavorites", 
                typeof(GALRILORCommands), 
                _removefromfavorites);

            var _webupdatebooks = new InputGestureCollection();
            webupdatebooks = new RoutedUICommand(
                StringResources.WPF_Commands_webupdatebooks, 
                "WebUpdateBooks", 
                typeof(GALRILORCommands), 
                _webupdatebooks);

            // From here to the end of the constructor, display texts are English literals rather
            // than StringResources lookups, so they look the same in every UI language.
            var _viewdesc = new InputGestureCollection();
            viewdesc = new RoutedUICommand(
                "View Description", "ViewDesc", typeof(GALRILORCommands), _viewdesc);

            var _viewtoc = new InputGestureCollection();
            viewtoc = new RoutedUICommand("View TOC", "ViewTOC", typeof(GALRILORCommands), _viewtoc);

            var _authoredit = new InputGestureCollection();
            authoredit = new RoutedUICommand("Edit Author", "AuthorEdit", typeof(GALRILORCommands), _authoredit);

            var _update = new InputGestureCollection();
            // Text "Check for Updates"; the Name and property are Update.
            update = new RoutedUICommand("Check for Updates", "Update", typeof(GALRILORCommands), _update);

            var _doubleclickbook = new InputGestureCollection();
            // DoubleClickBook is created last, with no gesture.
            doubleclickbook = new RoutedUICommand("Double Click Book", "DoubleClickBook", typeof(GALRILORCommands), _doubleclickbook);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Each property is a plain getter over its readonly field, with no lazy creation, locking
        /// or setter, so code outside this class cannot replace a command instance.
        /// </summary>
        public static RoutedUICommand Help { get { return help; } }

        public static RoutedUICommand FAQ { get { return faq; } }

        public static RoutedUICommand DoubleClickBook { get { return doubleclickbook; } }

        public static RoutedUICommand Update { get { return update; } }

        public static RoutedUICommand WebUpdateBooks { get { return webupdatebooks; } }

        public static RoutedUICommand AuthorEdit { get { return authoredit; } }

        public static RoutedUICommand Statistic { get { return statistic; } }

        public static RoutedUICommand OpenBookin3D { get { return openbookin3d; } }

        public static RoutedUICommand ViewDesc { get { return viewdesc; } }

        public static RoutedUICommand ViewTOC { get { return viewtoc; } }

        public static RoutedUICommand RemovefromFavorites { get { return removefromfavorites; } }

        public static RoutedUICommand AddtoFavorites { get { return addtofavorites; } }

        public static RoutedUICommand GoToWebLink { get { return gotoweblink; } }

        public static RoutedUICommand GetWallPosition { get { return getwallposition; } }

        public static RoutedUICommand Set3DBook { get { return set3dbook; } }

        public static RoutedUICommand ImportfromGoogleLibrary { get { return importgooglelibrary; } }

        /// <summary>
        /// Returns the command bound to Ctrl+L.
        /// </summary>
        public static RoutedUICommand ResetFilter { get { return resetfilter; } }

        public static RoutedUICommand CopyClipboardFilePath { get { return copyclipboardfilepath; } }

        public static RoutedUICommand CopyClipboardISBN13 { get { return copyclipboardisbn13; } }

        public static RoutedUICommand CopyClipboardISBN10 { get { return copyclipboardisbn10; } }

        public static RoutedUICommand CopyClipboardTitle { get { return copyclipboardtitle; } }

        public static RoutedUICommand CopyBookCover { get { return copybookcover; } }

        public static RoutedUICommand CopyBookFile { get { return copybookfile; } }

        /// <summary>
        /// Reads openbooksfile; the property name drops the s.
        /// </summary>
        public static RoutedUICommand OpenBookFile { get { return openbooksfile; } }

        public static RoutedUICommand SetSeriesFilter { get { return setseriesfilter; } }

        public static RoutedUICommand SetPubFilter { get { return setpubfilter; } }

        public static RoutedUICommand SetGenreFilter { get { return setgenrefilter; } }

        public static RoutedUICommand ViewBookProperties { get { return viewbookproperties; } }

        public static RoutedUICommand About { get { return about; } }

        /// <summary>
        /// Reads the field spelled welcomscreen.
        /// </summary>
        public static RoutedUICommand WelcomeScreen { get { return welcomscreen; } }

        public static RoutedUICommand Option { get { return option; } }

        /// <summary>
        /// Reads statisticpubdate.
        /// </summary>
        public static RoutedUICommand StatisticPublishedDate { get { return statisticpubdate; } }

        public static RoutedUICommand StatisticDateofAdd { get { return statisticdateofadd; } }

        public static RoutedUICommand StatisticSeries { get { return statisticseries; } }

        public static RoutedUICommand StatisticPublishers { get { return statisticpublishers; } }

        public static RoutedUICommand StatisticGenres { get { return statisticgenres; } }

        public static RoutedUICommand FullReports { get { return fullreports; } }

        public static RoutedUICommand Exit { get { return exit; } }

        public static RoutedUICommand CompactandRepair { get { return compactandrepair; } }

        public static RoutedUICommand BackUp { get { return backup; } }

        /// <summary>
        /// The property name is spelled ImportformGALRILOR, exactly as in the Name string, and the field
        /// is importfromGALRILOR. Callers must use the property spelling.
        /// </summary>
        public static RoutedUICommand ImportformGALRILOR { get { return importfromGALRILOR; } }

        /// <summary>
        /// Reads exporttocvs, the field whose spelling differs from the property's.
        /// </summary>
        public static RoutedUICommand ExporttoCSV { get { return exporttocvs; } }

        public static RoutedUICommand ExporttoHTML { get { return exporttohtml; } }

        public static RoutedUICommand ExporttoTextFile { get { return exporttotextfile; } }

        public static RoutedUICommand ExporttoXML { get { return exporttoxml; } }

        /// <summary>
        /// Returns the command bound to Shift+Del.
        /// </summary>
        public static RoutedUICommand DeleteSelectedBooks { get { return deleteselectedbooks; } }

        /// <summary>
        /// Reads setmarkedbooksparametres.
        /// </summary>
        public static RoutedUICommand SetMarkedBookParameters { get { return setmarkedbooksparametres; } }

        /// <summary>
        /// Reads the plural field copyselectedbooks.
        /// </summary>
        public static RoutedUICommand CopySelectedBook { get { return copyselectedbooks; } }

        public static RoutedUICommand DisplaySelectedBooks { get { return displayselectedbooks; } }

        public static RoutedUICommand SelectSelectedBooks { get { return selectselectedbooks; } }

        /// <summary>
        /// Returns the command bound to Ctrl+A.
        /// </summary>
        public static RoutedUICommand SelectAll { get { return selectall; } }

        public static RoutedUICommand AddMarkedBooks { get { return addmarkedbooks; } }

        public static RoutedUICommand SelectAllDisplayed { get { return selectalldisplayed; } }

        public static RoutedUICommand EditBooks { get { return editbooks; } }

        public static RoutedUICommand RenameFiles { get { return renamefiles; } }

        public static RoutedUICommand RetrieveISBN { get { return retrieveisbn; } }

        public static RoutedUICommand RefreshView { get { return refreshview; } }

        public static RoutedUICommand WallView { get { return wallview; } }

        public static RoutedUICommand ThumbsView { get { return thumbsview; } }

        public static RoutedUICommand ListView { get { return listview; } }

        public static RoutedUICommand TableView { get { return tableview; } }

        /// <summary>
        /// Returns the command bound to plain Del.
        /// </summary>
        public static RoutedUICommand DeleteBook { get { return deletebook; } }

        public static RoutedUICommand AddNewBook { get { return addnewbook; } }

        public static RoutedUICommand WebSearch { get { return websearch; } }

        public static RoutedUICommand AddFiles { get { return addfiles; } }

        /// <summary>
        /// The four Managed*List properties return the commands bound to Alt+G, Alt+P, Alt+S and
        /// Alt+A, in that order from here down.
        /// </summary>
        public static RoutedUICommand ManagedGenresList { get { return managedgenreslist; } }

        public static RoutedUICommand ManagedPublishersList { get { return managedpublisherslist; } }

        public static RoutedUICommand ManagedSeriesList { get { return managedserieslist; } }

        public static RoutedUICommand ManagedAuthorsList { get { return managedauthorslist; } }

        #endregion
    }
}
