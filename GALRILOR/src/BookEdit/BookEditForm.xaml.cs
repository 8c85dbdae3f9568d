/*
 * Lets the user edit one book entry, held as a GALRILORBook in the window's DataContext. Each
 * handler reads that object back from DataContext and changes its row, authors, cover paths or
 * book file, often through a modal helper window. Cover images from the clipboard, the thumbnail
 * or a rendered PDF page are first stored in imClipboard, then written to disk by
 * SaveImageFromClipboard. Which cover is affected depends on tabBookEdit.SelectedIndex, where 6
 * means the front cover. OK calls Save before setting DialogResult to true, and any other way of
 * closing ends in CancelEdit from Window_Closing.
 */
namespace SoltaRia.GALRILOR.BookEdit
{
    using SoltaRia.GALRILOR.PDFirstX;
    using SoltaRia.GALRILOR.Properties;
    using SoltaRia.GALRILOR.Scan;
    using UnlimitedProgress = SoltaRia.GALRILOR.TDBook.UnlimitedProgress;
    using SoltaRia.GALRILOR.WebSearch;
    using SoltaRia.GALRILOR.WPFRichTextBox.Controls;
    using CoverViewer;
    using Microsoft.Windows.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Navigation;
    using MessageBox = System.Windows.MessageBox;
    using System.Windows.Forms;
    using SoltaRia.GALRILOR.WPF.BookEdit;

    /// <summary>
    /// Class specifies the modified book form.
    /// </summary>
    public partial class BookEditForm : Window
    {
        #region Fields
        /// <summary>
        /// Holds the image waiting to be saved. The clipboard button, the thumb-to-cover button and
        /// the PDF renderer fill it, and SaveImageFromClipboard reads it. Nothing clears it after a
        /// save, so a later Save Image click writes the last staged image again, this time to
        /// whichever cover tab is selected then.
        /// </summary>
        private ImageSource imClipboard;
        /// <summary>
        /// One folder dialog is shared by cover moving, archive targets and book copy or move. A
        /// folder picked in one operation is still selected when the next one opens the dialog.
        /// </summary>
        private readonly FolderBrowserDialog folderBrowserDialogBookEdit = new FolderBrowserDialog();
        /// <summary>
        /// Shared by cover selection and book file selection, so each caller sets its own Filter.
        /// The image filter set by tsbtnChangeCover would otherwise stay in place for tsbtnAddFile.
        /// InitialDirectory also carries over between uses.
        /// </summary>
        private readonly OpenFileDialog openFileDialog = new OpenFileDialog();
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BookEditForm" /> class.
        /// </summary>
        /// <param name="bookrow">The book row.</param>
        public BookEditForm(DataSet1.BooksRow bookrow)
        {
            // The shared setup does not read DataContext, so it can run before the book is
            // assigned on the next line.
            InitBookEditForm();
            // Wraps the raw row so the bindings (ListAuthors, BookFile, FrontCover, BackCover) and
            // the editing helpers work on an GALRILORBook.
            DataContext = new GALRILORBook(bookrow);
        }

        /// <summary>
        /// Takes an existing book wrapper rather than a raw row, for callers that already hold one.
        /// </summary>
        public BookEditForm(GALRILORBook aembook)
        {
            InitBookEditForm();
            // The caller's GALRILORBook is used as is, so edits, Save and CancelEdit act on that same
            // instance.
            DataContext = aembook;
        }

        /// <summary>
        /// Builds the window, binds the genre, publisher and series combos to the shared dataset
        /// tables sorted by Name, registers the ISBN exists command and puts the caret in the title
        /// box.
        /// </summary>
        private void InitBookEditForm()
        {
            InitializeComponent();

            // The combos bind to the DefaultView of tables in App.ds, so they list every row the
            // application has loaded. Rows added elsewhere show up without extra code.
            cmbGenres.ItemsSource = App.ds.Genre.DefaultView;
            cmbPublishers.ItemsSource = App.ds.Publishers.DefaultView;
            cmbSeries.ItemsSource = App.ds.Series.DefaultView;

            // GetDefaultView returns the one default view WPF keeps for a source object. The sort
            // set here therefore also applies to any other control bound to the same DataView.
            ICollectionView view = CollectionViewSource.GetDefaultView(cmbGenres.ItemsSource);
            // Clearing first stops a second 'Name' sort description from piling up on the shared
            // view each time a new edit form opens.
            view.SortDescriptions.Clear();
            SortDescription sd = new SortDescription("Name", ListSortDirection.Ascending);
            view.SortDescriptions.Add(sd);

            // Same clear-then-sort step for the series list, so names appear alphabetically in the
            // combo.
            ICollectionView view1 = CollectionViewSource.GetDefaultView(cmbSeries.ItemsSource);
            view1.SortDescriptions.Clear();
            SortDescription sd1 = new SortDescription("Name", ListSortDirection.Ascending);
            view1.SortDescriptions.Add(sd1);

            // Same clear-then-sort step for the publisher list.
            ICollectionView view2 = CollectionViewSource.GetDefaultView(cmbPublishers.ItemsSource);
            view2.SortDescriptions.Clear();
            SortDescription sd2 = new SortDescription("Name", ListSortDirection.Ascending);
            view2.SortDescriptions.Add(sd2);

            // Routes WebSearchCommands.ISBNExistsCommand, raised from the window's controls, to
            // binding_isbn_Executed. Without this binding the command would not be handled by this
            // form.
            CommandBinding ISBNBinding = new CommandBinding(WebSearchCommands.ISBNExistsCommand);
            ISBNBinding.Executed += new ExecutedRoutedEventHandler(binding_isbn_Executed);
            this.CommandBindings.Add(ISBNBinding);
            // Starts keyboard entry in the title field.
            txtTitle.Focus();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Stores the changed ISBN-13 and refreshes the ISBN exists indicator.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs" /> instance containing the event data.</param>
        private void txtISBN_13_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every keystroke, so the row holds each partial ISBN as it is typed. It also
            // runs when code sets txtISBN_13.Text, for example from the ISBN-10 conversion or the
            // file scan.
            GALRILORBook currbook = DataContext as GALRILORBook;
            currbook.BookRow.ISBN_13 = txtISBN_13.Text;
            // Makes the ISBN exists indicator re-read its source right away, so its visibility
            // follows the new ISBN_13 value now instead of after some later change notification.
            System.Windows.Data.BindingExpression expression = txtISBNExists.GetBindingExpression(VisibilityProperty);
            expression.UpdateTarget();
        }

        /// <summary>
        /// Executes search ISBN.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs" /> instance containing the event data.</param>
        private void binding_isbn_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Reads the ISBN from the row rather than the text box. The two match because
            // txtISBN_13_TextChanged copies every edit into the row.
            GALRILORBook currbook = DataContext as GALRILORBook;
            string isbn = currbook.BookRow.ISBN_13;
            // With an empty ISBN nothing happens, so the check window never opens without a number
            // to look up.
            if (!string.IsNullOrEmpty(isbn))
            {
                // Passes the book's own id along with the ISBN, and the window is modal, owned by
                // this form.
                ISBNExistsWindow isbnWin = new ISBNExistsWindow(currbook.BookRow.Book_Id, isbn);
                isbnWin.Owner = this;
                isbnWin.ShowDialog();
            }
        }

        /// <summary>
        /// Requests the navigate event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Navigation.RequestNavigateEventArgs" /> instance containing the event data.</param>
        private void lnkWebLinks_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // AbsoluteUri gives the full escaped form of the link's address, which Process.Start
            // receives as the thing to open.
            string destinationUrl = e.Uri.AbsoluteUri;
            System.Diagnostics.ProcessStartInfo OpenWeb_BookPath = new System.Diagnostics.ProcessStartInfo(destinationUrl);
            Process.Start(OpenWeb_BookPath);
            // Marking the event handled stops it from routing further, so no other navigation
            // handler acts on the same click.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the Click event of the btnEditDescription control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnEditDescription_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // The editor starts with the current description. Only a true dialog result copies its
            // text back, so cancelling or closing the editor leaves the description unchanged.
            RichTextEditor edit = new RichTextEditor(currbook.Description);
            edit.Owner = this;
            if ((bool)edit.ShowDialog())
            {
                currbook.Description = edit.Text;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnEditTOC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnEditTOC_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Same edit-and-confirm pattern as the description, applied to the table of contents.
            RichTextEditor edit = new RichTextEditor(currbook.TOC);
            edit.Owner = this;
            if ((bool)edit.ShowDialog())
            {
                currbook.TOC = edit.Text;
            }
        }
        /// <summary>
        /// Forwards the click to the book object, which does all of the subtitle work itself.
        /// </summary>
        private void btnGetSubtitle_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            currbook.GetSubtitlefromTitle();
        }

        /// <summary>
        /// Button converts ISBN13 to ISBN10.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnIsbn10_Click(object sender, RoutedEventArgs e)
        {
            // The text is copied to ISBN-10 only if CheckISBN13 accepts it. An invalid ISBN-13
            // leaves the ISBN-10 box untouched and shows no message.
            if (!Convert.IsDBNull(txtISBN_13.Text))
            {
                if (ISBN.CheckISBN13(txtISBN_13.Text))
                {
                    txtISBN_10.Text = ISBN.ConvertISBN13toISBN10(txtISBN_13.Text);
                }
            }
        }

        /// <summary>
        /// Button converts ISBN10 to ISBN13.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnIsbn13_Click(object sender, RoutedEventArgs e)
        {
            // Same guard in the other direction, with the ISBN-10 checked by CheckISBN10 before
            // conversion.
            if (!Convert.IsDBNull(txtISBN_10.Text))
            {
                if (ISBN.CheckISBN10(txtISBN_10.Text))
                {
                    // Assigning the text fires txtISBN_13_TextChanged, which stores the converted
                    // value in the row and refreshes the ISBN exists indicator.
                    txtISBN_13.Text = ISBN.ConvertISBN10toISBN13(txtISBN_10.Text);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbtnSetLanguage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnSetLanguage_Click(object sender, RoutedEventArgs e)
        {
            // Passes both ISBN boxes to GetLanguageFormISBN. An empty result keeps whatever
            // language is already typed instead of blanking it.
            string lang = GALRILORBook.GetLanguageFormISBN(txtISBN_10.Text, txtISBN_13.Text);
            if (!string.IsNullOrEmpty(lang))
            {
                txtLanguage.Text = lang;
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbtnViewPropPDF control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnViewPropPDF_Click(object sender, RoutedEventArgs e)
        {
            // The properties window is opened only for a path that exists on disk. Otherwise an
            // error box is shown and nothing else happens.
            GALRILORBook currbook = DataContext as GALRILORBook;
            string s = txtFileFullPath.Text;
            if (string.IsNullOrEmpty(s) || !File.Exists(s))
            {
                MessageBox.Show(StringResources.BookEdit_bookfilenotfound, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Receives the whole book object rather than just the path, and is shown modally over
            // this form.
            PDFProperties propwin = new PDFProperties(currbook);
            propwin.Owner = this;
            propwin.ShowDialog();
        }

        /// <summary>
        /// Handles the Click event of the btnSelectSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnSelectSeries_Click(object sender, RoutedEventArgs e)
        {
            // Remembers the current series id before the manager opens, so the combo can be put
            // back to it afterwards. It stays -1 when nothing is selected or Ser_Id does not parse
            // as an integer.
            System.Data.DataRowView selectedser = cmbSeries.SelectedItem as System.Data.DataRowView;
            int ser_id = -1;
            if (selectedser != null)
            {
                int.TryParse(selectedser.Row["Ser_Id"].ToString(), out ser_id);
            }
            ManagedSeries managedwin = null;
            if (selectedser != null)
            {
                // With a current selection the manager is opened on that row; otherwise it opens
                // with no starting row.
                managedwin = new ManagedSeries(selectedser);
            }
            else
            {
                managedwin = new ManagedSeries();
            }
            managedwin.Owner = this;
            // The OK button is made visible so the manager can act as a picker and return a
            // result.
            managedwin.btnOK.Visibility = Visibility.Visible;
            if ((bool)managedwin.ShowDialog())
            {
                // With OK and a picked item, its SelectedValue is parsed as the new id. If that
                // value is not an integer the combo keeps its present selection.
                if (managedwin.lv.SelectedItem != null)
                {
                    int result = -1;
                    if (int.TryParse(managedwin.lv.SelectedValue.ToString(), out result))
                    {
                        cmbSeries.SelectedValue = result;
                    }
                }
                else
                {
                    // With OK but no pick, or with a cancel, the remembered id is assigned again.
                    // For example, a book on series 12 whose user cancels gets SelectedValue = 12
                    // once more.
                    cmbSeries.SelectedValue = ser_id;
                }
            }
            else
            {
                cmbSeries.SelectedValue = ser_id;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSelectPublisher control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnSelectPublisher_Click(object sender, RoutedEventArgs e)
        {
            // Same remember, pick and restore flow as series selection, keyed on Pub_Id and using
            // the publisher manager.
            System.Data.DataRowView selectedpub = cmbPublishers.SelectedItem as System.Data.DataRowView;
            int pub_id = -1;
            if (selectedpub != null)
            {
                int.TryParse(selectedpub.Row["Pub_Id"].ToString(), out pub_id);
            }
            ManagedPublishers managedwin = null;
            if (selectedpub != null)
            {
                managedwin = new ManagedPublishers(selectedpub);
            }
            else
            {
                managedwin = new ManagedPublishers();
            }
            managedwin.Owner = this;
            managedwin.btnOK.Visibility = Visibility.Visible;
            if ((bool)managedwin.ShowDialog())
            {
                // A parsed pick becomes the combo's new SelectedValue. OK with no pick, or a
                // cancel, reassigns the remembered pub_id.
                if (managedwin.lv.SelectedItem != null)
                {
                    int result = -1;
                    if (int.TryParse(managedwin.lv.SelectedValue.ToString(), out result))
                    {
                        cmbPublishers.SelectedValue = result;
                    }
                }
                else
                {
                    cmbPublishers.SelectedValue = pub_id;
                }
            }
            else
            {
                cmbPublishers.SelectedValue = pub_id;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSelectGenre control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnSelectGenre_Click(object sender, RoutedEventArgs e)
        {
            // Unlike series and publishers, no id is remembered here. Cancelling, or OK with
            // nothing picked, leaves the genre combo exactly as it was.
            System.Data.DataRowView selectedgen = cmbGenres.SelectedItem as System.Data.DataRowView;
            ManagedGenres managedwin = null;
            if (selectedgen != null)
            {
                managedwin = new ManagedGenres(selectedgen);
            }
            else
            {
                managedwin = new ManagedGenres();
            }
            managedwin.Owner = this;
            managedwin.btnOK.Visibility = Visibility.Visible;
            if ((bool)managedwin.ShowDialog())
            {
                if (managedwin.tv.SelectedItem != null)
                {
                    int result = -1;
                    // A tree node whose SelectedValue is a number selects that genre directly.
                    if (managedwin.tv.SelectedValue != null && int.TryParse(managedwin.tv.SelectedValue.ToString(), out result))
                    {
                        cmbGenres.SelectedValue = result;
                    }
                    else
                    {
                        // Otherwise, the node tagged "genres" maps to the manager's GenreRoot_Id.
                        // Any other non-numeric node leaves the combo unchanged.
                        TreeViewItem item = managedwin.tv.SelectedItem as TreeViewItem;
                        if (item != null && item.Tag != null && item.Tag.ToString() == @"genres")
                        {
                            cmbGenres.SelectedValue = managedwin.GenreRoot_Id;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDelGenre control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnDelGenre_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Sets Gen_Id in the row to DBNull, then deselects the combo so the display shows no
            // genre too.
            currbook.BookRow.SetGen_IdNull();
            cmbGenres.SelectedIndex = -1;
        }

        /// <summary>
        /// Handles the Click event of the btnDelPublisher control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnDelPublisher_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Sets Pub_Id in the row to DBNull and deselects the publisher combo.
            currbook.BookRow.SetPub_IdNull();
            cmbPublishers.SelectedIndex = -1;
        }

        /// <summary>
        /// Handles the Click event of the btnDelSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnDelSeries_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Sets Ser_Id in the row to DBNull and deselects the series combo.
            currbook.BookRow.SetSer_IdNull();
            cmbSeries.SelectedIndex = -1;
        }

        /// <summary>
        /// Handles the Click event of the tsbtnGetISBN control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnGetISBN_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing, without a message, when there is no book file path or the file is
            // missing.
            string bookFile = txtFileFullPath.Text;
            if (string.IsNullOrEmpty(bookFile) || !File.Exists(bookFile))
            {
                return;
            }
            ScanFile sf = null;
            // The worker is started before the progress window is shown. Its completion handler is
            // posted to this thread, so it runs inside the ShowDialog loop and its Close ends that
            // modal wait.
            UnlimitedProgress progr = new UnlimitedProgress(StringResources.BookEditForm_getisbn, false);
            progr.Owner = this;
            using (BackgroundWorker bw = new BackgroundWorker())
            {
                // Runs on a worker thread. It only builds the ScanFile and reads ISBNs from it,
                // writing the result into the captured sf and touching no controls.
                bw.DoWork += (o, ex) =>
                    {
                        string file = ex.Argument.ToString();
                        sf = new ScanFile(file);
                        sf.SetISBNs(false);
                        return;
                    };

                // Runs on the UI thread, so it can set the text boxes. If DoWork threw, the
                // exception is not shown; sf may be null and only the progress window closes.
                bw.RunWorkerCompleted += (o, ex) =>
                    {
                        if (sf != null)
                        {
                            // Only non-empty results overwrite the boxes, so a scan that finds
                            // nothing keeps what the user typed. Setting the ISBN-13 text also
                            // stores it in the row through txtISBN_13_TextChanged.
                            if (!string.IsNullOrEmpty(sf.ISBN13))
                            {
                                txtISBN_13.Text = sf.ISBN13;
                            }
                            if (!string.IsNullOrEmpty(sf.ISBN10))
                            {
                                txtISBN_10.Text = sf.ISBN10;
                            }
                            sf = null;
                        }
                        progr.Close();
                    };
                // The file path is passed as the argument rather than read by the worker, which
                // must not touch the text box off the UI thread.
                bw.RunWorkerAsync(bookFile);
            }
            if (progr != null)
            {
                // Blocks here until the completion handler closes the progress window.
                progr.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbSearch_Click(object sender, RoutedEventArgs e)
        {
            // Uses the book's SaveFileName as the search text; the other search buttons use a
            // field or an author name instead.
            GALRILORBook currbook = DataContext as GALRILORBook;
            StartWebSearch(currbook, currbook.SaveFileName);
        }

        /// <summary>
        /// Starts the web searching book by book's title.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnSearchTitle_Click(object sender, RoutedEventArgs e)
        {
            // An empty title opens no search window.
            if (!string.IsNullOrEmpty(txtTitle.Text))
            {
                GALRILORBook currbook = DataContext as GALRILORBook;
                StartWebSearch(currbook, txtTitle.Text);
            }
        }

        /// <summary>
        /// Starts the web searching book's book by ISBN10.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnSearchISBN10_Click(object sender, RoutedEventArgs e)
        {
            // An empty ISBN-10 opens no search window.
            if (!string.IsNullOrEmpty(txtISBN_10.Text))
            {
                GALRILORBook currbook = DataContext as GALRILORBook;
                StartWebSearch(currbook, txtISBN_10.Text);
            }
        }

        /// <summary>
        /// Starts the web searching book's book by ISBN13.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnSearchISBN13_Click(object sender, RoutedEventArgs e)
        {
            // An empty ISBN-13 opens no search window.
            if (!string.IsNullOrEmpty(txtISBN_13.Text))
            {
                GALRILORBook currbook = DataContext as GALRILORBook;
                StartWebSearch(currbook, txtISBN_13.Text);
            }
        }

        /// <summary>
        /// Searches for the selected author. A name stored as "Last, First" is turned into "First
        /// Last" first.
        /// </summary>
        private void btnSearchbyAuthors_Click(object sender, RoutedEventArgs e)
        {
            DataSet1.AuthorsRow row = lbAuthors.SelectedItem as DataSet1.AuthorsRow;
            if (row != null)
            {
                string authorName = row.Name;
                if (authorName.Contains(","))
                {
                    // Splits on every comma but uses only the first two parts. For example, "Last,
                    // First, Extra" becomes "First Last" and the rest is dropped.
                    string[] parts = authorName.Split(Convert.ToChar(","));
                    if (parts.Length > 1)
                    {
                        authorName = string.Format("{0} {1}", parts[1].Trim(), parts[0].Trim());
                    }
                }
                if (!string.IsNullOrEmpty(authorName))
                {
                    GALRILORBook currbook = DataContext as GALRILORBook;
                    StartWebSearch(currbook, authorName);
                }
            }
        }
        /// <summary>
        /// Shared by all search buttons. The search form works on the same book object, so only a
        /// true result leads to a refresh here.
        /// </summary>
        private void StartWebSearch(GALRILORBook aembook, string search)
        {
            WebSearchForm webform = new WebSearchForm(aembook, search);
            webform.Owner = this;
            if ((bool)webform.ShowDialog())
            {
                // Rebind whole window
                UpdateBindingHelper.UpdateAllTargets(this);
                // Rebuilds the thumbnail from the front cover image shown after the refresh, so a
                // cover taken from the search also updates Thumb.
                CreateThumb();
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbtnChangeCover control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnChangeCover_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Only tab 6 counts as the front cover; every other tab, not just the back cover tab,
            // makes the chosen file the back cover.
            bool bCoverFront = tabBookEdit.SelectedIndex == 6;
            string file = currbook.FrontCover;
            if (!string.IsNullOrEmpty(file))
            {
                // The dialog starts in the front cover's folder even when the back cover is being
                // changed.
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(file);
            }
            openFileDialog.AddExtension = true;
            openFileDialog.Filter = StringResources.SaveImageFilter;
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string s = openFileDialog.FileName;
                if (bCoverFront)
                {
                    currbook.FrontCover = s;
                    // Only the front cover runs SetThumb, so replacing the back cover never
                    // changes the thumbnail.
                    currbook.SetThumb.Execute(null);
                }
                else
                {
                    currbook.BackCover = s;
                }
            }
        }

        private void pbFrontCover_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Here the test is the opposite of other handlers: only tab 7 shows the back cover,
            // and every other tab, including 6, shows the front.
            bool bIsCoverBack = tabBookEdit.SelectedIndex == 7;
            string file = string.Empty;
            if (!bIsCoverBack)
            {
                file = txtFullPathCover.Text;
            }
            else
            {
                file = txtFullPathBackCover.Text;
            }
            // The viewer opens only for a file that exists, so an empty or stale path is ignored
            // without a message.
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                CoverViewerWindow viewer = new CoverViewerWindow(file);
                viewer.Owner = this;
                viewer.ShowDialog();
            }
        }

        /// <summary>
        /// Gets the image from Google.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnGetImagefromGoogle_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Opens a picture search window with the book's SaveFileName already entered as the
            // search terms.
            SoltaRia.GALRILOR.GPictureSearch.GPictureSearchWindow googlewin = new SoltaRia.GALRILOR.GPictureSearch.GPictureSearchWindow();
            googlewin.SearchTermsEdit.Text = currbook.SaveFileName;
            googlewin.Owner = this;
            if ((bool)googlewin.ShowDialog())
            {
                try
                {
                    string url = googlewin.FindedImageUrl;
                    if (!string.IsNullOrEmpty(url))
                    {
                        bool bFront = (tabBookEdit.SelectedIndex == 6);
                        // The download name is SaveFileName for the front cover and SaveFileName +
                        // "_back" for the back, the same naming SaveImageFromClipboard uses.
                        string filename = bFront ? currbook.SaveFileName : currbook.SaveFileName + @"_back";
                        DownloadImageWindow downwindow = new DownloadImageWindow(url, filename);
                        downwindow.Owner = this;
                        // The download window is shown only if it did not report itself cancelled
                        // after being built. A true dialog result then means FilePath holds the
                        // saved file.
                        if (!downwindow.bCanceled)
                        {
                            if ((bool)downwindow.ShowDialog())
                            {
                                if (bFront)
                                {
                                    currbook.FrontCover = downwindow.FilePath;
                                    // As with other front cover changes, the thumbnail is rebuilt
                                    // through SetThumb.
                                    currbook.SetThumb.Execute(null);
                                }
                                else
                                {
                                    currbook.BackCover = downwindow.FilePath;
                                }
                            }
                        }

                    }
                }
                catch (Exception)
                {
                }
            }
            return;
        }

        /// <summary>
        /// Creates the thumb from front cover.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnCreateThumbs_Click(object sender, RoutedEventArgs e)
        {
            // The button shares its work with StartWebSearch through CreateThumb.
            CreateThumb();
        }

        /// <summary>
        /// Turns the front cover image currently shown into the stored thumbnail. It resizes the
        /// image with ImageHelper, saves it as JPEG bytes in Thumb and shows it in pbCover.
        /// </summary>
        private void CreateThumb()
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            try
            {
                // With no front cover image loaded, Thumb and pbCover stay as they are.
                if (pbFrontCover.Source is null)
                {
                    return;
                }

                ImageSource thumb = pbFrontCover.Source;
                thumb = ImageHelper.CreateResizedImage(thumb);
                // The bytes are stored before the preview changes. Any exception in resizing or
                // encoding is caught below, leaving the old thumbnail in place.
                currbook.Thumb = ImageHelper.ConvertImageToByteArray(thumb as BitmapSource, ImageFormat.Jpeg);
                pbCover.Source = thumb;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Creates the cover image from thumb.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnCreateCoverfromThumb_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stages the thumbnail image and saves it through SaveImageFromClipboard. That
                // method picks the cover by tab, so on the back cover tab the thumbnail becomes
                // the back cover.
                if (pbCover.Source != null)
                {
                    imClipboard = pbCover.Source;
                    SaveImageFromClipboard();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Image getting from clipboard.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tcbtnCopyImagefromClipboard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an image on the clipboard is used. Text or other formats do nothing, and
                // errors from clipboard access are caught and not shown.
                if (System.Windows.Clipboard.ContainsImage())
                {
                    imClipboard = System.Windows.Clipboard.GetImage();
                    SaveImageFromClipboard();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders a PDF page as a cover: the first page for the front cover tab (6), and for any
        /// other tab the page GetPagefromPDF returns for argument 2.
        /// </summary>
        private void tsbtnGetImagefromPDF_Click(object sender, RoutedEventArgs e)
        {
            string file = txtFileFullPath.Text;
            // The tab is read once here, before the worker starts. The modal progress window keeps
            // the user from switching tabs while rendering runs.
            bool IsFront = tabBookEdit.SelectedIndex == 6;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }
            // Same start-then-ShowDialog pattern as tsbtnGetISBN_Click: the completion handler
            // closes this window from the UI thread.
            UnlimitedProgress progr = new UnlimitedProgress();
            progr.Owner = this;
            using (BackgroundWorker 	bw = new BackgroundWorker())
            {
                    bw.DoWork += (o, ex) =>
                        {
                            string sfile = ex.Argument.ToString();
                            if (IsFront)
                            {
                                ex.Result = RenderPDFtoImage.GetFirstPagefromPDF(sfile);
                            }
                            else
                            {
                                ex.Result = RenderPDFtoImage.GetPagefromPDF(sfile, 2);
                            }
                        };
                    bw.RunWorkerCompleted += (o, ex) =>
                        {
                            if (ex.Result != null)
                            {
                                // Both branches build the same BitmapSource from the rendered
                                // Bitmap's GDI handle; the branch only repeats the conversion.
                                Bitmap bp = ex.Result as Bitmap;
                                if (IsFront)
                                {
                                    imClipboard = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(bp.GetHbitmap(),
                                        IntPtr.Zero, System.Windows.Int32Rect.Empty,
                                        BitmapSizeOptions.FromEmptyOptions());
                                }
                                else
                                {
                                    imClipboard = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(bp.GetHbitmap(),
                                        IntPtr.Zero, System.Windows.Int32Rect.Empty,
                                        BitmapSizeOptions.FromEmptyOptions());
                                }
                            }
                            // The progress window is closed before saving. If rendering gave no
                            // result, imClipboard keeps any earlier image and that image is what
                            // gets saved.
                            progr.Close();
                            SaveImageFromClipboard();
                        };
                    bw.RunWorkerAsync(file);
            }
            if (progr != null)
            {
                progr.ShowDialog();
            }
        }

        private void tsbtnRenameCover_Click(object sender, RoutedEventArgs e)
        {
            // Tab 6 renames the front cover file; any other tab renames the back cover.
            bool bIsCoverFront = tabBookEdit.SelectedIndex == 6;
            GALRILORBook currbook = DataContext as GALRILORBook;
            if (currbook != null)
            {
                if (bIsCoverFront)
                {
                    // The cover path changes only when the rename dialog returns a path that
                    // exists afterwards. A cancelled rename returns an empty string and changes
                    // nothing.
                    string newpath = RenameBookFiles(txtFullPathCover.Text, false);
                    if (!string.IsNullOrEmpty(newpath) && File.Exists(newpath))
                    {
                        currbook.FrontCover = newpath;
                    }
                }
                else
                {
                    string newpath = RenameBookFiles(txtFullPathBackCover.Text, true);
                    if (!string.IsNullOrEmpty(newpath) && File.Exists(newpath))
                    {
                        currbook.BackCover = newpath;
                    }
                }
            }
        }

        /// <summary>
        /// Fills a RenameEditableBook from what the controls show right now, including unsaved
        /// edits, then lets the RenameFile dialog build and apply the new name. Returns NewPath on
        /// OK and an empty string otherwise.
        /// </summary>
        private string RenameBookFiles(string filepath, bool IsBack)
        {
            RenameEditableBook rename = new RenameEditableBook();
            rename.IsBack = IsBack;
            rename.Title = txtTitle.Text;
            rename.Subtitle = txtSubtitle.Text;
            // The genre, publisher and series names come from the Name column of the selected
            // combo rows. Fields with no selection stay unset on the rename object.
            if (cmbGenres.SelectedItem != null)
            {
                DataRowView vgenre = cmbGenres.SelectedItem as DataRowView;
                if (vgenre != null)
                {
                    rename.Genre = vgenre.Row["Name"].ToString();
                }
            }
            if (cmbPublishers.SelectedItem != null)
            {
                DataRowView vpublisher = cmbPublishers.SelectedItem as DataRowView;
                if (vpublisher != null)
                {
                    rename.Publisher = vpublisher.Row["Name"].ToString();
                }
            }
            if (cmbSeries.SelectedItem != null)
            {
                DataRowView vseries = cmbSeries.SelectedItem as DataRowView;
                if (vseries != null)
                {
                    rename.Series = vseries.Row["Name"].ToString();
                }
            }
            rename.ISBN_10 = txtISBN_10.Text;
            rename.ISBN_13 = txtISBN_13.Text;
            rename.Language = txtLanguage.Text;
            rename.Edition = txtEdition.Text;
            // Date is set only when a publication date is picked; otherwise the rename object
            // keeps its own default.
            if (dpPubDate.SelectedDate != null)
            {
                rename.Date = dpPubDate.SelectedDate.Value;
            }
            // Authors are added in list order, so moving them with the up and down buttons changes
            // their order in the new name.
            foreach (var item in lbAuthors.Items)
            {
                DataSet1.AuthorsRow rowauth = item as DataSet1.AuthorsRow;
                if (rowauth != null)
                {
                    rename.ListAuthors.Add(rowauth.Name);
                }
            }
            rename.OldPath = filepath;
            RenameFile renamewindow = new RenameFile(rename);
            renamewindow.Owner = this;
            if ((bool)renamewindow.ShowDialog())
            {
                return rename.NewPath;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Renames both cover files after the book file, keeping each cover's own folder and
        /// extension. For example, book file D:\Books\Title.pdf with front cover C:\Img\a.jpg and
        /// back cover C:\Img\b.png gives C:\Img\Title.jpg and C:\Img\Title_back.png.
        /// </summary>
        private void tsbtnRenameAsFile_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            string OldPath = txtFullPathCover.Text;
            string OldPathBack = txtFullPathBackCover.Text;
            string bookfile = txtFileFullPath.Text;
            // Only the book path being empty is checked here. The book file itself does not have
            // to exist, since just its name is used.
            if (string.IsNullOrEmpty(bookfile))
            {
                MessageBox.Show(StringResources.BookEdit_bookfilenotfound, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (!string.IsNullOrEmpty(OldPath) && File.Exists(OldPath))
            {
                // ChangeExtension swaps the book's extension for the cover's, then GetFileName
                // drops the book's folder so the result lands beside the old cover.
                string newCoverFront = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(OldPath),
                    System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(bookfile,
                    System.IO.Path.GetExtension(OldPath))));
                // If the new name equals the old one apart from case, the cover is left alone and
                // no prompt is shown.
                if (!string.Equals(newCoverFront, OldPath, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // An existing target is deleted only after the user confirms. Declining
                        // returns from the whole handler, so the back cover is then not renamed
                        // either.
                        if (File.Exists(newCoverFront))
                        {
                            string detail = string.Format(StringResources.Books_Edit_file_exist, newCoverFront);
                            if (MessageBox.Show(detail, StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
                            {
                                File.Delete(newCoverFront);
                            }
                            else
                            {
                                return;
                            }

                        }
                        // The book's FrontCover is updated only after the move succeeds. A failed
                        // move shows the error and the back cover is still tried.
                        File.Move(OldPath, newCoverFront);
                        currbook.FrontCover = newCoverFront;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            if (!string.IsNullOrEmpty(OldPathBack) && File.Exists(OldPathBack))
            {
                // The back cover gets the book's name without extension plus "_back" and its own
                // extension.
                string newCoverBack = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(OldPathBack),
                   System.IO.Path.GetFileNameWithoutExtension(bookfile) + "_back" +
                        System.IO.Path.GetExtension(OldPathBack));
                if (!string.Equals(newCoverBack, OldPathBack, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        if (File.Exists(newCoverBack))
                        {
                            string detail = string.Format(StringResources.Books_Edit_file_exist, newCoverBack);
                            if (MessageBox.Show(detail, StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
                            {
                                File.Delete(newCoverBack);
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Same move-then-update order as the front cover, with errors shown and
                        // not rethrown.
                        File.Move(OldPathBack, newCoverBack);
                        currbook.BackCover = newCoverBack;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected cover file to a folder the user picks, keeping its file name, and
        /// updates the matching cover path.
        /// </summary>
        private void tsbtnMoveCover_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            bool bcoverfront = tabBookEdit.SelectedIndex == 6;
            string cover = string.Empty;
            if (bcoverfront)
            {
                cover = txtFullPathCover.Text;
            }
            else
            {
                cover = txtFullPathBackCover.Text;
            }
            // If the cover path is empty or the file is missing, only an 'image does not exist'
            // warning appears.
            if (!string.IsNullOrEmpty(cover) && File.Exists(cover))
            {
                folderBrowserDialogBookEdit.ShowNewFolderButton = true;
                // The folder dialog starts in the book file's folder when that folder exists;
                // otherwise it keeps the last path it had.
                if (!string.IsNullOrEmpty(txtFileFullPath.Text))
                {
                    string dirname = System.IO.Path.GetDirectoryName(txtFileFullPath.Text);
                    if (!string.IsNullOrEmpty(dirname) && Directory.Exists(dirname))
                    {
                        folderBrowserDialogBookEdit.SelectedPath = dirname;
                    }
                }
                folderBrowserDialogBookEdit.Description = StringResources.BookEdit_fbd_Description;
                if (folderBrowserDialogBookEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(folderBrowserDialogBookEdit.SelectedPath) &&
                        Directory.Exists(folderBrowserDialogBookEdit.SelectedPath))
                    {
                        string newPath = System.IO.Path.Combine(folderBrowserDialogBookEdit.SelectedPath, System.IO.Path.GetFileName(cover));
                        try
                        {
                            // A comparison that ignores case catches moving a file onto itself, which
                            // would otherwise delete the source at the overwrite step below.
                            if (string.Compare(cover, newPath, true) == 0)
                            {
                                MessageBox.Show(StringResources.BookEdit_copyitself, StringResources.GALRILOR_exception_title,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            // An existing file of the same name is replaced only after the user
                            // confirms; declining leaves everything as it was.
                            if (File.Exists(newPath))
                            {
                                string detail = string.Format(StringResources.Books_Edit_file_exist, newPath);
                                if (MessageBox.Show(detail, StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
                                {
                                    File.Delete(newPath);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // FrontCover or BackCover is updated only after the move succeeds, so
                            // on an exception the book still points at the old location.
                            File.Move(cover, newPath);
                            if (bcoverfront)
                            {
                                currbook.FrontCover = newPath;
                            }
                            else
                            {
                                currbook.BackCover = newPath;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(StringResources.BookEdit_imagenotexist, StringResources.GALRILOR_exception_title,
                                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void tsbtnSaveImage_Click(object sender, RoutedEventArgs e)
        {
            // Writes whatever image is staged in imClipboard to the cover of the current tab.
            SaveImageFromClipboard();
        }

        /// <summary>
        /// Writes imClipboard to disk as the front cover when tab 6 is selected and as the back
        /// cover otherwise. The cover path changes only if SaveImageToDisk reports success.
        /// </summary>
        private void SaveImageFromClipboard()
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            bool bFrontCover = tabBookEdit.SelectedIndex == 6;
            if (imClipboard != null)
            {
                // The front cover is saved under SaveFileName and the back cover under
                // SaveFileName + "_back". SelectCoversSavedPath turns that name into the full
                // path.
                string filename = bFrontCover ? currbook.SaveFileName : currbook.SaveFileName + @"_back";
                string fullPath = ImageHelper.SelectCoversSavedPath(filename);
                // The extension of the chosen full path is passed as the format, so the image is
                // encoded according to the path's file type.
                if (ImageHelper.SaveImageToDisk(imClipboard, fullPath, System.IO.Path.GetExtension(fullPath)))
                {
                    if (bFrontCover)
                    {
                        currbook.FrontCover = fullPath;
                        // Saving a front cover also rebuilds the thumbnail through SetThumb; a
                        // back cover does not.
                        currbook.SetThumb.Execute(null);
                    }
                    else
                    {
                        currbook.BackCover = fullPath;
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the stored cover path for the current tab. The image file on disk is not
        /// deleted.
        /// </summary>
        private void tsbtnClearImage_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            bool bFrontCover = tabBookEdit.SelectedIndex == 6;
            if (bFrontCover)
            {
                currbook.FrontCover = null;
            }
            else
            {
                currbook.BackCover = null;
            }
        }

        private void tsbtnAddFile_Click(object sender, RoutedEventArgs e)
        {
            string file = txtFileFullPath.Text;
            // An empty filter resets the image filter that tsbtnChangeCover may have set, so any
            // file type can be picked as the book file.
            openFileDialog.Filter = string.Empty;
            if (!string.IsNullOrEmpty(file))
            {
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(file);
            }
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GALRILORBook currbook = DataContext as GALRILORBook;
                if (currbook != null)
                {
                    // Only the book's file link changes; the chosen file is neither copied nor
                    // moved.
                    currbook.BookFile = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Opens the book file with the shell. If the file is missing but the book has a
        /// LocationDrive, it asks for that medium to be inserted.
        /// </summary>
        private void tsbtnOpenBook_Click(object sender, RoutedEventArgs e)
        {
            string file = txtFileFullPath.Text;
            if (string.IsNullOrEmpty(file))
            {
                MessageBox.Show(StringResources.BookEdit_bookfilenotfound, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            try
            {
                if (File.Exists(file))
                {
                    // Process.Start with just a path lets the file's associated program open it.
                    System.Diagnostics.Process.Start(file);
                }
                else
                {
                    GALRILORBook currbook = DataContext as GALRILORBook;
                    if (currbook != null && currbook.LocationDrive != null)
                    {
                        string mess = StringResources.BookEdit_insertdisk +
                            currbook.LocationDrive;
                        MessageBoxResult result = MessageBox.Show(mess,
                            StringResources.BookEdit_fnf, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        if (result == MessageBoxResult.OK)
                        {
                            // Calls itself again after OK, so the user is asked again until the
                            // file appears or Cancel is pressed. The null event argument is fine
                            // because the handler does not use it.
                            tsbtnOpenBook_Click(this, null);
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
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbtnRename control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnRename_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            if (currbook != null)
            {
                // Uses the same rename dialog as the covers, with IsBack false, and updates
                // BookFile only when the returned path exists.
                string newpath = RenameBookFiles(txtFileFullPath.Text, false);
                if (!string.IsNullOrEmpty(newpath) && File.Exists(newpath))
                {
                    currbook.BookFile = newpath;
                }
            }
        }

        /// <summary>
        /// Packs the book file into an archive with the configured external tool, then points the
        /// book at the archive. The original file is left where it is.
        /// </summary>
        private void tsbArchive_Click(object sender, RoutedEventArgs e)
        {
            // At least one of the RAR and ZIP options must be enabled.
            if (!Settings.Default.bRar && !Settings.Default.bZip)
            {
                MessageBox.Show(StringResources.BookEdit_noarchiver, StringResources.GALRILOR_title_mess,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            string file = txtFileFullPath.Text;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                MessageBox.Show(StringResources.BookEdit_filenotexist, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            string archfilename = string.Empty;
            ProcessStartInfo procInfo = new ProcessStartInfo();
            // RAR is checked first, so when both archivers are enabled the ZIP tool is never used.
            if (Settings.Default.bRar)
            {
                if (string.IsNullOrEmpty(Settings.Default.strRarPath) || !File.Exists(Settings.Default.strRarPath))
                {
                    MessageBox.Show(StringResources.BookEdit_noarchiver, StringResources.GALRILOR_title_mess,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // GetArchiveFileName returns null when the user cancels the folder choice, which
                // ends the handler here.
                archfilename = GetArchiveFileName(file, @".rar");
                if (string.IsNullOrEmpty(archfilename))
                {
                    return;
                }

                procInfo.FileName = Settings.Default.strRarPath;
                // Both paths are wrapped in quotes so paths with spaces reach the tool as single
                // arguments. For example, D:\Books\Title.rar and D:\Books\Title.pdf give a -ep
                // "D:\Books\Title.rar" "D:\Books\Title.pdf".
                procInfo.Arguments = string.Format(@"a -ep ""{0}"" ""{1}""", archfilename, file);
            }
            else if (Settings.Default.bZip)
            {
                if (string.IsNullOrEmpty(Settings.Default.strZipPath) || !File.Exists(Settings.Default.strZipPath))
                {
                    MessageBox.Show(StringResources.BookEdit_noarchiver, StringResources.GALRILOR_title_mess,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                archfilename = GetArchiveFileName(file, @".zip");
                if (string.IsNullOrEmpty(archfilename))
                {
                    return;
                }
                procInfo.FileName = Settings.Default.strZipPath;
                // The ZIP tool gets -9, then the quoted archive path and the quoted source path.
                procInfo.Arguments = string.Format(@"-9 ""{0}"" ""{1}""", archfilename, file);
            }
            // Confirming here does not delete the existing archive; it only lets the tool run
            // against that existing file name.
            if (File.Exists(archfilename))
            {
                string detail = string.Format(StringResources.Books_Edit_file_exist, archfilename);
                MessageBoxResult result = MessageBox.Show(detail, StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (result != MessageBoxResult.OK)
                {
                    return;
                }
            }
            // The process runs from the application's startup folder with no window.
            // UseShellExecute false is needed to redirect standard output.
            procInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;
            procInfo.ErrorDialog = true;
            procInfo.RedirectStandardOutput = true;
            procInfo.UseShellExecute = false;
            procInfo.CreateNoWindow = true;


            ArchiveProgress winprog = new ArchiveProgress();

            // ArchiveProgress receives the prepared start info and runs the tool while it is
            // shown.
            winprog.procInfo = procInfo;
            winprog.Owner = this;
            if ((bool)winprog.ShowDialog())
            {
                // BookFile changes only when the progress window returns true, reports completion
                // and the archive file exists.
                if (winprog.IsArchiveComplete && File.Exists(archfilename))
                {
                    GALRILORBook currbook = DataContext as GALRILORBook;
                    if (currbook != null)
                    {
                        currbook.BookFile = archfilename;
                    }
                }
            }
            else
            {
                // If the dialog returns false before the archive is complete, the archive path is
                // deleted, and errors from that delete are ignored.
                if (!winprog.IsArchiveComplete)
                {
                    try
                    {
                        File.Delete(archfilename);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds the archive path from the book file name. For example, D:\Books\Title.pdf with
        /// ".rar" gives Title.rar, which becomes D:\Books\Title.rar when bArchSame is set, or that
        /// name in a folder the user picks.
        /// </summary>
        private string GetArchiveFileName(string filename, string archive)
        {
            string onlyname = System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(filename, archive));
            string dirname = System.IO.Path.GetDirectoryName(filename);
            if (Settings.Default.bArchSame)
            {
                return System.IO.Path.Combine(dirname, onlyname);
            }
            else
            {
                this.folderBrowserDialogBookEdit.ShowNewFolderButton = true;
                if (this.folderBrowserDialogBookEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return System.IO.Path.Combine(this.folderBrowserDialogBookEdit.SelectedPath, onlyname);
                }
                else
                {
                    // Returning null when the folder choice is cancelled lets callers stop with
                    // one IsNullOrEmpty check.
                    return null;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbtnMoveTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnMoveTo_Click(object sender, RoutedEventArgs e)
        {
            // CopyMoveFile returns a path only when the move completed, so BookFile stays
            // unchanged on cancel or failure.
            string movepath = BookEditForm.CopyMoveFile(false, this.txtFileFullPath.Text, this.folderBrowserDialogBookEdit, this);
            if (!string.IsNullOrEmpty(movepath))
            {
                GALRILORBook currbook = DataContext as GALRILORBook;
                if (currbook != null)
                {
                    currbook.BookFile = movepath;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbtnCopyTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnCopyTo_Click(object sender, RoutedEventArgs e)
        {
            // The return value is ignored, so after a copy the book still points to the original
            // file.
            BookEditForm.CopyMoveFile(true, this.txtFileFullPath.Text, this.folderBrowserDialogBookEdit, this);
        }

        /// <summary>
        /// Copy or move file to other directory.
        /// </summary>
        /// <param name="IsCopy">if set to <c>true</c> [is copy].</param>
        /// <param name="file">The file.</param>
        /// <param name="folderBrowserDialogBookEdit">The folder browser dialog book edit.</param>
        /// <param name="owner">The owner window.</param>
        public static string CopyMoveFile(bool IsCopy, string file, FolderBrowserDialog folderBrowserDialogBookEdit, Window owner)
        {
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                folderBrowserDialogBookEdit.ShowNewFolderButton = true;
                folderBrowserDialogBookEdit.Description = StringResources.BookEdit_fbd_Description;
                if (folderBrowserDialogBookEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                    !string.IsNullOrEmpty(folderBrowserDialogBookEdit.SelectedPath) &&
                    Directory.Exists(folderBrowserDialogBookEdit.SelectedPath))
                {
                    try
                    {
                        // The target keeps the source's file name inside the chosen folder.
                        string newPath = System.IO.Path.Combine(folderBrowserDialogBookEdit.SelectedPath,
                            System.IO.Path.GetFileName(file));
                        // CompareTo also compares case. For example, D:\A\B.pdf into folder d:\a
                        // gives d:\a\B.pdf, which passes this check; the case-insensitive check
                        // below then catches it once the target is found to exist.
                        if (file.CompareTo(newPath) == 0)
                        {
                            MessageBox.Show(StringResources.BookEdit_copyitself, StringResources.GALRILOR_exception_title,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            return string.Empty;
                        }

                        if (File.Exists(newPath))
                        {
                            // The confirmation text is formatted with the source path, not the
                            // target path.
                            string detail = string.Format(StringResources.Books_Edit_file_exist, file);
                            if (MessageBox.Show(detail, StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                            {
                                // Deleting the target is allowed only when it differs from the
                                // source ignoring case, since otherwise the delete would remove
                                // the file about to be copied.
                                if (string.Compare(newPath, file, true) != 0)
                                {
                                    File.Delete(newPath);
                                }
                                else
                                {
                                    MessageBox.Show(StringResources.BookEdit_copyitself, StringResources.GALRILOR_exception_title,
                                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return string.Empty;
                                }
                            }
                            else
                            {
                                return string.Empty;
                            }
                        }
                        CopyFileWindow copywindow = new CopyFileWindow(file, newPath);
                        copywindow.Owner = owner;
                        copywindow.ShowDialog();
                        // The source is deleted only for a move whose copy window reports
                        // completion. A cancelled or failed copy keeps the source.
                        if (copywindow.IsComplete && IsCopy == false)
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch (Exception ex)
                            {
                                // If deleting the source fails, the error is shown but the new
                                // path is still returned, so both files remain and the book
                                // follows the copy.
                                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                            }

                            return newPath;
                        }
                        copywindow = null;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(StringResources.BookEdit_bookfilenotfound, StringResources.GALRILOR_exception_title,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            return string.Empty;
        }

        /// <summary>
        /// Handles the Click event of the tsbtnclearLinkFile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnclearLinkFile_Click(object sender, RoutedEventArgs e)
        {
            // Unlinks the book from its file by setting BookFile to null; the file on disk is not
            // touched.
            GALRILORBook currbook = DataContext as GALRILORBook;
            currbook.BookFile = null;
        }

        /// <summary>
        /// Handles the Click event of the tsbtnAddAuthor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnAddAuthor_Click(object sender, RoutedEventArgs e)
        {
            // Opens the author manager as a picker. Only an OK with a selected row adds an author.
            ManagedAuthors wndAuthors = new ManagedAuthors();
            wndAuthors.Owner = this;
            wndAuthors.btnOK.Visibility = Visibility.Visible;
            if ((bool)wndAuthors.ShowDialog())
            {
                if (wndAuthors.lv.SelectedItem != null)
                {
                    GALRILORBook currbook = DataContext as GALRILORBook;
                    // The picked item is a DataRowView whose Row is cast to an AuthorsRow before
                    // it is added.
                    DataSet1.AuthorsRow addRow = (wndAuthors.lv.SelectedItem as DataRowView).Row as DataSet1.AuthorsRow;
                    if (addRow != null && currbook != null)
                    {
                        // Authors already in the list are skipped, so picking the same one twice
                        // does not create a duplicate.
                        if (!currbook.ListAuthors.Contains(addRow))
                        {
                            currbook.ListAuthors.Add(addRow);
                        }
                    }
                }
                return;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Edits the author by double click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void lbAuthors_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Edits the selected author's row directly. OK saves it through
            // BaseAccess.UpdateAuthor, while cancel calls RejectChanges.
            if (lbAuthors.SelectedItem != null)
            {
                DataSet1.AuthorsRow rowauth = lbAuthors.SelectedItem as DataSet1.AuthorsRow;
                if (rowauth != null)
                {
                    EditAuthor editwin = new EditAuthor();
                    editwin.Owner = this;
                    editwin.DataContext = rowauth;
                    if ((bool)editwin.ShowDialog())
                    {
                        BaseAccess.UpdateAuthor(rowauth);
                    }
                    else
                    {
                        // RejectChanges returns the row to its last accepted values, which
                        // discards every pending change on it, not only the changes made in this
                        // dialog.
                        rowauth.RejectChanges();
                    }

                    // Refreshing the view makes the list show a changed name, because the edited
                    // row object itself stays the same.
                    ICollectionView view = CollectionViewSource.GetDefaultView(lbAuthors.ItemsSource);
                    view.Refresh();
                }
            }
        }

        /// <summary>
        /// Deletes the author from list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tsbtnDelAuthor_Click(object sender, RoutedEventArgs e)
        {
            if (lbAuthors.SelectedItem != null)
            {
                DataSet1.AuthorsRow delRow = lbAuthors.SelectedItem as DataSet1.AuthorsRow;
                if (delRow != null)
                {
                    GALRILORBook currbook = DataContext as GALRILORBook;
                    if (currbook != null)
                    {
                        // Removes the author from this book's list only; the author row stays in
                        // the dataset.
                        currbook.ListAuthors.Remove(delRow);
                    }
                }
            }
        }

        /// <summary>
        /// Moves up the author in it's list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnUpAuthors_Click(object sender, RoutedEventArgs e)
        {
            // Moves the author up by removing it and inserting it one place earlier. For example,
            // list [A, B, C] with C at index 2 becomes [A, C, B], and the first author cannot
            // move.
            GALRILORBook currbook = DataContext as GALRILORBook;
            DataSet1.AuthorsRow selectedAuthor = lbAuthors.SelectedItem as DataSet1.AuthorsRow;
            if (selectedAuthor is null)
            {
                return;
            }
            if (currbook != null)
            {
                int currentIndex = currbook.ListAuthors.IndexOf(selectedAuthor);
                if (currentIndex - 1 >= 0)
                {
                    currbook.ListAuthors.Remove(selectedAuthor);
                    currbook.ListAuthors.Insert(currentIndex - 1, selectedAuthor);
                }
            }
        }

        /// <summary>
        /// Moves down the author in it's list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnDownAuthors_Click(object sender, RoutedEventArgs e)
        {
            // Moves the author down one place the same way. For example, [A, B, C] with A at index
            // 0 becomes [B, A, C], and for the last author index + 1 equals Count so nothing
            // moves.
            GALRILORBook currbook = DataContext as GALRILORBook;
            DataSet1.AuthorsRow selectedAuthor = lbAuthors.SelectedItem as DataSet1.AuthorsRow;
            if (selectedAuthor is null)
            {
                return;
            }
            if (currbook != null)
            {
                int currentIndex = currbook.ListAuthors.IndexOf(selectedAuthor);
                if (currentIndex + 1 < currbook.ListAuthors.Count)
                {
                    currbook.ListAuthors.Remove(selectedAuthor);
                    currbook.ListAuthors.Insert(currentIndex + 1, selectedAuthor);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Save runs before DialogResult is set, because setting DialogResult closes the window
            // and Window_Closing skips CancelEdit only when the result is true.
            currbook.Save();
            currbook = null;
            this.DialogResult = true;
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting false closes the window, and Window_Closing then calls CancelEdit.
            this.DialogResult = false;
        }

        /// <summary>
        /// Handles the Closing event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The test passes whenever DialogResult is not true, including null when the window is
            // closed from its title bar. Every close other than OK therefore undoes the edits.
            if (this.DialogResult!=true || this.DialogResult==null)
            {
            GALRILORBook currbook = DataContext as GALRILORBook;
            // Asks the book object to undo its edits.
            currbook.CancelEdit();
            }
        }
        #endregion
    }
}
