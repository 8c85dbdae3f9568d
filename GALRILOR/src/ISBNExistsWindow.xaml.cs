/*
 * Shows which catalogue books already match an ISBN-13 or a scanned file, and lets the user tick
 * them. Each constructor loads the XAML and then binds listview to a DataView built from a LINQ
 * query over App.ds.Books. The file constructor also sets the title and caption from the file
 * state, and it takes its rows from the static FindBooks, which the caller's search mode steers.
 * Ticking a row's CheckBox adds or removes that book's id in the shared App.MarkedBooks. App.ds,
 * and for exact path matches App.LOGICAL_DRIVES, must be filled before use.
 */
using System;
using System.Windows;
using System.Data;
using System.Linq;
using Microsoft.Windows.Controls;
using System.Windows.Controls;
using System.IO;

namespace SoltaRia.GALRILOR
{
	/// <summary>
	/// Interaction logic for ISBNExistsWindow.xaml
	/// </summary>
	public partial class ISBNExistsWindow : Window
	{
		/// <summary>
		/// Matches ISBN_13 with String.Compare, which is case-sensitive and culture-aware. A null
		/// or empty isbn13 leaves listview without a source, so the list shows nothing.
		/// </summary>
		public ISBNExistsWindow(String isbn13)
		{
			this.InitializeComponent();

			if (!String.IsNullOrEmpty(isbn13))
			{
				// The query is deferred, and AsDataView gives the list a DataView over the
				// matching Books rows.
				EnumerableRowCollection<DataSet1.BooksRow> query = from book in App.ds.Books
			                                                   where String.Compare(book.ISBN_13, isbn13) == 0
			                                                   select book;
				listview.ItemsSource = query.AsDataView();
			}
		}

		/// <summary>
		/// Does the same ISBN lookup but leaves out the row whose Book_Id is book_id, so that book
		/// is not listed as its own duplicate. Because the test uses ||, an id of -1 with an empty
		/// isbn13 binds nothing, while a real id with an empty isbn13 still runs the query.
		/// </summary>
		public ISBNExistsWindow(Int32 book_id, String isbn13)
		{
			InitializeComponent();

			if (book_id != -1 || !String.IsNullOrEmpty(isbn13))
			{
				EnumerableRowCollection<DataSet1.BooksRow> query = from book in App.ds.Books
			                                                   where String.Compare(book.ISBN_13, isbn13) == 0 &&
			                                                   	book.Book_Id != book_id
			                                                   select book;
				listview.ItemsSource = query.AsDataView();
			}
		}

		/// <summary>
		/// Scan.FileState.File has no case in the switch, so the title and caption keep their
		/// defaults. FindBooks returns null for that state, which leaves the list unbound.
		/// </summary>
		public ISBNExistsWindow(string filepath, Scan.FileState filestate, Int32 indexSearchDuplicates)
		{
			this.InitializeComponent();

			switch (filestate)
			{
				case Scan.FileState.BackCover:
					this.Title = StringResources.ISBNexists_title_back;
					this.tbExists.Text = StringResources.ISBNexists_tbExists_back;
					break;
				case Scan.FileState.FrontCover:
					this.tbExists.Text = StringResources.ISBNexists_tbExists_front;
					this.Title = StringResources.ISBNexists_title_front;
					break;
				case Scan.FileState.Book:
					this.tbExists.Text = StringResources.ISBNexists_tbExists_file;
					this.Title = StringResources.ISBNexists_title_file;
					break;
			}
			EnumerableRowCollection<DataSet1.BooksRow> query = FindBooks(filepath, filestate, indexSearchDuplicates);
			if (query != null) this.listview.ItemsSource = query.AsDataView();
		}

		/// <summary>
		/// The books that already hold the file as their book file, front or back cover, as
		/// filestate says, matched as indexSearchDuplicates says; null when there is no lookup. The
		/// scan window asks it too, to tell files the catalogue holds from new ones.
		/// </summary>
		public static EnumerableRowCollection<DataSet1.BooksRow> FindBooks(string filepath, Scan.FileState filestate, Int32 indexSearchDuplicates)
		{
			// Stays null unless a branch below builds a query. Modes other than 0, 1 and 2, as
			// well as an unknown drive, fall through without one.
			EnumerableRowCollection<DataSet1.BooksRow> query = null;

			switch (filestate)
			{
				case Scan.FileState.BackCover:

					switch (indexSearchDuplicates)
					{
						case 0:

							// Mode 0 is an exact match on both path and drive. For D:\books\a.pdf
							// the root D:\ is cut off, giving books\a.pdf, which must equal Back.
							// The root also picks the LogicalDrives entry whose serial names a
							// Drives row, and Drive_Back must equal that row's Drive_Id.
							string searchback = filepath.Replace(Path.GetPathRoot(filepath), string.Empty);
							string drivebackLetter = Path.GetPathRoot(filepath);
							LogicalDrives drlback = App.LOGICAL_DRIVES.Where(d => d.Letter == drivebackLetter).FirstOrDefault();
							if (drlback != null)
							{
								DataSet1.DrivesRow drive_row = App.ds.Drives.Where(d => d.Serial == drlback.Serial).FirstOrDefault();
								if (drive_row != null)
								{
									query = from book in App.ds.Books
										where !book.IsBackNull()
										   && string.Equals(book.Back, searchback)
										   && !book.IsDrive_BackNull() && book.Drive_Back == drive_row.Drive_Id
										select book;
								}
							}
							break;

						case 1:

							// Mode 1 ignores folder and drive, so a.pdf matches a stored x\a.pdf.
							// string.Equals is ordinal and case-sensitive, so A.pdf does not
							// match.
							string searchback1 = Path.GetFileName(filepath);
							query = from book in App.ds.Books
								where !book.IsBackNull()
								   && string.Equals(Path.GetFileName(book.Back), searchback1)
								select book;
							break;

						case 2:

							// Mode 2 also drops the extension, so a.jpg matches a stored a.png.
							string searchback2 = Path.GetFileNameWithoutExtension(filepath);
							query = from book in App.ds.Books
								where !book.IsBackNull()
								   && string.Equals(Path.GetFileNameWithoutExtension(book.Back), searchback2)
								select book;
							break;
					}
					break;

				case Scan.FileState.FrontCover:

					switch (indexSearchDuplicates)
					{
						case 0:

							// Uses the same three modes as the back cover, applied to Front and
							// Drive_Front.
							string searchfront = filepath.Replace(Path.GetPathRoot(filepath), string.Empty);
							string drivefrontLetter = Path.GetPathRoot(filepath);
							LogicalDrives drlfront = App.LOGICAL_DRIVES.Where(d => d.Letter == drivefrontLetter).FirstOrDefault();
							if (drlfront != null)
							{
								DataSet1.DrivesRow drive_row = App.ds.Drives.Where(d => d.Serial == drlfront.Serial).FirstOrDefault();
								if (drive_row != null)
								{
									query = from book in App.ds.Books
										where !book.IsFrontNull()
										   && string.Equals(book.Front, searchfront)
										   && !book.IsDrive_FrontNull() && book.Drive_Front == drive_row.Drive_Id
										select book;
								}
							}
							break;

						case 1:

							string searchfront1 = Path.GetFileName(filepath);
							query = from book in App.ds.Books
								where !book.IsFrontNull()
								   && string.Equals(Path.GetFileName(book.Front), searchfront1)
								select book;
							break;

						case 2:

							string searchfront2 = Path.GetFileNameWithoutExtension(filepath);
							query = from book in App.ds.Books
								where !book.IsFrontNull()
								   && string.Equals(Path.GetFileNameWithoutExtension(book.Front), searchfront2)
								select book;
							break;
					}

					break;

				case Scan.FileState.Book:

					switch (indexSearchDuplicates)
					{
						case 0:

							// For book files, the path is compared with Location and the drive
							// with Drive_Id.
							string searchstring = filepath.Replace(Path.GetPathRoot(filepath), string.Empty);
							string driveLetter = Path.GetPathRoot(filepath);
							LogicalDrives drl = App.LOGICAL_DRIVES.Where(d => d.Letter == driveLetter).FirstOrDefault();
							if (drl != null)
							{
								DataSet1.DrivesRow drive_row = App.ds.Drives.Where(d => d.Serial == drl.Serial).FirstOrDefault();
								if (drive_row != null)
								{
									query = from book in App.ds.Books
										where !book.IsLocationNull()
										   && string.Equals(book.Location, searchstring)
										   && !book.IsDrive_IdNull() && book.Drive_Id == drive_row.Drive_Id
										select book;
								}
							}
							break;

						case 1:

							string searchbook1 = Path.GetFileName(filepath);
							query = from book in App.ds.Books
								where !book.IsLocationNull()
								   && string.Equals(Path.GetFileName(book.Location), searchbook1)
								select book;
							break;

						case 2:

							string searchbook2 = Path.GetFileNameWithoutExtension(filepath);
							query = from book in App.ds.Books
								where !book.IsLocationNull()
								   && string.Equals(Path.GetFileNameWithoutExtension(book.Location), searchbook2)
								select book;
							break;
					}
					break;


				case Scan.FileState.File: break;
			}
			return query;
		}

		/// <summary>
		/// Handles clicks that bubble up from the list's rows, and acts only on those from a
		/// CheckBox bound to a DataRowView. Book_Id is read through ToString and parsed, so a value
		/// that does not parse is ignored. Ticking adds the id once, and unticking removes it from
		/// App.MarkedBooks.
		/// </summary>
		private void listview_Click(object sender, RoutedEventArgs e)
		{
			CheckBox checkedItem = e.OriginalSource as CheckBox;
			Int32 book_id = -1;
			if (checkedItem != null)
			{
				if (checkedItem.DataContext != null)
				{
					var dataRowView = checkedItem.DataContext as DataRowView;
					if (dataRowView != null && dataRowView.Row != null)
					{
						if (Int32.TryParse(dataRowView.Row["Book_Id"].ToString(), out book_id))
						{
							if (checkedItem.IsChecked.Value && !App.MarkedBooks.Contains(book_id))
							{
								App.MarkedBooks.Add(book_id);
							}
							else
							{
								App.MarkedBooks.Remove(book_id);
							}
						}
					}
				}
			}
		}
	}
}
