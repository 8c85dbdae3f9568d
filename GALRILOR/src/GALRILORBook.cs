/*
 * Wraps one row of the Books table in DataSet1 as a bindable WPF object. Its properties read and
 * write the row's columns and raise PropertyChanged, and lazily built DelegateCommand properties
 * offer actions such as deriving ISBNs, the subtitle, the language or the thumbnail. File and
 * cover paths are stored split into a Drive_Id, which points to a Drives row matched by serial
 * against App.LOGICAL_DRIVES, and a path with its root removed; getters rebuild them by joining
 * the drive letter back on. An existing row is opened with BeginEdit, and its Thumbs, Description
 * and TOC columns are reloaded by a separate OleDb query. Save ends that edit, adds or updates the
 * row through BaseAccess, syncs the author links and then blanks those three large columns again.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using SoltaRia.GALRILOR.Scan;
using System.Drawing.Imaging;
using SoltaRia.GALRILOR.FileFormats;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;
using SoltaRia.GALRILOR.WPFRichTextBox.AttachedProperties;
using SoltaRia.GALRILOR.WPFRichTextBox.Commands;
using SoltaRia.GALRILOR.Properties;
using System.Drawing;

#endregion //Using Directives

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Validation runs through IDataErrorInfo: the indexer checks ISBN_13, ISBN_10 and Title, and
    /// Error always returns null, so no object-level error is reported.
    /// </summary>
    public class GALRILORBook : INotifyPropertyChanged, IDataErrorInfo
    {

        #region Fields

        /// <summary>
        /// The wrapped row. Every property reads and writes through it, and BookRow exposes it as
        /// is, so changes made directly on BookRow raise no PropertyChanged.
        /// </summary>
        private DataSet1.BooksRow _bookrow;
        public bool IsNew = false;
        /// <summary>
        /// Set the first time a path setter (FrontCover, BackCover, BookFile) finds no logical
        /// drive for the path's root. It allows one App.LoadDriveInfo call and one recursive retry,
        /// which stops an unknown drive from recursing forever. It is never cleared, so later
        /// unmatched paths on this instance do not reload the drives.
        /// </summary>
        private bool _isUpdateDrives;
        /// <summary>
        /// Holds the authors the book has while it is being edited; SetAuthors compares it with the
        /// stored Book_Author links during Save. ListAuthors returns this same collection.
        /// </summary>
        public ObservableCollection<DataSet1.AuthorsRow> _listAuthors = new ObservableCollection<DataSet1.AuthorsRow>();
        /// <summary>
        /// File details cached by SetBookFileParameters or SetNullBookFileParametres; their getters
        /// only return the cache, so the values change only when BookFile is set or the full-access
        /// constructor runs.
        /// </summary>
        private string _bookFileExists;
        private string _bookFileLastAccess;
        private string _bookFileLastWrite;
        /// <summary>
        /// Only its zero default is read here, so the BookFileLenght getter falls back to the row's
        /// Size_Nature column while it stays zero.
        /// </summary>
        private long _bookFileLenght;
        private byte[] _iconBookFile;
        private bool _isBookFileExists;
        private bool _isBookFilePDF;
        /// <summary>
        /// Keeps the last text formatted by LocationBookFileDriveName; when no drive row is found,
        /// the getter returns this earlier value, or null if none was ever set.
        /// </summary>
        private string _locationBookFileDriveName;

        #endregion //Fields

        #region Constructors
        /// <summary>
        /// Stores the row only: no BeginEdit, no author list, no file details and no reload of the
        /// large columns, so Thumb, Description and TOC hold whatever the row already has. The flag
        /// argument is not read.
        /// </summary>
        internal GALRILORBook(DataSet1.BooksRow bookrow, bool IsReadOnly)//ReadOnly acesss
        {
            _bookrow = bookrow;
        }

        /// <summary>
        /// Forwards to the full-access constructor with true, so authors and file details are
        /// loaded.
        /// </summary>
        internal GALRILORBook(DataSet1.BooksRow bookrow) : this(true, bookrow)
        { }

        internal GALRILORBook(bool IsFullAccess, DataSet1.BooksRow bookrow)//Full acesss
        {

            _bookrow = bookrow;
            // The edit opened here stays open until Save calls EndEdit; CancelEdit rejects it
            // instead.
            _bookrow.BeginEdit();
            if (_bookrow == null)
                throw new Exception("Book is not accessable!");

            // Author rows are reached through the Authors_Book_Author relation of each Book_Author
            // link, and links whose parent author is missing are skipped. SetBookFileParameters
            // then reads size, dates and icon from disk.
            if (IsFullAccess)
            {
                DataSet1.AuthorsRow au;
                foreach (DataSet1.Book_AuthorRow ba in _bookrow.GetBook_AuthorRows())
                {
                    au = ba.GetParentRow("Authors_Book_Author") as DataSet1.AuthorsRow;
                    if (au != null)
                        ListAuthors.Add(au);
                }
                SetBookFileParameters();
            }

            // A detached row has not been added to the Books table yet, so all three dates are
            // stamped with the current time.
            if (_bookrow.RowState == DataRowState.Detached)
            {
                _bookrow.Date_Add = DateTime.Now;
                _bookrow.Last_Access = DateTime.Now;
                _bookrow.Date = DateTime.Now;
            }


            // Load if exists Thumb|Descrition|TOC
            try
            {
                // Save and CancelEdit set Thumbs, Description and TOC to DBNull in the dataset, so
                // they are read here for this Book_Id through App.adapterBooks' connection. A null
                // column leaves the row's value as it was, and any failure, such as a closed
                // connection, is swallowed and leaves the row unchanged.
                using (var cmd = new System.Data.OleDb.OleDbCommand(string.Format("SELECT Book_Id, Thumbs, Description, TOC FROM Books WHERE Book_Id = {0}", _bookrow.Book_Id), App.adapterBooks.Connection))
                using (var reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    while (reader.Read())
                    {
                        // Ordinals 1 to 3 follow the column order of the SELECT; ordinal 0 is
                        // Book_Id and is not read.
                        if (!reader.IsDBNull(1))
                            _bookrow["Thumbs"] = reader.GetValue(1);
                        if (!reader.IsDBNull(2))
                            _bookrow["Description"] = reader.GetString(2);
                        if (!reader.IsDBNull(3))
                            _bookrow["TOC"] = reader.GetString(3);
                    }
            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Builds a new, detached row from a scanned file, preferring the file's metadata and
        /// falling back to the scan's own name and ISBNs. The row is added to the table only by
        /// Save. Everything runs inside one try block, so an exception leaves the book only partly
        /// filled.
        /// </summary>
        internal GALRILORBook(ScanFile scanfile)
        {
            try
            {
                // The row comes from NewBooksRow and is not added to the table, so it stays
                // Detached; the Detached check below and Save both depend on that.
                _bookrow = App.ds.Books.NewBooksRow();
                FileFormat ff = scanfile.FileMetaData;
                if (ff != null)
                {
                    // Uses the Title property rather than the column, so PropertyChanged fires and
                    // SetSubtitle is refreshed; an empty metadata title falls back to the file
                    // name.
                    Title = !string.IsNullOrEmpty(ff.Title) ? ff.Title : scanfile.Name;

                    if (ff.Thumb != null)
                        _bookrow["Thumbs"] = ff.Thumb;

                    if (!string.IsNullOrEmpty(ff.Language))
                        BookRow.Lang = ff.Language;

                    // Authors not found by name are created through BaseAccess.AddAuthor at this
                    // point, before the book itself is saved.
                    SetAuthorsfromList(ff.ListAuthors);

                    if (!string.IsNullOrEmpty(ff.Publisher))
                    {
                        // Passing a null owner skips every prompt: an unknown publisher, series or
                        // genre is created directly instead of being offered in a dialog.
                        SetPublisherDialog(ff.Publisher, null);
                    }

                    if (!string.IsNullOrEmpty(ff.Series))
                    {
                        SetSeriesDialog(ff.Series, null);
                    }

                    if (!string.IsNullOrEmpty(ff.Genre))
                    {
                        SetGenreDialog(ff.Genre, null);
                    }

                    // The metadata date is copied without any check.
                    BookRow.Date = ff.Date;

                    if (!string.IsNullOrEmpty(ff.Description))
                        Description = ff.Description;

                    // Each ISBN comes from the metadata when it is present and otherwise from the
                    // value the scan detected; the two are chosen separately, so the row can mix
                    // sources.
                    BookRow.ISBN_10 = !string.IsNullOrEmpty(ff.ISBN_10) ? ff.ISBN_10 : scanfile.ISBN10;
                    BookRow.ISBN_13 = !string.IsNullOrEmpty(ff.ISBN_13) ? ff.ISBN_13 : scanfile.ISBN13;

                    // A page count that does not parse as an int, such as "xii", leaves Pages
                    // unset.
                    if (!string.IsNullOrEmpty(ff.Pages))
                    {
                        int pages = 0;
                        if (int.TryParse(ff.Pages, out pages))
                            BookRow.Pages = pages;
                    }
                }
                else
                {
                    Title = scanfile.Name;
                    BookRow.ISBN_10 = scanfile.ISBN10;
                    BookRow.ISBN_13 = scanfile.ISBN13;
                    // With no metadata the publication date defaults to now, matching what the
                    // full-access constructor does for new rows.
                    BookRow.Date = DateTime.Now;
                }

                if (_bookrow.RowState == DataRowState.Detached)
                {
                    _bookrow.Date_Add = DateTime.Now;
                    _bookrow.Last_Access = DateTime.Now;
                }

                // The BookFile setter splits the path into a Drive_Id and a Location and then
                // refreshes the cached file details.
                BookFile = scanfile.FullPath;

                //Thumbs
                if (Convert.IsDBNull(BookRow["Thumbs"]))
                {
                    // The scan's thumbnail arrives as an object: a non-empty byte array is stored
                    // directly as Thumbs, while a string runs the SetThumb command, which builds
                    // the thumbnail from FrontCover through ResizeThumb.
                    object obj = scanfile.Thumbnail;
                    try
                    {
                        byte[] raw = obj as byte[];
                        if (raw != null && raw.Length > 0)
                        {
                            BookRow["Thumbs"] = raw;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (obj is string)
                    {
                        SetThumb.Execute(null);
                    }

                }

                // Images wider or taller than Settings.Default.Properties_thumb_height are shrunk
                // with CreateResizedImage and stored as PNG. Width is tested against the height
                // setting too. For example, with a limit of 150, a 300x200 image is resized and a
                // 120x150 one is kept.
                if (!Convert.IsDBNull(BookRow["Thumbs"]))
                {
                    BitmapSource bmp = ImageHelper.ConvertByteArraytoImage(BookRow["Thumbs"] as byte[]);
                    if (bmp != null)
                    {
                        if (bmp.PixelHeight > Settings.Default.Properties_thumb_height || bmp.PixelWidth > Settings.Default.Properties_thumb_height)
                            BookRow["Thumbs"] = ImageHelper.ConvertImageToByteArray(ImageHelper.CreateResizedImage(bmp), ImageFormat.Png);
                    }
                }

            }
            catch (Exception)
            {
            }

        }

        #endregion //Constructors

        #region Public Methods

        /// <summary>
        /// Trims the name and cuts it to 254 characters, then looks for a publisher with that name,
        /// ignoring case. FirstOrDefault returns 0 when there is no match, so an id of 0 counts as
        /// not found. With an owner window the user confirms first and then edits the new row in
        /// EditPublisher; without one, the row is added at once.
        /// </summary>
        public void SetPublisherDialog(string publisher, Window owner)
        {
            if (string.IsNullOrEmpty(publisher))
                return;
            publisher = publisher.Trim();
            if (publisher.Length > 254)
                publisher = publisher.Substring(0, 254);

            int pub_id = App.ds.Publishers.Where(p => p.Name.ToLower() == publisher.ToLower()).Select(p => p.Pub_Id).FirstOrDefault<int>();
            if (pub_id != 0)
            {
                BookRow.Pub_Id = pub_id;
            }
            else
            {
                MessageBoxResult msr;
                if (owner != null)
                {
                    msr = System.Windows.MessageBox.Show(string.Format(StringResources.GPB_addnewpubmess, publisher), StringResources.GPB_addnewpublisher, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (msr == MessageBoxResult.OK)
                    {
                        EditPublisher mrg = new EditPublisher();
                        mrg.Owner = owner;
                        DataSet1.PublishersRow npub = App.ds.Publishers.NewPublishersRow();
                        npub.Name = publisher;
                        mrg.DataContext = npub;
                        // The book gets the publisher only if the dialog returns true; answering
                        // Cancel in the message box leaves Pub_Id unchanged and creates nothing.
                        if (mrg.ShowDialog().Value)
                        {
                            BaseAccess.AddPublisher(npub);
                            BookRow.Pub_Id = npub.Pub_Id;
                        }
                        else
                        {
                            // Rejects pending changes on the whole Publishers table, which undoes
                            // the new row along with any other uncommitted publisher edits.
                            App.ds.Publishers.RejectChanges();
                        }
                    }
                }
                else
                {
                    DataSet1.PublishersRow npub = App.ds.Publishers.NewPublishersRow();
                    npub.Name = publisher;
                    BaseAccess.AddPublisher(npub);
                    BookRow.Pub_Id = npub.Pub_Id;
                }
            }

        }

        /// <summary>
        /// Same flow as SetPublisherDialog, applied to the Series table: a case-insensitive match
        /// on the trimmed name, cut to 254 characters; otherwise a confirmed EditSeries dialog when
        /// an owner is given, or a direct add when it is not.
        /// </summary>
        public void SetSeriesDialog(string series, Window owner)
        {
            if (string.IsNullOrEmpty(series))
                return;
            series = series.Trim();
            if (series.Length > 254)
                series = series.Substring(0, 254);

            int ser_id = App.ds.Series.Where(s => s.Name.ToLower() == series.ToLower()).Select(s => s.Ser_Id).FirstOrDefault<int>();
            if (ser_id != 0)
            {
                BookRow.Ser_Id = ser_id;
                return;
            }
            else
            {
                MessageBoxResult msr;
                if (owner != null)
                {
                    msr = System.Windows.MessageBox.Show(string.Format(StringResources.GPB_addnewseriesmess, series), StringResources.GPB_addnewseries, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (msr == MessageBoxResult.OK)
                    {
                        EditSeries mrg = new EditSeries();
                        mrg.Owner = owner;

                        DataSet1.SeriesRow nseries = App.ds.Series.NewSeriesRow();
                        nseries.Name = series;
                        mrg.DataContext = nseries;
                        if (mrg.ShowDialog().Value)
                        {
                            BaseAccess.AddSeries(nseries);
                            BookRow.Ser_Id = nseries.Ser_Id;
                        }
                        else
                        {
                            // Rejects pending changes on the whole Series table, not only the row
                            // created here.
                            App.ds.Series.RejectChanges();
                            return;
                        }
                    }
                }
                else
                {
                    DataSet1.SeriesRow nseries = App.ds.Series.NewSeriesRow();
                    nseries.Name = series;
                    BaseAccess.AddSeries(nseries);
                    BookRow.Ser_Id = nseries.Ser_Id;
                }
            }

        }

        /// <summary>
        /// Same flow as SetPublisherDialog for genres, except that a new genre becomes a child of
        /// the row named exactly "Genres" (matched case-sensitively). If that row does not exist,
        /// no genre is created on either path and Gen_Id stays unchanged.
        /// </summary>
        public void SetGenreDialog(string genre, Window owner)
        {
            if (string.IsNullOrEmpty(genre))
                return;
            genre = genre.Trim();
            if (genre.Length > 254)
                genre = genre.Substring(0, 254);

            int gen_id = App.ds.Genre.Where(g => g.Name.ToLower() == genre.ToLower()).Select(g => g.Gen_Id).FirstOrDefault<int>();
            if (gen_id != 0)
            {
                BookRow.Gen_Id = gen_id;
                return;
            }
            else
            {
                MessageBoxResult msr;
                if (owner != null)
                {
                    msr = System.Windows.MessageBox.Show(string.Format(StringResources.GPB_addnewgenmess, genre), StringResources.GPB_addnewgenre, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (msr == MessageBoxResult.OK)
                    {
                        // The parent is looked up only after the user has confirmed, so a missing
                        // "Genres" row ends the flow silently without a dialog.
                        DataSet1.GenreRow gGenres = App.ds.Genre.Where(g => g.Name == "Genres").FirstOrDefault<DataSet1.GenreRow>();
                        if (gGenres != null)
                        {
                            EditGenre mrg = new EditGenre();
                            mrg.Owner = owner;

                            DataSet1.GenreRow ngenre = App.ds.Genre.NewGenreRow();
                            ngenre.Name = genre;
                            int parentid = gGenres.Gen_Id;
                            ngenre.Parent_Id = parentid;
                            mrg.DataContext = ngenre;
                            if (mrg.ShowDialog().Value)
                            {
                                BaseAccess.AddGenre(ngenre);
                                BookRow.Gen_Id = ngenre.Gen_Id;
                            }
                            else
                            {
                                // Rejects pending changes on the whole Genre table, not only the
                                // row created here.
                                App.ds.Genre.RejectChanges();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    DataSet1.GenreRow ngenre = App.ds.Genre.NewGenreRow();
                    ngenre.Name = genre;
                    DataSet1.GenreRow gGenres = App.ds.Genre.Where(g => g.Name == "Genres").FirstOrDefault<DataSet1.GenreRow>();
                    if (gGenres != null)
                    {
                        int parentid = gGenres.Gen_Id;
                        ngenre.Parent_Id = parentid;
                        BaseAccess.AddGenre(ngenre);
                        BookRow.Gen_Id = ngenre.Gen_Id;
                    }
                }
            }

        }

        #endregion //Public Methods

        #region Public Properties

        #region Books
        public DataSet1.BooksRow BookRow
        {
            get { return this._bookrow; }
        }

        /// <summary>
        /// Raw image bytes of the Thumbs column, or null when the column is DBNull. The setter also
        /// notifies ThumbImageSource, which is decoded from the same bytes, and refreshes
        /// ResetThumb because that command can only run when bytes are present.
        /// </summary>
        public byte[] Thumb
        {
            get
            {
                return _bookrow["Thumbs"] as byte[];
            }
            set
            {
                _bookrow["Thumbs"] = value;
                NotifyPropertyChanged("Thumb");
                NotifyPropertyChanged("ThumbImageSource");
                if (_resetThumb != null) _resetThumb.RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// The getter decodes the bytes again on every read. The setter encodes to JPEG and ignores
        /// null, so clearing the thumbnail has to go through Thumb.
        /// </summary>
        public ImageSource ThumbImageSource
        {
            get
            {
                return ImageHelper.ConvertByteArraytoImage(Thumb);
            }
            set
            {
                ImageSource src = value;
                if (src != null)
                {
                    _bookrow["Thumbs"] = ImageHelper.ConvertImageToByteArray(src, ImageFormat.Jpeg);
                    NotifyPropertyChanged("ThumbImageSource");
                    if (_resetThumb != null) _resetThumb.RaiseCanExecuteChanged();

                }
            }
        }

        /// <summary>
        /// A null column is shown as "New Book", and Save writes that same text into new rows that
        /// have no title. The setter refreshes SetSubtitle because that command depends on the
        /// title containing a colon.
        /// </summary>
        public string Title
        {
            get
            {
                return _bookrow.IsTitleNull() ? "New Book" : _bookrow.Title;
            }
            set
            {
                _bookrow.Title = value;
                NotifyPropertyChanged("Title");
                if (_setSubtitle != null) _setSubtitle.RaiseCanExecuteChanged();
            }
        }

        public string Subtitle
        {
            get
            {
                return _bookrow.Subtitle;
            }
            set
            {
                // Returning early on an unchanged value avoids a redundant row write and
                // PropertyChanged event.
                if (value == _bookrow.Subtitle)
                    return;
                _bookrow.Subtitle = value;
                NotifyPropertyChanged("Subtitle");

            }
        }

        /// <summary>
        /// Formats with the long date pattern "D" in the culture held by Settings.Default.language;
        /// a null Date column shows today's date rather than an empty string.
        /// </summary>
        public String DateToString()
        {
            if (!BookRow.IsDateNull())
            {
                DateTime dt = BookRow.Date;
                return dt.ToString("D", Settings.Default.language);
            }
            else
                return DateTime.Now.ToString("D", Settings.Default.language);
        }

        public String Date_AddToString()
        {
            if (!BookRow.IsDate_AddNull())
            {
                DateTime dt = BookRow.Date_Add;
                return dt.ToString("D", Settings.Default.language);
            }
            else
                return DateTime.Now.ToString("D", Settings.Default.language);
        }

        /// <summary>
        /// Reads a column named Genre; string.Format turns DBNull into an empty string. Publisher
        /// and Series below follow the same rule.
        /// </summary>
        public string Genre
        {
            get
            {
                return string.Format("{0}", _bookrow["Genre"]);
            }
        }

        public string Publisher
        {
            get
            {
                return string.Format("{0}", _bookrow["Publisher"]);
            }
        }

        public string Series
        {
            get
            {
                return string.Format("{0}", _bookrow["Series"]);
            }
        }

        /// <summary>
        /// True when another book in App.ds has the same ISBN_13; the book's own row is excluded by
        /// comparing Book_Id as a string.
        /// </summary>
        public bool IsISBNExists
        {
            get
            {
                return CheckIsISBNExists(BookRow.ISBN_13, BookRow.Book_Id.ToString());
            }
        }

        public string FrontCover
        {
            get
            {
                string fc = GetFullFrontCover(_bookrow);
                if (!string.IsNullOrEmpty(_bookrow.Front) && _bookrow.Front.StartsWith("http://"))
                {
                    return _bookrow.Front;
                }
                else
                {
                    return fc;
                }
            }
            set
            {
                if (!string.IsNullOrEmpty(value) && value.StartsWith("http://"))
                {
                    _bookrow.Front = value;
                    _bookrow.Drive_Front = -1;
                    NotifyPropertyChanged("FrontCover");
                    NotifyPropertyChanged("IsFrontCoverExists");
                    if (_setThumb != null) _setThumb.RaiseCanExecuteChanged();
                    return;
                }

                if (string.IsNullOrEmpty(value))
                {
                    _bookrow.SetDrive_FrontNull();
                    _bookrow.SetFrontNull();
                    NotifyPropertyChanged("FrontCover");
                    NotifyPropertyChanged("IsFrontCoverExists");
                    if (_setThumb != null) _setThumb.RaiseCanExecuteChanged();
                    return;
                }
                // For "D:\Covers\a.jpg" the root is "D:\"; it is matched against
                // LogicalDrives.Letter ignoring case, and Front becomes "Covers\a.jpg".
                string drive = Path.GetPathRoot(value);
                LogicalDrives drl = App.LOGICAL_DRIVES.Where(d => string.Compare(d.Letter, drive, true) == 0).FirstOrDefault<LogicalDrives>();
                if (drl != null)
                {
                    _bookrow.Front = value.Replace(drive, string.Empty);
                    // The drive row is found by serial, so a disk that comes back under another
                    // letter keeps its Drive_Id; only its stored Letter is rewritten through
                    // BaseAccess.UpdateDrive.
                    DataSet1.DrivesRow drow = App.ds.Drives.Where(d => d.Serial == drl.Serial).FirstOrDefault<DataSet1.DrivesRow>();
                    if (drow != null)
                    {
                        _bookrow.Drive_Front = drow.Drive_Id;
                        //Update drive if need
                        if (drl.Letter != drow.Letter)
                        {
                            drow.Letter = drl.Letter;
                            BaseAccess.UpdateDrive(drow);
                        }
                    }
                    else
                    {
                        //Add new Drive and Update Drive Info
                        int drid = BaseAccess.AddNewDrive(drl);
                        _bookrow.Drive_Front = drid;
                    }
                }
                else
                {
                    // An unknown root reloads the drive list once and calls the setter again; the
                    // notifications below are raised after that inner call as well.
                    if (!this._isUpdateDrives)
                    {
                        this._isUpdateDrives = true;
                        App.LoadDriveInfo();
                        this.FrontCover = value;
                    }
                }

                NotifyPropertyChanged("FrontCover");
                NotifyPropertyChanged("IsFrontCoverExists");
                if (_setThumb != null) _setThumb.RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// Same storage rules as FrontCover, applied to the Back and Drive_Back columns. In the URL
        /// and empty cases only BackCover is notified; SetThumb is not refreshed, since thumbnails
        /// come only from the front cover.
        /// </summary>
        public string BackCover
        {
            get
            {
                string fc = GetFullBackCover(_bookrow);
                if (!string.IsNullOrEmpty(_bookrow.Back) && _bookrow.Back.StartsWith("http://"))
                {
                    return _bookrow.Back;
                }
                else
                {
                    return fc;
                }
            }
            set
            {
                if (!string.IsNullOrEmpty(value) && value.StartsWith("http://"))
                {
                    _bookrow.Back = value;
                    _bookrow.Drive_Back = -1;
                    NotifyPropertyChanged("BackCover");
                    return;
                }

                if (string.IsNullOrEmpty(value))
                {
                    _bookrow.SetDrive_BackNull();
                    _bookrow.SetBackNull();
                    NotifyPropertyChanged("BackCover");
                    return;
                }

                string drive = Path.GetPathRoot(value);
                LogicalDrives drl = App.LOGICAL_DRIVES.Where(d => string.Compare(d.Letter, drive, true) == 0).FirstOrDefault<LogicalDrives>();
                if (drl != null)
                {
                    _bookrow.Back = value.Replace(drive, string.Empty);
                    DataSet1.DrivesRow drow = App.ds.Drives.Where(d => d.Serial == drl.Serial).FirstOrDefault<DataSet1.DrivesRow>();
                    if (drow != null)
                    {
                        _bookrow.Drive_Back = drow.Drive_Id;
                        //Update drive if need
                        if (drl.Letter != drow.Letter)
                        {
                            drow.Letter = drl.Letter;
                            BaseAccess.UpdateDrive(drow);
                        }
                    }
                    else
                    {
                        //Add new Drive and Update Drive Info
                        int drid = BaseAccess.AddNewDrive(drl);
                        _bookrow.Drive_Back = drid;
                    }
                }
                else
                {
                    if (!this._isUpdateDrives)
                    {
                        this._isUpdateDrives = true;
                        App.LoadDriveInfo();
                        this.BackCover = value;
                    }
                }

                NotifyPropertyChanged("BackCover");
                NotifyPropertyChanged("IsBackCoverExists");
            }
        }

        /// <summary>
        /// Location and Drive_Id store the book file. An empty value nulls both columns and returns
        /// before the cached file details are refreshed.
        /// </summary>
        public string BookFile
        {
            get
            {
                return GetBookFile(_bookrow);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _bookrow.SetDrive_IdNull();
                    _bookrow.SetLocationNull();
                    NotifyPropertyChanged("BookFile");
                    return;
                }

                // A separator is appended when the root lacks one, so "D:" can still match a
                // LogicalDrives letter in the form "D:\".
                string drive = Path.GetPathRoot(value);
                if (!drive.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    drive += Path.DirectorySeparatorChar.ToString();
                LogicalDrives drl = App.LOGICAL_DRIVES.Where(d => string.Compare(d.Letter, drive, true) == 0).FirstOrDefault<LogicalDrives>();
                if (drl != null)
                {
                    // For "D:\Books\x.pdf" Location becomes "Books\x.pdf", and GetBookFile later
                    // rebuilds the full path from the drive's letter.
                    _bookrow.Location = value.Replace(Path.GetPathRoot(value), string.Empty);
                    DataSet1.DrivesRow drow = App.ds.Drives.Where(d => d.Serial == drl.Serial).FirstOrDefault<DataSet1.DrivesRow>();
                    if (drow != null)
                    {
                        _bookrow.Drive_Id = drow.Drive_Id;
                        //Update drive if need
                        if (drl.Letter != drow.Letter)
                        {
                            drow.Letter = drl.Letter;
                            BaseAccess.UpdateDrive(drow);
                        }
                    }
                    else
                    {
                        //Add new Drive and Update Drive Info
                        int drid = BaseAccess.AddNewDrive(drl);
                        _bookrow.Drive_Id = drid;
                    }
                }
                else
                {
                    if (!_isUpdateDrives)
                    {
                        _isUpdateDrives = true;
                        App.LoadDriveInfo();
                        this.BookFile = value;
                    }
                }
                // Refreshes the existence flag, size, dates and icon for the new path and raises
                // their notifications.
                SetBookFileParameters();
                NotifyPropertyChanged("BookFile");
            }
        }

        /// <summary>
        /// Gives "[Name], Serial: N" for the drive that holds the book file, or an empty string
        /// when Location or Drive_Id is null or no Drives row matches.
        /// </summary>
        public string LocationDrive
        {
            get
            {
                string dn = string.Empty;
                if (!_bookrow.IsLocationNull() && !_bookrow.IsDrive_IdNull())
                {
                    DataSet1.DrivesRow drow = App.ds.Drives.FindByDrive_Id(_bookrow.Drive_Id);
                    if (drow != null)
                    {
                        dn = string.Format("[{0}], Serial: {1}", drow.Name, drow.Serial);
                    }

                }
                return dn;
            }
        }

        public string FrontDrive
        {
            get
            {
                string dn = string.Empty;
                if (!BookRow.IsFrontNull() && !BookRow.IsDrive_FrontNull())
                {
                    DataSet1.DrivesRow drow = App.ds.Drives.FindByDrive_Id(BookRow.Drive_Front);
                    if (drow != null)
                    {
                        dn = string.Format("[{0}], Serial: {1}", drow.Name, drow.Serial);
                    }

                }
                return dn;
            }
        }

        /// <summary>
        /// Chooses an icon path by the drive's Type text: only CDRom and Network get their own
        /// icons, and every other value, including unknown ones, uses the fixed-drive icon. When no
        /// Drives row is found the result is an empty string.
        /// </summary>
        public string DriveImage
        {
            get
            {
                DataSet1.DrivesRow drow = App.ds.Drives.FindByDrive_Id(_bookrow.Drive_Id);
                if (drow != null)
                    switch (drow.Type)
                    {
                        case "CDRom":
                            return "/Images/32/32drive_cdrom.png";
                        case "Fixed":
                            return "/Images/32/32drive_fixed.png";
                        case "Network":
                            return "/Images/32/32drive_network.png";
                        case "NoRootDirectory":
                            return "/Images/32/32drive_fixed.png";
                        case "Ram":
                            return "/Images/32/32drive_fixed.png";
                        case "Removable":
                            return "/Images/32/32drive_fixed.png";
                        case "Unknown":
                            return "/Images/32/32drive_fixed.png";
                        default:
                            return "/Images/32/32drive_fixed.png";
                    }
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a file name from ISBN_10, then ISBN_13, then Title, whichever is first non-empty,
        /// and removes every character that Path.GetInvalidFileNameChars lists. For example, the
        /// title "C#: Notes?" gives "C# Notes".
        /// </summary>
        public string SaveFileName
        {
            get
            {
                string ret = string.Empty;
                if (!_bookrow.IsISBN_10Null())
                    ret = BookRow.ISBN_10;
                if (string.IsNullOrEmpty(ret) && !_bookrow.IsISBN_13Null())
                    ret = BookRow.ISBN_13;
                if (string.IsNullOrEmpty(ret))
                    ret = Title;
                foreach (char ch in Path.GetInvalidFileNameChars())
                {
                    ret = ret.Replace(ch.ToString(), string.Empty);
                }
                return ret;
            }
        }

        #endregion Books

        public bool IsBookFilePDF
        {
            get
            {
                return _isBookFilePDF;
            }
        }

        public bool IsBookFileExists
        {
            get
            {
                return _isBookFileExists;
            }
        }

        /// <summary>
        /// Checks the disk on every read. A URL cover gives false because File.Exists returns false
        /// for it.
        /// </summary>
        public bool IsFrontCoverExists
        {
            get
            {
                string path = FrontCover;
                return !string.IsNullOrEmpty(path) && File.Exists(path);
            }
        }

        public bool IsBackCoverExists
        {
            get
            {
                string path = BackCover;
                return !string.IsNullOrEmpty(path) && File.Exists(path);
            }
        }

        /// <summary>
        /// Formats the drive name, then the letter without its trailing separator, then the serial;
        /// for example, Name "Data", Letter "D:\" and serial 1234 give "Data (D:), Serial: 1234".
        /// </summary>
        public string LocationBookFileDriveName
        {
            get
            {
                if (!_bookrow.IsLocationNull() && !_bookrow.IsDrive_IdNull())
                {
                    DataSet1.DrivesRow drow = App.ds.Drives.FindByDrive_Id(_bookrow.Drive_Id);
                    if (drow != null)
                    {
                        _locationBookFileDriveName = string.Format("{1} ({0}), Serial: {2}", drow.Letter.Trim(Path.DirectorySeparatorChar), drow.Name, drow.Serial);
                    }
                }
                return _locationBookFileDriveName;
            }
        }

        public byte[] IconBookFile
        {
            get
            {
                return _iconBookFile;
            }
        }

        public string BookFileExists
        {
            get
            {
                return _bookFileExists;
            }
        }

        /// <summary>
        /// Formatted through FileSizeFormatProvider with the "fs" format. The setter parses the
        /// text as an int into Size_Nature; text that does not parse, or a length above
        /// 2,147,483,647, stores 0.
        /// </summary>
        public string BookFileLenght
        {
            get
            {
                long fileLength = _bookFileLenght == 0 ? _bookrow.Size_Nature : _bookFileLenght;
                return string.Format(new FileSizeFormatProvider(), "{0:fs}", fileLength);
            }
            set
            {
                int ls = 0;
                int.TryParse(value, out ls);
                BookRow.Size_Nature = ls;
            }
        }

        public string BookFileLastAccess
        {
            get
            {
                return _bookFileLastAccess;
            }
        }

        public string BookFileLastWrite
        {
            get
            {
                return _bookFileLastWrite;
            }
        }

        #endregion

        #region Books Methods

        /// <summary>
        /// Joins the drive letter of the Drives row with id Drive_Front to the stored relative
        /// Front path. The result is empty when no row matches or Front is empty. URL values are
        /// handled by the FrontCover getter, not here.
        /// </summary>
        public static string GetFullFrontCover(DataSet1.BooksRow bookrow)
        {
            string ret = string.Empty;
            string drive = App.ds.Drives.Where(d => d.Drive_Id == bookrow.Drive_Front && !bookrow.IsDrive_FrontNull()).Select(d => d.Letter).FirstOrDefault<string>();
            if (drive != null && !string.IsNullOrEmpty(bookrow.Front))
                ret = Path.Combine(drive, bookrow.Front);
            return ret;
        }

        public static string GetFullBackCover(DataSet1.BooksRow bookrow)
        {
            string ret = string.Empty;
            string drive = App.ds.Drives.Where(d => d.Drive_Id == bookrow.Drive_Back && !bookrow.IsDrive_BackNull()).Select(d => d.Letter).FirstOrDefault<string>();
            if (drive != null && !string.IsNullOrEmpty(bookrow.Back))
                ret = Path.Combine(drive, bookrow.Back);
            return ret;
        }

        /// <summary>
        /// Same joining rule for the book file, using Drive_Id and Location; an empty result means
        /// no usable path, which callers treat as "no file".
        /// </summary>
        public static string GetBookFile(DataSet1.BooksRow bookrow)
        {
            string ret = string.Empty;
            string drive = App.ds.Drives.Where(d => d.Drive_Id == bookrow.Drive_Id && !bookrow.IsDrive_IdNull()).Select(d => d.Letter).FirstOrDefault<string>();
            if (drive != null && !string.IsNullOrEmpty(bookrow.Location))
                ret = Path.Combine(drive, bookrow.Location);
            return ret;
        }

        /// <summary>
        /// When the file exists, sets the PDF flag (extension ".pdf", ignoring case), writes the
        /// real length to Size_Nature through BookFileLenght, formats both timestamps in short date
        /// and time form, and stores the associated shell icon as PNG bytes. Any exception, or a
        /// missing file, switches to the placeholder values. The six notifications at the end fire
        /// in both cases.
        /// </summary>
        private void SetBookFileParameters()
        {
            string bookfilepath = BookFile;
            if (File.Exists(bookfilepath))
            {
                try
                {
                    _isBookFileExists = true;
                    NotifyPropertyChanged("IsBookFileExists");
                    // ToLower makes ".PDF" and ".pdf" both count as PDF.
                    _isBookFilePDF = Path.GetExtension(bookfilepath).ToLower() == ".pdf";
                    NotifyPropertyChanged("IsBookFilePDF");

                    FileInfo fi = new FileInfo(bookfilepath);
                    _bookFileExists = "YES";
                    BookFileLenght = fi.Length.ToString();
                    DateTime dt = fi.LastAccessTime;
                    _bookFileLastAccess = string.Format("{0} {1}", dt.ToShortDateString(), dt.ToShortTimeString());
                    dt = fi.LastWriteTime;
                    _bookFileLastWrite = string.Format("{0} {1}", dt.ToShortDateString(), dt.ToShortTimeString());
                    using (Icon myIcon = Icon.ExtractAssociatedIcon(bookfilepath))
                    {
                        if (myIcon != null)
                        {
                            Bitmap myBitmap = myIcon.ToBitmap();
                            MemoryStream ms = new MemoryStream();
                            myBitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            _iconBookFile = ms.ToArray();
                        }
                    }
                    fi = null;
                }
                catch (Exception)
                {
                    // A failure part way through keeps the values already set, such as
                    // _isBookFileExists = true, and overwrites only the text fields and the icon.
                    SetNullBookFileParametres();
                }
            }
            else
            {
                SetNullBookFileParametres();
            }
            NotifyPropertyChanged("BookFileExists");
            NotifyPropertyChanged("BookFileLenght");
            NotifyPropertyChanged("BookFileLastAccess");
            NotifyPropertyChanged("BookFileLastWrite");
            NotifyPropertyChanged("IconBookFile");
            NotifyPropertyChanged("LocationBookFileDriveName");
        }

        /// <summary>
        /// Marks the file as absent with "NO" and "-" placeholders. While a path is still recorded,
        /// an icon is still requested from ExtractIconClass for it; with no path the icon is
        /// cleared. The existence and PDF flags are not changed here.
        /// </summary>
        private void SetNullBookFileParametres()
        {
            _bookFileExists = "NO";
            _bookFileLastAccess = "-";
            _bookFileLastWrite = "-";
            if (!string.IsNullOrEmpty(BookFile))
            {
                MemoryStream ms = new MemoryStream();
                ExtractIconClass.GetIconImage(BookFile).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                _iconBookFile = ms.ToArray();
            }
            else
            {
                _iconBookFile = null;
            }
        }

        /// <summary>
        /// Dimension is stored as "HxLxW". Each setter rebuilds the whole string from its own new
        /// value and the other two getters, and empty input becomes "0". For example, "24x17x3"
        /// with Width set to "2" becomes "24x17x2".
        /// </summary>
        public string Height
        {
            get
            {
                string res = GetHeight(_bookrow).ToString();
                return string.IsNullOrEmpty(res) ? "0" : res;
            }
            set
            {
                string v = string.IsNullOrEmpty(value) ? "0" : value;
                _bookrow.Dimension = string.Format("{0}x{1}x{2}", v, Lenght, Width);
                NotifyPropertyChanged("Height");
            }
        }

        public string Width
        {
            get
            {
                string res = GetWidth(_bookrow).ToString();
                return string.IsNullOrEmpty(res) ? "0" : res;
            }
            set
            {
                string v = string.IsNullOrEmpty(value) ? "0" : value;
                _bookrow.Dimension = string.Format("{0}x{1}x{2}", Height, Lenght, v);
                NotifyPropertyChanged("Width");
            }
        }

        public string Lenght
        {
            get
            {
                string res = GetLenght(_bookrow).ToString();
                return string.IsNullOrEmpty(res) ? "0" : res;
            }
            set
            {
                string v = string.IsNullOrEmpty(value) ? "0" : value;
                _bookrow.Dimension = string.Format("{0}x{1}x{2}", Height, v, Width);
                NotifyPropertyChanged("Lenght");
            }
        }

        /// <summary>
        /// Splits on lowercase 'x' only; a missing or unparsable part gives 0. For example, "24x17"
        /// yields height 24, length 17 and width 0. Parsing uses the current culture.
        /// </summary>
        public static double GetHeight(DataSet1.BooksRow bookrow)
        {
            string dimension = bookrow.Dimension;
            Double res = 0.0;
            if (!string.IsNullOrEmpty(dimension))
            {
                string[] sr = dimension.Split(new char[] { 'x' });
                if (sr.Length >= 0)
                    Double.TryParse(sr[0], out res);

            }
            return res;
        }

        public static double GetWidth(DataSet1.BooksRow bookrow)
        {
            string dimension = bookrow.Dimension;
            Double res = 0.0;
            if (!string.IsNullOrEmpty(dimension))
            {
                string[] sr = dimension.Split(new char[] { 'x' });
                if (sr.Length >= 3)
                    Double.TryParse(sr[2], out res);

            }
            return res;
        }

        public static double GetLenght(DataSet1.BooksRow bookrow)
        {
            string dimension = bookrow.Dimension;
            Double res = 0.0;
            if (!string.IsNullOrEmpty(dimension))
            {
                string[] sr = dimension.Split(new char[] { 'x' });
                if (sr.Length >= 2)
                    Double.TryParse(sr[1], out res);
            }
            return res;
        }

        /// <summary>
        /// One, two or three parts fill Height, Lenght and Width in that order, each through its
        /// setter, so every assignment rewrites Dimension and raises its own notification. Input
        /// with four or more parts, such as "24x17x3x1", changes nothing. A null argument throws at
        /// Split.
        /// </summary>
        public void SetDimension(string dim)
        {
            #region dim Format
            // dim = HxLxW
            // H - Height (Höhe)
            // L - Lenght (Länge)
            // W - Width  (Breite)
            #endregion
            string[] dims = dim.Split(new char[] { 'x' });
            switch (dims.Length)
            {
                case 0:
                    break;
                case 1:
                    this.Height = dims[0];
                    break;
                case 2:
                    this.Height = dims[0];
                    this.Lenght = dims[1];
                    break;
                case 3:
                    this.Height = dims[0];
                    this.Lenght = dims[1];
                    this.Width = dims[2];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Plain text is converted to RTF when the call runs on the UI thread. Off that thread it
        /// is stored as plain text, because the conversion builds a WPF RichTextBox. Text that
        /// already contains "{\rtf1\" is stored unchanged, and so are null or empty values. The
        /// getter returns "" for DBNull.
        /// </summary>
        public string Description
        {
            get
            {
                return string.Format("{0}", BookRow["Description"]);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    if (!value.Contains(@"{\rtf1\"))
                    {
                        if (System.Windows.Application.Current.CheckAccess())
                            BookRow["Description"] = ConvertToRTf(value);
                        else
                            BookRow["Description"] = value;
                    }
                    else
                    {
                        BookRow["Description"] = value;
                    }
                else
                {
                    BookRow["Description"] = value;
                }
                NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Loads the text into a throwaway RichTextBox through the
        /// RichTextboxAssistant.BoundDocument attached property, forces black text on a white
        /// background, saves the whole range as RTF and decodes the bytes as UTF-8. Any exception
        /// returns an empty string, which the callers then store.
        /// </summary>
        protected static string ConvertToRTf(string text)
        {
            string ret = string.Empty;
            try
            {
                System.Windows.Controls.RichTextBox rtb = new System.Windows.Controls.RichTextBox();
                rtb.SetValue(RichTextboxAssistant.BoundDocument, text);
                TextRange range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
                range.ApplyPropertyValue(TextElement.ForegroundProperty, System.Windows.Media.Brushes.Black);
                range.ApplyPropertyValue(TextElement.BackgroundProperty, System.Windows.Media.Brushes.White);
                using (MemoryStream ms = new MemoryStream())
                {
                    range.Save(ms, System.Windows.DataFormats.Rtf);
                    ret = Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Same storage rules as Description, applied to the TOC column.
        /// </summary>
        public string TOC
        {
            get
            {
                return string.Format("{0}", BookRow["TOC"]);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    if (!value.Contains(@"{\rtf1\"))
                    {
                        if (System.Windows.Application.Current.CheckAccess())
                            BookRow["TOC"] = ConvertToRTf(value);
                        else
                            BookRow["TOC"] = value;
                    }
                    else
                    {
                        BookRow["TOC"] = value;
                    }
                else
                {
                    BookRow["TOC"] = value;
                }
                NotifyPropertyChanged("TOC");
            }
        }

        public ObservableCollection<DataSet1.AuthorsRow> ListAuthors
        {
            get { return _listAuthors; }
        }

        /// <summary>
        /// Matches each non-empty name against existing authors exactly, ignoring case. Names with
        /// no match are trimmed, cut to 254 characters and added at once through
        /// BaseAccess.AddAuthor. Nothing stops the same author from being appended twice, and a
        /// null list throws.
        /// </summary>
        public void SetAuthorsfromList(List<string> lstAuthors)
        {
            DataSet1.AuthorsRow au;
            foreach (string author in lstAuthors)
            {
                if (!string.IsNullOrEmpty(author))
                {
                    au = App.ds.Authors.Where(a => string.Compare(a.Name, author, true) == 0).FirstOrDefault<DataSet1.AuthorsRow>();
                    if (au != null)
                        ListAuthors.Add(au);
                    else
                    {
                        string _author = author.Trim();
                        if (!string.IsNullOrEmpty(_author) && _author.Length > 254)
                            _author = _author.Substring(0, 254);
                        //Add new Author
                        DataSet1.AuthorsRow nauthor = App.ds.Authors.NewAuthorsRow();
                        nauthor.Name = _author;
                        BaseAccess.AddAuthor(nauthor);
                        ListAuthors.Add(nauthor);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the stored links with ListAuthors. In the example of stored {A, B} and a list
        /// of {B, C}, the A link row is deleted and a C link row is added, and
        /// BaseAccess.UpdateBook_AuthorChanges then sends the changes. Except compares DataRow
        /// references and returns distinct items, so both sides must hold rows from App.ds, and a
        /// duplicate in ListAuthors still creates only one link.
        /// </summary>
        public void SetAuthors(int newBookId)
        {
            List<DataSet1.AuthorsRow> lstAU = new List<DataSet1.AuthorsRow>();
            DataSet1.AuthorsRow au;
            foreach (DataSet1.Book_AuthorRow ba in _bookrow.GetBook_AuthorRows())
            {
                au = ba.GetParentRow("Authors_Book_Author") as DataSet1.AuthorsRow;
                lstAU.Add(au);
            }

            ///Delete authors from Book_Author
            IEnumerable<DataSet1.AuthorsRow> delauthors = lstAU.Except(ListAuthors);
            DataRow drbook;
            foreach (DataSet1.AuthorsRow author in delauthors)
            {
                // The link to delete is found by newBookId together with the author id; the stored
                // list above was read through the row's own relation.
                drbook = App.ds.Book_Author.Select(string.Format("Book_Id = {0} AND Author_Id = {1}", newBookId, author.Author_Id)).FirstOrDefault();
                if (drbook != null)
                    drbook.Delete();
            }

            ///Add new authors to Book_Author
            IEnumerable<DataSet1.AuthorsRow> addauthors = ListAuthors.Except(lstAU);
            foreach (DataSet1.AuthorsRow author in addauthors)
            {
                DataSet1.Book_AuthorRow rba = App.ds.Book_Author.NewBook_AuthorRow();
                rba.Book_Id = newBookId;
                rba.Author_Id = author.Author_Id;
                App.ds.Book_Author.AddBook_AuthorRow(rba);
            }

            BaseAccess.UpdateBook_AuthorChanges();
        }

        /// <summary>
        /// Turns names stored as "Last, First" into "First Last" and joins them with ", ". For
        /// example, "B, A" gives "A B". Only the first two comma parts are used, so "X, Y, Z" gives
        /// "Y X". Null rows and empty names are skipped.
        /// </summary>
        public string AuthorsToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ListAuthors.Count; i++)
                if (ListAuthors[i] != null && !string.IsNullOrEmpty(ListAuthors[i].Name))
                {
                    string[] str = ListAuthors[i].Name.Split(new char[] { ',' });
                    if (sb.Length != 0)
                        sb.Append(", ");
                    if (str.Length > 1)
                        sb.Append(string.Format("{0} {1}", str[1].Trim(), str[0].Trim()));
                    else
                        sb.Append(ListAuthors[i].Name.Trim());
                }
            return sb.ToString();
        }

        #endregion //Book Methods

        #region SoltaRia Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Ordinal match on ISBN_13 that leaves out the book whose Book_Id, as text, equals
        /// book_id; an empty ISBN always gives false.
        /// </summary>
        public static bool CheckIsISBNExists(string isbn13, string book_id)
        {
            if (!string.IsNullOrEmpty(isbn13))
            {
                var dr = App.ds.Books.Where(b => string.Compare(b.ISBN_13, isbn13) == 0 && string.Compare(b.Book_Id.ToString(), book_id) != 0);
                if (dr != null && dr.Count() > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Uses a DataTable.Select filter with single quotes doubled, and counts every book,
        /// including the one being edited.
        /// </summary>
        public static bool CheckIsISBNExists(string isbn13)
        {

            if (!string.IsNullOrEmpty(isbn13))
            {
                DataRow[] drs = App.ds.Books.Select(string.Format("ISBN_13 = '{0}'", isbn13.Replace("'", "''")));
                if (drs.Length > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Full-access save, which also syncs author links.
        /// </summary>
        public void Save()
        {
            Save(true);
        }

        /// <summary>
        /// Refuses to save once the Books table holds 50 or more rows: it shows a message and
        /// cancels the edit. For existing rows it updates Last_Access and View_Count. The row goes
        /// to BaseAccess.AddBook when detached and to UpdateBook otherwise, so the new Book_Id is
        /// known before SetAuthors runs.
        /// </summary>
        public void Save(bool IsFullAccess)
        {
            try
            {
                if (App.ds.Books.Count >= 50)
                {
                    System.Windows.MessageBox.Show(StringResources.Main_demo_mess, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    CancelEdit();
                    return;
                }
                if (_bookrow.RowState != DataRowState.Detached)
                {
                    BookRow.Last_Access = DateTime.Now;
                    // Every save of an existing book counts as a view.
                    BookRow.View_Count++;
                }
                else if (BookRow.IsTitleNull())
                {
                    BookRow.Title = "New Book";
                }

                // EndEdit must come before the add or update so that the proposed values become
                // current.
                _bookrow.EndEdit();

                if (_bookrow.RowState == DataRowState.Detached)
                {
                    BaseAccess.AddBook(_bookrow);
                }
                else
                {
                    BaseAccess.UpdateBook(_bookrow);
                }

                if (IsFullAccess)
                    SetAuthors(_bookrow.Book_Id);

                // After saving, the three large columns are blanked and AcceptChanges marks the
                // row Unchanged, so the blanking is not written back; the full-access constructor
                // reloads them the next time the book is opened.
                _bookrow.BeginEdit();
                _bookrow["Thumbs"] = DBNull.Value;
                _bookrow["Description"] = DBNull.Value;
                _bookrow["TOC"] = DBNull.Value;
                _bookrow.EndEdit();
                _bookrow.AcceptChanges();
            }
            catch (Exception exm)
            {
                // Rejects pending changes on the whole Books, Authors and Book_Author tables, not
                // only this book's rows. The literal "\r\n" sequences in the resource text become
                // real line breaks, and the exception text follows.
                App.ds.Books.RejectChanges();
                App.ds.Authors.RejectChanges();
                App.ds.Book_Author.RejectChanges();
                System.Windows.Forms.MessageBox.Show(
                    string.Concat(StringResources.GALRILOR_errorsavebook.Replace(@"\r\n", "\r\n"), exm),
                    StringResources.GALRILOR_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the book's Book_Author rows first, takes only the Book_Author table from
        /// App.ds.GetChanges(), sends it to BaseAccess.UpdateBook_AuthorsTable and accepts it. Only
        /// then is the book row deleted and passed to BaseAccess.UpdateBook. A failure rejects
        /// changes on all three tables and shows the error.
        /// </summary>
        public static void Delete(DataSet1.BooksRow bookrow)
        {
            try
            {
                DataRow[] drs = App.ds.Book_Author.Select(string.Format("Book_Id = {0}", bookrow.Book_Id));
                if (drs != null && drs.Length > 0)
                {
                    foreach (DataRow drv in drs)
                    {
                        drv.Delete();
                    }
                }

                using (DataSet1 changeDataSet = App.ds.GetChanges() as DataSet1)
                {
                    if (changeDataSet != null)
                    {
                        using (DataSet1.Book_AuthorDataTable tBook_Author = (changeDataSet.Tables["Book_Author"] as DataSet1.Book_AuthorDataTable))
                        {
                            if (tBook_Author != null)
                            {
                                BaseAccess.UpdateBook_AuthorsTable(tBook_Author);
                                App.ds.Book_Author.AcceptChanges();
                            }
                        }
                    }

                    // This runs even when GetChanges returned null, so the book row is still
                    // deleted when it has no links.
                    bookrow.Delete();
                    BaseAccess.UpdateBook(bookrow);
                    App.ds.Books.AcceptChanges();
                }
            }
            catch (Exception exm)
            {
                App.ds.Books.RejectChanges();
                App.ds.Authors.RejectChanges();
                App.ds.Book_Author.RejectChanges();
                System.Windows.Forms.MessageBox.Show(string.Concat(StringResources.GALRILOR_errorsavebook, exm), StringResources.GALRILOR_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For a stored row, RejectChanges restores the last accepted values; then the large
        /// columns are blanked and accepted again, as Save does. For a new row, pending changes on
        /// the whole Books table are rejected.
        /// </summary>
        public void CancelEdit()
        {
            if (_bookrow.RowState != DataRowState.Detached)
            {
                _bookrow.RejectChanges();
                _bookrow["Thumbs"] = DBNull.Value;
                _bookrow["Description"] = DBNull.Value;
                _bookrow["TOC"] = DBNull.Value;
                _bookrow.AcceptChanges();
            }
            else
                App.ds.Books.RejectChanges();
        }

        /// <summary>
        /// Copying the handler to a local first keeps a concurrent unsubscribe from turning it null
        /// between the check and the call.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        /// <summary>
        /// The Conditional attribute removes calls to this method unless DEBUG is defined; it looks
        /// the name up among the object's properties through TypeDescriptor.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // verify that the property name matches a real,  
            // public, instance property on this object  
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;
            }
        }

        #endregion //SoltaRia Members

        #region IDataErrorInfo Members
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Returns one message for the named column, or null when the value is valid or the column
        /// is not checked. Empty ISBNs are errors too. Because the Title getter turns a null column
        /// into "New Book", only an empty-string title is reported.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;
                if (columnName == "ISBN_13")
                {
                    if (string.IsNullOrEmpty(this.ISBN_13))
                        result = "ISBN-13 is empty";
                    else if (!ISBN.CheckISBN13(this.ISBN_13))
                        result = "ISBN-13 is not correct!";
                }
                else if (columnName == "ISBN_10")
                {
                    if (string.IsNullOrEmpty(this.ISBN_10))
                        result = "ISBN-10 is empty";
                    else if (!ISBN.CheckISBN10(this.ISBN_10))
                        result = "ISBN-10 is not correct!";
                }
                else if (columnName == "Title")
                {
                    if (string.IsNullOrEmpty(this.Title))
                        result = "Title is cann't be empty";
                }
                return result;
            }
        }
        #endregion //IDataErrorInfo Members


        #region [Perform] commands

        #region ISBN

        /// <summary>
        /// An unchanged value returns early. A change also notifies IsISBNExists and refreshes
        /// SetISBN_10, SetISBN_13 and SetLanguage, whose CanExecute results read the ISBNs.
        /// </summary>
        public string ISBN_13
        {
            get { return _bookrow.ISBN_13; }
            set
            {
                if (value == _bookrow.ISBN_13)
                    return;
                _bookrow.ISBN_13 = value;
                NotifyPropertyChanged("ISBN_13");
                NotifyPropertyChanged("IsISBNExists");

                if (_setISBN_10 != null) _setISBN_10.RaiseCanExecuteChanged();
                if (_setISBN_13 != null) _setISBN_13.RaiseCanExecuteChanged();
                if (_setLanguage != null) _setLanguage.RaiseCanExecuteChanged();

            }
        }

        public string ISBN_10
        {
            get { return _bookrow.ISBN_10; }
            set
            {
                if (value == _bookrow.ISBN_10)
                    return;
                _bookrow.ISBN_10 = value;
                NotifyPropertyChanged("ISBN_10");
                NotifyPropertyChanged("IsISBNExists");

                if (_setISBN_10 != null) _setISBN_10.RaiseCanExecuteChanged();
                if (_setISBN_13 != null) _setISBN_13.RaiseCanExecuteChanged();
                if (_setLanguage != null) _setLanguage.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Each command is created on its first get, and setters refresh it only after that, so the
        /// null checks in the setters matter.
        /// </summary>
        DelegateCommand _setISBN_10 = null;
        public ICommand SetISBN_10
        {
            get
            {
                if (_setISBN_10 == null)
                    _setISBN_10 = new DelegateCommand(SetISBN_10fromISBN13, CanSetISBN_10, true);
                return _setISBN_10;
            }
        }

        /// <summary>
        /// Converts the current ISBN_13 through ISBN.ConvertISBN13toISBN10 and assigns it through
        /// the property, which raises notifications and refreshes the commands.
        /// </summary>
        void SetISBN_10fromISBN13()
        {
            ISBN_10 = ISBN.ConvertISBN13toISBN10(ISBN_13);
        }

        bool CanSetISBN_10()
        {
            return !string.IsNullOrEmpty(this.ISBN_13);
        }

        DelegateCommand _setISBN_13 = null;
        public ICommand SetISBN_13
        {
            get
            {
                if (_setISBN_13 == null)
                    _setISBN_13 = new DelegateCommand(SetISBN_13fromISBN10, CanSetISBN_13, true);
                return _setISBN_13;
            }
        }

        /// <summary>
        /// Converts in the other direction, from ISBN_10 to ISBN_13, through the ISBN_13 setter.
        /// </summary>
        void SetISBN_13fromISBN10()
        {
            ISBN_13 = ISBN.ConvertISBN10toISBN13(ISBN_10);
        }

        bool CanSetISBN_13()
        {
            return !string.IsNullOrEmpty(this.ISBN_10);
        }

        #endregion //ISBN

        #region SubTitle
        DelegateCommand _setSubtitle = null;
        public ICommand SetSubtitle
        {
            get
            {
                if (_setSubtitle == null)
                    _setSubtitle = new DelegateCommand(SetSubtitlefromTitle, CanSetSubtitle, true);
                return _setSubtitle;
            }
        }

        void SetSubtitlefromTitle()
        {
            GetSubtitlefromTitle();
        }

        /// <summary>
        /// The command is available only while the title contains a colon; the Title setter
        /// refreshes it.
        /// </summary>
        bool CanSetSubtitle()
        {
            return !string.IsNullOrEmpty(this.Title) && this.Title.Contains(Convert.ToChar(":"));
        }

        /// <summary>
        /// Splits at the first colon. For "Main: Sub: More", Title becomes "Main" and Subtitle
        /// becomes "Sub: More", because Remove drops the new title plus one character. A title that
        /// starts with a colon leaves both properties unchanged.
        /// </summary>
        public void GetSubtitlefromTitle()
        {
            string title = Title;
            string[] strs = title.Split(new char[] { ':' });
            if (strs.Length >= 2 && !string.IsNullOrEmpty(strs[0]))
            {
                Title = strs[0].Trim();
                Subtitle = title.Remove(0, (Title.Length + 1)).Trim();
                NotifyPropertyChanged("Title");
                NotifyPropertyChanged("Subtitle");
            }
        }
        #endregion //SubTitle

        #region Genre

        /// <summary>
        /// SetGenreNull uses -1 to mean no genre; CanSetGenreNull allows clearing only while the
        /// column is set and not already -1.
        /// </summary>
        public int Gen_Id
        {
            get { return _bookrow.Gen_Id; }
            set
            {
                if (value == _bookrow.Gen_Id)
                    return;
                _bookrow.Gen_Id = value;
                NotifyPropertyChanged("Gen_Id");

                if (_setGenreNull != null) _setGenreNull.RaiseCanExecuteChanged();
            }
        }

        DelegateCommand _setGenreNull = null;
        public ICommand SetGenreNull
        {
            get
            {
                if (_setGenreNull == null)
                    _setGenreNull = new DelegateCommand(SetBookGenreNull, CanSetGenreNull, true);
                return _setGenreNull;
            }
        }

        /// <summary>
        /// Assigns through Gen_Id, so the command's CanExecute is refreshed and it greys out once
        /// the genre is cleared.
        /// </summary>
        void SetBookGenreNull()
        {
            Gen_Id = -1;
        }

        bool CanSetGenreNull()
        {
            return !_bookrow.IsGen_IdNull() && _bookrow.Gen_Id != -1;
        }

        #endregion //Genre

        #region Publisher
        /// <summary>
        /// Same -1 rule as Gen_Id, for the publisher.
        /// </summary>
        public int Pub_Id
        {
            get { return _bookrow.Pub_Id; }
            set
            {
                if (value == _bookrow.Pub_Id)
                    return;
                _bookrow.Pub_Id = value;
                NotifyPropertyChanged("Pub_Id");

                if (_setPublisherNull != null) _setPublisherNull.RaiseCanExecuteChanged();
            }
        }

        DelegateCommand _setPublisherNull = null;
        public ICommand SetPublisherNull
        {
            get
            {
                if (_setPublisherNull == null)
                    _setPublisherNull = new DelegateCommand(SetBookPublisherNull, CanSetPublisherNull, true);
                return _setPublisherNull;
            }
        }

        void SetBookPublisherNull()
        {
            Pub_Id = -1;
        }

        bool CanSetPublisherNull()
        {
            return !_bookrow.IsPub_IdNull() && _bookrow.Pub_Id != -1;
        }

        #endregion //Publisher

        #region Series

        /// <summary>
        /// Same -1 rule as Gen_Id, for the series.
        /// </summary>
        public int Ser_Id
        {
            get { return _bookrow.Ser_Id; }
            set
            {
                if (value == _bookrow.Ser_Id)
                    return;
                _bookrow.Ser_Id = value;
                NotifyPropertyChanged("Ser_Id");

                if (_setSeriesNull != null) _setSeriesNull.RaiseCanExecuteChanged();
            }
        }

        DelegateCommand _setSeriesNull = null;
        public ICommand SetSeriesNull
        {
            get
            {
                if (_setSeriesNull == null)
                    _setSeriesNull = new DelegateCommand(SetBookSeriesNull, CanSetSeriesNull, true);
                return _setSeriesNull;
            }
        }

        void SetBookSeriesNull()
        {
            Ser_Id = -1;
        }

        bool CanSetSeriesNull()
        {
            return !_bookrow.IsSer_IdNull() && Ser_Id != -1;
        }

        #endregion //Series

        #region Language

        public string Language
        {
            get { return _bookrow.Lang; }
            set
            {
                if (value == _bookrow.Lang)
                    return;
                _bookrow.Lang = value;
                NotifyPropertyChanged("Language");
            }
        }

        DelegateCommand _setLanguage = null;
        public ICommand SetLanguage
        {
            get
            {
                if (_setLanguage == null)
                    _setLanguage = new DelegateCommand(SetLanguageFromISBN, CanSetLanguageFromISBN, true);
                return _setLanguage;
            }
        }

        void SetLanguageFromISBN()
        {
            Language = GetLanguageFormISBN(ISBN_10, ISBN_13);
        }

        bool CanSetLanguageFromISBN()
        {
            return !string.IsNullOrEmpty(ISBN_10) || !string.IsNullOrEmpty(ISBN_13);
        }

        public string GetLanguageFormISBN()
        {
            return GetLanguageFormISBN(BookRow.ISBN_10, BookRow.ISBN_13);
        }

        public static string GetLanguageFormISBN(DataSet1.BooksRow bookrow)
        {
            return GetLanguageFormISBN(bookrow.ISBN_10, bookrow.ISBN_13);
        }

        /// <summary>
        /// A valid ISBN-10 is preferred. Otherwise a valid ISBN-13 is converted to ISBN-10 and used
        /// for the lookup; with neither valid the result is an empty string.
        /// </summary>
        public static string GetLanguageFormISBN(string isbn10, string isbn13)
        {
            if (!string.IsNullOrEmpty(isbn10) && ISBN.CheckISBN10(isbn10))
            {
                return Getlanguage(isbn10);
            }
            else if (!string.IsNullOrEmpty(isbn13) && ISBN.CheckISBN13(isbn13))
            {
                return Getlanguage(ISBN.ConvertISBN13toISBN10(isbn13));
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the language of the first ISBNPrefix row whose Prefix, as text, starts the
        /// ISBN-10. When a shorter and a longer prefix both match, the row that comes first in the
        /// table wins; no match gives an empty string.
        /// </summary>
        private static string Getlanguage(string isbn10)
        {
            string language;
            if (!string.IsNullOrEmpty(isbn10))
            {
                language = App.ds.ISBNPrefix.Where(lang => isbn10.StartsWith(lang.Prefix.ToString())).Select(lang => lang.Language).FirstOrDefault<string>();
                if (language != null)
                    return language;
            }
            return string.Empty;
        }

        #endregion //Language

        #region Thumb

        DelegateCommand _resetThumb = null;
        public ICommand ResetThumb
        {
            get
            {
                if (_resetThumb == null)
                    _resetThumb = new DelegateCommand(ResetBookThumb, CanResetThumb, true);
                return _resetThumb;
            }
        }

        /// <summary>
        /// Clears Thumbs and then sets FrontCover to null, which nulls Front and Drive_Front and
        /// refreshes SetThumb.
        /// </summary>
        void ResetBookThumb()
        {
            Thumb = null;
            FrontCover = null;
        }

        bool CanResetThumb()
        {
            return Thumb != null && Thumb.Length > 0;
        }

        DelegateCommand _setThumb = null;
        public ICommand SetThumb
        {
            get
            {
                if (_setThumb == null)
                    _setThumb = new DelegateCommand(SetBookThumb, CanSetThumb, true);
                return _setThumb;
            }
        }

        /// <summary>
        /// Any exception from ResizeThumb is swallowed, so the command fails silently.
        /// </summary>
        void SetBookThumb()
        {
            try
            {
                ResizeThumb();
            }
            catch (Exception)
            {
            }
        }

        bool CanSetThumb()
        {
            return !string.IsNullOrEmpty(FrontCover);
        }

        /// <summary>
        /// Reads the whole cover file into memory before decoding. An image larger than
        /// Properties_thumb_height in either dimension is shrunk; in both cases the stored thumb is
        /// JPEG. A URL or missing cover leaves Thumb unchanged.
        /// </summary>
        public void ResizeThumb()
        {
            string path = FrontCover;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                try
                {
                    BitmapImage myBitmapImage = new BitmapImage();
                    myBitmapImage.CacheOption = BitmapCacheOption.None;
                    myBitmapImage.BeginInit();
                    using (MemoryStream ms = new MemoryStream(System.IO.File.ReadAllBytes(path)))
                    {
                        myBitmapImage.StreamSource = ms;
                        myBitmapImage.EndInit();
                        if (myBitmapImage.PixelHeight > Settings.Default.Properties_thumb_height || myBitmapImage.PixelWidth > Settings.Default.Properties_thumb_height)
                            Thumb = ImageHelper.ConvertImageToByteArray(ImageHelper.CreateResizedImage(myBitmapImage), ImageFormat.Jpeg);
                        else
                            Thumb = ImageHelper.ConvertImageToByteArray(myBitmapImage, ImageFormat.Jpeg);
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        #endregion //Thumb

        /// <summary>
        /// Selection lives in App.MarkedBooks, keyed by Book_Id, not in the row. Setting true twice
        /// adds the id only once, and no PropertyChanged is raised.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return App.MarkedBooks.Contains(BookRow.Book_Id);
            }
            set
            {
                if (value && !App.MarkedBooks.Contains(BookRow.Book_Id))
                {
                    App.MarkedBooks.Add(BookRow.Book_Id);
                }
                else if (!value)
                {
                    App.MarkedBooks.Remove(BookRow.Book_Id);
                }
            }
        }

        /// <summary>
        /// Stored in the row's Sources column and mirrored into App.favoritsBooks; setting true
        /// twice adds the id only once.
        /// </summary>
        public bool IsFavorits
        {
            get
            {
                return BookRow.Sources;
            }
            set
            {
                BookRow.Sources = value;
                if (value && !App.favoritsBooks.Contains(BookRow.Book_Id))
                {
                    App.favoritsBooks.Add(BookRow.Book_Id);
                }
                else if (!value)
                {
                    App.favoritsBooks.Remove(BookRow.Book_Id);
                }

            }
        }

        /// <summary>
        /// The stored int is scaled by 2/10. For example, 20 reads as 4.0, and setting 4.0 stores
        /// (4/2)*10 = 20. The cast truncates, so setting 2.5 stores 12, which reads back as 2.4.
        /// </summary>
        public double? Rating
        {
            get
            {
                double res = BookRow.Rating * 2.0 / 10.0;
                return new double?(res);
            }
            set
            {
                BookRow.Rating = (int)((value / 2) * 10);
            }
        }

        #endregion //Command Perform

    }
}
