/*
 * Loads books from a second .mdb database picked by the user, lists them for selection, and copies
 * the selected ones into the application's data set. One background worker reads a short row per
 * book, optionally limited by publisher, series or genre names joined with OR, and hands each
 * ImportBook to the UI thread. A second worker walks the checked books and, for each one, rereads
 * the full record with its drives, genre, series, publisher and authors. It then matches those to
 * existing rows or creates new ones before saving. The import file path lives in
 * Settings.Default.AEMDBImport_importDB, and each read opens an OLE DB Jet connection from it.
 * btnLoad_Click must build the filter SQL and its parameter list before bwFill starts, and
 * SetChecked refreshes the checked count after each phase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Data.OleDb;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Input;
using SoltaRia.GALRILOR.Properties;
using System.IO;
using System.Windows.Controls;

namespace SoltaRia.GALRILOR.WPF.Import
{
	public partial class AEMDBImport : Window
	{
		#region POLE
		#region static 

		/// <summary>
		/// Dependency property with default false; SetChecked sets it to true only when no loaded
		/// book is left unchecked, so a select-all control can show the state of the whole list.
		/// </summary>
		public static readonly DependencyProperty IsCheckedAllProperty = DependencyProperty.Register("IsCheckedAll", typeof(bool), typeof(AEMDBImport), new UIPropertyMetadata(false));

		public bool IsCheckedAll
		{
			get { return (bool)GetValue(IsCheckedAllProperty); }
			set { SetValue(IsCheckedAllProperty, value); }
		} 

		#endregion

		/// <summary>
		/// Worker that reads the book list from the import database; bwFill_DoWork runs on it, and
		/// the UI is re-enabled in bwFill_RunWorkerCompleted.
		/// </summary>
		private readonly ExtendedBackgroundWorker bwFill;
		private readonly ExtendedBackgroundWorker bwSave;
		/// <summary>
		/// Backing list of lvCurrent; bwFill adds to it through the dispatcher and bwSave removes
		/// saved entries through the dispatcher, so it is only changed on the UI thread.
		/// </summary>
		readonly ObservableCollection<ImportBook> importBooks = new ObservableCollection<ImportBook>();
		readonly System.Windows.Forms.OpenFileDialog openFileDialog;
		/// <summary>
		/// Copied from chbAddExists when saving starts, so the worker reads a plain field instead
		/// of the checkbox; when false, books whose ISBN already exists are skipped.
		/// </summary>
		bool IsAddExists;
		/// <summary>
		/// Reset and incremented by bwSave_DoWork for each processed book, including skipped ones,
		/// and shown by bwSave_RunWorkerCompleted.
		/// </summary>
		int iSavedCount;
		/// <summary>
		/// Snapshot of the three filter checkboxes taken in btnLoad_Click; bwFill_DoWork uses the
		/// filtered query and binds parameters only when at least one is true.
		/// </summary>
		bool IsGenreFilter, IsPublisherFilter, IsSeriesFilter;
		/// <summary>
		/// Full SELECT built in btnLoad_Click, with one positional "?" per entry of
		/// selectBooksFilterValues, in the same order.
		/// </summary>
		string selectBooksFullFilter;
		/// <summary>
		/// Parameter values for selectBooksFullFilter, in the order publisher, series, genre,
		/// matching the order of the appended conditions; cleared on each load.
		/// </summary>
		readonly List<string> selectBooksFilterValues = new List<string>();
		#endregion
		#region WIDNOW EVENT

		/// <summary>
		/// Sets up both workers with cancellation and progress reporting and points the list view
		/// at importBooks. It also binds the ISBN-exists command so rows can open the ISBN window.
		/// </summary>
		public AEMDBImport()
		{
			InitializeComponent();
			// инициализация backgroundworker
			// для сохранения книг из импортируемой базы
			this.bwSave = new ExtendedBackgroundWorker();
			// поддержка отмены операции
			this.bwSave.WorkerSupportsCancellation = true;
			// поддержка отображения прогресса выполнения операции
			this.bwSave.WorkerReportsProgress = true;
			this.bwSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwSave_RunWorkerCompleted);
			this.bwSave.DoWork += new DoWorkEventHandler(bwSave_DoWork);
			this.bwSave.ProgressChanged += new ProgressChangedEventHandler(bwSave_ProgressChanged);

			// инициализация backgroundworker
			// для обработки загрузки данных из импортируемой базы
			this.bwFill = new ExtendedBackgroundWorker();
			// поддержка отмены операции
			this.bwFill.WorkerSupportsCancellation = true;
			// поддержка отображения прогресса выполнения операции
			this.bwFill.WorkerReportsProgress = true;
			this.bwFill.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwFill_RunWorkerCompleted);
			this.bwFill.DoWork += new DoWorkEventHandler(bwFill_DoWork);
			this.bwFill.ProgressChanged += new ProgressChangedEventHandler(bwFill_ProgressChanged);

			openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = "GALRILOR DB Files|*.mdb";
			openFileDialog.Filter = StringResources.Main_openfilter;
			lvCurrent.ItemsSource = importBooks;
			// The filter checkboxes are enabled only when the remembered import file is still on
			// disk, because checking them runs queries against that file.
			if (File.Exists(Settings.Default.AEMDBImport_importDB))
				chbAllSeries.IsEnabled = chbAllGenre.IsEnabled = chbAllPublishers.IsEnabled = true;

			// Handles WebSearchCommands.ISBNExistsCommand raised from inside this window; the
			// command parameter carries the ISBN text.
			CommandBinding Binding = new CommandBinding(WebSearchCommands.ISBNExistsCommand);
			Binding.Executed += new ExecutedRoutedEventHandler(binding_isbn_Executed);
			this.CommandBindings.Add(Binding);
		}

		/// <summary>
		/// Opens ISBNExistsWindow modally, owned by this window; an empty ISBN string opens
		/// nothing. A null parameter would fail at ToString before the check.
		/// </summary>
		void binding_isbn_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			string Isbn = e.Parameter.ToString();

			if (!string.IsNullOrEmpty(Isbn))
			{
				ISBNExistsWindow Exists = new ISBNExistsWindow(Isbn) { Owner = this };
				Exists.ShowDialog();
			}
		}

		#endregion

		#region FILL EVENT

		/// <summary>
		/// Runs on the worker thread and produces one ImportBook per row of Book_Id, Title and both
		/// ISBNs, ordered by title. Each book is queued to the UI thread, and its title is reported
		/// through ReportProgress.
		/// </summary>
		void bwFill_DoWork(object sender, DoWorkEventArgs e)
		{
			// запрос без ограничений фильтра
			string selectBooksShortFilter = "SELECT Books.Book_Id, Books.Title, Books.Isbn_10, Books.Isbn_13 FROM Books ORDER BY Books.Title ";
			string selectBooks = string.Empty;
			// The filtered query is used only if a filter checkbox was on when loading started.
			// With a box on but nothing chosen in its combo, the full query has no WHERE and still
			// returns every book.
			if (IsPublisherFilter || IsGenreFilter || IsSeriesFilter)
				// запрос, в котором используются ограничения из выбранного фильтра
				selectBooks = selectBooksFullFilter;
			else
				// запрос, в котором не используются ограничения из выбранного фильтра
				selectBooks = selectBooksShortFilter;
			// Worker threads do not take the UI culture, so it is set from the saved language for
			// resource strings read on this thread.
			Thread.CurrentThread.CurrentUICulture = global::SoltaRia.GALRILOR.Properties.Settings.Default.language;

			// открытие соединения с импортируемой базой
			using (OleDbConnection connection = new OleDbConnection())
			{
				// Path is wrapped in double quotes inside the connection string so paths with
				// spaces or semicolons stay one Data Source value.
				connection.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", Settings.Default.AEMDBImport_importDB);
				using (OleDbCommand commandBooks = new OleDbCommand(selectBooks, connection))
				{
					// OLE DB binds "?" placeholders by position, not by name, so values are added
					// in list order. Example: publisher and genre boxes on gives "WHERE
					// (Publishers.Name = ?) OR(Genre.Name = ?)" with values [publisher, genre].
					if (IsPublisherFilter || IsGenreFilter || IsSeriesFilter)
						foreach (string filterValue in selectBooksFilterValues)
							commandBooks.Parameters.AddWithValue("?", filterValue);
					try
					{
						connection.Open();
						// запрос по составленной выше строке
						using (OleDbDataReader reader = commandBooks.ExecuteReader())
						{
							int iImported = 0;
							while (reader.Read())
							{
								// Column 0 is Book_Id and is read without a null check; Title,
								// Isbn_10 and Isbn_13 are set only when not DBNull, so missing
								// values keep the ImportBook defaults.
								ImportBook ib = new ImportBook(reader.GetInt32(0));
								if (!reader.IsDBNull(1)) ib.Title = reader.GetValue(1).ToString();
								if (!reader.IsDBNull(2)) ib.ISBN_10 = reader.GetString(2);
								if (!reader.IsDBNull(3)) ib.ISBN_13 = reader.GetString(3);
								// importBooks is bound to the list view, so the add is posted to
								// the UI thread with BeginInvoke. The worker does not wait, and
								// the add may run after the lines below.
								this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (ThreadStart)delegate() { importBooks.Add(ib); });
								if (bwFill.CancellationPending)
									return;

								// Subscribing here means each later IsChecked change, including
								// the one on the next line, updates the checked-count label
								// through ib_PropertyChanged.
								ib.PropertyChanged += new PropertyChangedEventHandler(ib_PropertyChanged);
								// Books whose ISBN is already present are left unchecked and shown
								// with a red background; all others start checked for import.
								ib.IsChecked = !ib.IsISBNExists;
								if (ib.IsISBNExists)
									ib.BackgroundColor = Brushes.Red;
								iImported++;
								// Percent is always 0; only the title in UserState is shown by
								// bwFill_ProgressChanged.
								bwFill.ReportProgress(0, ib.Title);
							}
						}
					}
					catch (Exception ex)
					{
						// Any read or connection error is shown and ends the load. The worker then
						// completes normally, so the buttons are re-enabled in
						// bwFill_RunWorkerCompleted.
						MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Hand);
					}
					finally
					{
						connection.Close();
					}
				}
			}
		}      

		/// <summary>
		/// Can be raised on the worker thread when bwFill sets IsChecked, or on the UI thread from
		/// the checkbox and save paths. Label access is marshalled with a blocking Invoke when off
		/// the UI thread.
		/// </summary>
		void ib_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsChecked")
			{
				if (!lblCheckedItems.CheckAccess())
					lblCheckedItems.Dispatcher.Invoke((ThreadStart)delegate() { SetChecked(); }, DispatcherPriority.Normal, new object[0]);
				else
					SetChecked();
			}
		}

		/// <summary>
		/// Recounts checked books on each call, so each IsChecked change costs one pass over
		/// importBooks.
		/// </summary>
		private void SetChecked()
		{
			// Example: 3 loaded books with 2 checked formats GALRILOR_selected with 2 and 3.
			lblCheckedItems.Content = string.Format(StringResources.GALRILOR_selected, importBooks.Where(s => s.IsChecked).Count(), importBooks.Count);
			// An empty list also has no unchecked book, so IsCheckedAll becomes true when nothing
			// is loaded.
			ImportBook ib = importBooks.Where(i => !i.IsChecked).FirstOrDefault();
			if (ib == null)
				IsCheckedAll = true;
			else
				IsCheckedAll = false;
		}
		#endregion

		#region FILL UI EVENT

		/// <summary>
		/// Called on the bwSave thread. Creates a book on a new Books row of App.ds, fills it from
		/// the import database by Book_Id, and saves it. Exceptions from the fill propagate to
		/// bwSave_DoWork.
		/// </summary>
		public void SaveBook(ImportBook ib)
		{
			// создаем новую книгу
			GALRILORBook newbook = new GALRILORBook(App.ds.Books.NewBooksRow());
			// загружаем данные из импортируемой базы
			SelectParamfromImpDB(ib.Book_Id, newbook);
			// добавляем новую книгу в БД
			newbook.Save();
			// снимаем "галочку" о том ,что ее не надо добавлять
			ib.IsChecked = !ib.IsISBNExists;
			// если ISBN уже существует, окрашиваем ее фон гриде
			if (ib.IsISBNExists)
				ib.BackgroundColor = Brushes.Red;
		}
		#endregion


		#region EVENT
		/// <summary>
		/// Settings are saved before the busy check, so they are stored even when the close is
		/// refused.
		/// </summary>
		void aemdbimport_Closing(object sender, CancelEventArgs e)
		{
			// сохраняем настройки форм
			Settings.Default.Save();
			// если работает один из фоновых процессов, его надо остановить
			if (this.bwFill.IsBusy)
			{
				this.bwFill.CancelAsync();
				// Closing is refused while a worker runs; cancellation is only requested, so the
				// user must close again after the worker stops.
				e.Cancel = true;
			}

			// если работает один из фоновых процессов, его надо остановить
			if (this.bwSave.IsBusy)
			{
				this.bwSave.CancelAsync();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Picks the import file, remembers it in settings and resets the list and all three filter
		/// combos, since those hold data from the previous file.
		/// </summary>
		private void btnOpenDB_Click(object sender, RoutedEventArgs e)
		{           
			// если файл БД выбран
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// проверка на импорт из той же БД
				if (openFileDialog.FileName == App.DATABASE_PATH)
				{
					// Importing the application's own database into itself is refused. The check
					// is an exact string match against App.DATABASE_PATH, so the same file reached
					// by a different path string is not caught.
					MessageBox.Show(StringResources.AEMDBimport_erroritself, StringResources.GALRILOR_exception_title,
						MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				// установка имени файла  БД в глобальную переменную
				global::SoltaRia.GALRILOR.Properties.Settings.Default.AEMDBImport_importDB = openFileDialog.FileName;
				// установка наименования файла  БД в текстовое поле на форме
				this.txtfileDB.Text = openFileDialog.FileName;
				// очистка списка книг
				importBooks.Clear();
				// очистка фильтров
				if (this.cmbGenre.Items != null)
					this.cmbGenre.Items.Clear();
				if (this.cmbPublisher.Items != null)
					this.cmbPublisher.Items.Clear();
				if (this.cmbSeries.Items != null)
					this.cmbSeries.Items.Clear();
				// With a file chosen, the filter checkboxes can now query it.
				this.chbAllSeries.IsEnabled = this.chbAllGenre.IsEnabled = this.chbAllPublishers.IsEnabled = true;
			}
		}

		/// <summary>
		/// Applies the checkbox state to every loaded book; each change fires ib_PropertyChanged,
		/// so SetChecked runs once per book.
		/// </summary>
		private void cbCheckAll_Click(object sender, RoutedEventArgs e)
		{
			// The cast and .Value need the sender to be a CheckBox with a non-null state; a
			// three-state box in its indeterminate state would throw here.
			bool IsChecked = (sender as CheckBox).IsChecked.Value;
			foreach (ImportBook ib in importBooks)
				ib.IsChecked = IsChecked;
		}

		/// <summary>
		/// Does nothing unless the saved import path names an existing file. Otherwise it builds
		/// the query for bwFill, disables load and save, and starts the worker.
		/// </summary>
		private void btnLoad_Click(object sender, RoutedEventArgs e)
		{
			if (!string.IsNullOrEmpty(Settings.Default.AEMDBImport_importDB) &&
				File.Exists(Settings.Default.AEMDBImport_importDB))
			{
				helpInfoLabel.Text = StringResources.ImportfromAEMDB_begin_loading;
				// очищаем список загружаемых книг
				importBooks.Clear();
				// кнопки загрузки, сохранения не доступны, кнопка остановки - доступна
				btnLoad.IsEnabled = btnSavetoDB.IsEnabled = false;
				btnStopLoad.IsEnabled = true;

				// Filter flags are copied to fields here because bwFill_DoWork reads them on
				// another thread.
				IsPublisherFilter = chbAllPublishers.IsChecked.Value;
				IsSeriesFilter = chbAllSeries.IsChecked.Value;
				IsGenreFilter = chbAllGenre.IsChecked.Value;
				// Cleared before rebuilding so parameters from an earlier load do not shift the
				// "?" positions of this one.
				selectBooksFilterValues.Clear();
				// полный запрос по фильтру
				string sBooks = @"SELECT Books.Book_Id, Books.Title, Books.ISBN_10, Books.ISBN_13, Genre.Name, Publishers.Name, Series.Name
                FROM ((Books LEFT JOIN Genre ON Books.Gen_Id = Genre.Gen_Id) LEFT JOIN Publishers ON Books.Pub_Id = Publishers.Pub_Id) LEFT JOIN Series ON Books.Ser_Id = Series.Ser_Id ";

				string searchStringPublisher, filterCondition;
				// A condition is added only when the box is checked and a name is selected. The
				// first condition found opens the WHERE, and later ones are joined with OR, so a
				// book matching any selected name is returned.
				if (chbAllPublishers.IsChecked.Value && cmbPublisher.SelectedItem != null)
				{
					searchStringPublisher = cmbPublisher.SelectedItem.ToString();
					filterCondition = string.Empty;
					// The base query has no WHERE, so this is true for whichever filter comes
					// first.
					if (!sBooks.Contains("WHERE"))
						filterCondition = "WHERE (Publishers.Name = ?)";
					else
						filterCondition = " OR (Publishers.Name = ?)";

					sBooks += filterCondition;
					// Added right after its condition so the value list stays in placeholder
					// order.
					selectBooksFilterValues.Add(searchStringPublisher);
				}
				if (chbAllSeries.IsChecked.Value && cmbSeries.SelectedItem != null)
				{
					filterCondition = string.Empty;
					if (!sBooks.Contains("WHERE"))
						filterCondition = "WHERE (Series.Name = ?)";
					else
						filterCondition = " OR (Series.Name = ?)";

					sBooks += filterCondition;
					selectBooksFilterValues.Add(cmbSeries.SelectedItem.ToString());
				}
				// Genre is appended last, so its value is always last in selectBooksFilterValues.
				if (chbAllGenre.IsChecked.Value && cmbGenre.SelectedItem != null)
				{
					string selectBooksJenres = string.Empty;
					if (!sBooks.Contains("WHERE"))
						selectBooksJenres = "WHERE (Genre.Name = ?)";
					else
						selectBooksJenres = " OR(Genre.Name = ?)";

					sBooks += selectBooksJenres;
					selectBooksFilterValues.Add(cmbGenre.SelectedItem.ToString());
				}
				// Built even with no filter selected; bwFill_DoWork then uses its own short query
				// instead.
				selectBooksFullFilter = sBooks + " ORDER BY Books.Title";
				// Fields set above must be complete before this call, since the worker reads them
				// at once.
				bwFill.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Runs on the UI thread; UserState is the title passed by ReportProgress.
		/// </summary>
		private void bwFill_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_loading_books, e.UserState);
		}

		/// <summary>
		/// Also runs after cancel or a caught error, so the count shown is whatever reached
		/// importBooks by then.
		/// </summary>
		private void bwFill_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_loading_complete, importBooks.Count);
			btnLoad.IsEnabled = true;
			btnSavetoDB.IsEnabled = true;
			btnStopLoad.IsEnabled = false;
			// Recounted here because books added through BeginInvoke may land after the last
			// PropertyChanged update.
			SetChecked();
		}

		/// <summary>
		/// Only requests cancellation; each worker checks CancellationPending once per book and
		/// stops before the next one.
		/// </summary>
		private void btnStop_Click(object sender, RoutedEventArgs e)
		{
			// если работает один из фоновых процессов, его надо остановить
			if (this.bwFill.IsBusy)
			{
				this.bwFill.CancelAsync();
				helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_loading_abort, importBooks.Count);
			}

			// если работает один из фоновых процессов, его надо остановить
			if (this.bwSave.IsBusy)
			{
				this.bwSave.CancelAsync();
				helpInfoLabel.Text = StringResources.ImportfromAEMDB_saving_abort;
			}
		}

		/// <summary>
		/// Disables everything that could start another operation or change the list source, then
		/// starts bwSave.
		/// </summary>
		private void btnSavetoDB_Click(object sender, RoutedEventArgs e)
		{
			// после запуска процесса кнопки загрузки, открытия БД, сохранения и отмены не доступны
			// становится доступна кнопка остановки
			btnLoad.IsEnabled = btnOpenDB.IsEnabled = btnSavetoDB.IsEnabled = btnCancel.IsEnabled = false;
			// btnStop is the control enabled during saving, while loading enables btnStopLoad.
			btnStop.IsEnabled = true;
			// добавлять ли книги, ISBN которых уже существует
			IsAddExists = chbAddExists.IsChecked.Value;
			helpInfoLabel.Text = StringResources.ImportfromAEMDB_begin_saving;
			// bwSave_DoWork reads importBooks and IsAddExists, both set before this call.
			this.bwSave.RunWorkerAsync();
		}

		/// <summary>
		/// Copies the checked books to a list first, because saved books are removed from
		/// importBooks during the loop.
		/// </summary>
		private void bwSave_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Count of books processed, including ones skipped for an existing ISBN. Example:
				// 5 checked, 2 with existing ISBNs, IsAddExists false gives 3 saves but
				// iSavedCount 5.
				iSavedCount = 0;
				List<ImportBook> booksForAdd = importBooks.Where(s => s.IsChecked).ToList();
				// Loop runs i from 1 to Count and reads index i - 1; an empty list runs no
				// iterations.
				for (int i = 1; i < booksForAdd.Count + 1; i++)
				{
					ImportBook ib = booksForAdd[i - 1];
					// если процесс остановлен, выходим
					if (bwSave.CancellationPending)
						return;
					if (IsAddExists)
						SaveBook(ib);
					else if (!ib.IsISBNExists)
						SaveBook(ib);
					// Each processed book leaves the list, whether or not it was saved. The
					// blocking Invoke makes the removal finish before the next book starts.
					this.lvCurrent.Dispatcher.Invoke(new ThreadStart(delegate { ib.IsChecked = false; importBooks.Remove(ib); }), DispatcherPriority.Normal);
					bwSave.ReportProgress(0, ib.Title);
					iSavedCount++;
				}
			}
			catch (ThreadAbortException)
			{
				// Any failure stops the loop and discards all pending changes in App.ds.Books,
				// including rows added earlier in this run.
				App.ds.Books.RejectChanges();
			}
			catch (Exception)
			{
				App.ds.Books.RejectChanges();
			}
		}
		/// <summary>
		/// Reads one book's full record by Book_Id and copies it into the given GALRILORBook.
		/// Errors are shown and rethrown so bwSave_DoWork stops and rolls back.
		/// </summary>
		private void SelectParamfromImpDB(int book_id, GALRILORBook book)
		{
			// Drives is joined three times under the aliases drive_tblFront, drive_tblBack and
			// drive_tblLocation, so FillBookfromDataBase can read each drive's columns as
			// "alias.Column". Book_Id is an int, so formatting it in gives only digits.
			string sBooks = string.Format(@"SELECT Books.*, Genre.*, Publishers.*, Series.*, drive_tblFront.*, drive_tblBack.*, drive_tblLocation.*
                    FROM (((((Books LEFT JOIN [SELECT Drive_Id, Serial, Name, Letter, Type
                    FROM Drives]. AS drive_tblFront ON Books.Drive_Front = drive_tblFront.Drive_Id) LEFT JOIN [SELECT Drive_Id, Serial, Name, Letter, Type
                    FROM Drives Drives_1]. AS drive_tblBack ON Books.Drive_Back = drive_tblBack.Drive_Id) LEFT JOIN [SELECT Drive_Id, Serial, Name, Letter, Type
                    FROM Drives Drives_1]. AS drive_tblLocation ON Books.Drive_Id = drive_tblLocation.Drive_Id) LEFT JOIN Genre ON Books.Gen_Id = Genre.Gen_Id) LEFT JOIN Publishers ON Books.Pub_Id = Publishers.Pub_Id) LEFT JOIN Series ON Books.Ser_Id = Series.Ser_Id
                    WHERE (((Books.Book_Id)={0}));", book_id);

			using (OleDbConnection connection = new OleDbConnection())
			{
				connection.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", Settings.Default.AEMDBImport_importDB);
				try
				{
					connection.Open();
					using (OleDbCommand command = new OleDbCommand(sBooks, connection))
					{
						// SingleRow lets the provider return only the first row; Book_Id selects
						// one book.
						using (OleDbDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow))
						{
							FillBookfromDataBase(reader, book, connection);
						}
					}
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(string.Format("Error when access to DataBase {0} : \n\r {1}", Settings.Default.AEMDBImport_importDB, ex.Message),
						StringResources.GALRILOR_exception_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					// Rethrown so the caller's catch runs RejectChanges; the message box alone
					// would let saving continue.
					throw;
				}
				finally
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Copies each column into the book when it is not DBNull. Drives, genre, series, publisher
		/// and authors are matched to rows in App.ds, and new ones are created through BaseAccess
		/// when no match exists. The connection must still be open because the authors query runs
		/// on it.
		/// </summary>
		private void FillBookfromDataBase(OleDbDataReader reader, GALRILORBook aembook, OleDbConnection connection)
		{
			// для каждого элемента выборки
			while (reader.Read())
			{
				try
				{
					// название
					if (!reader.IsDBNull(reader.GetOrdinal("Title"))) aembook.Title = reader.GetString(reader.GetOrdinal("Title"));
					// обложка
					if (!reader.IsDBNull(reader.GetOrdinal("Thumbs")))
					{
						byte[] cover = reader.GetValue(reader.GetOrdinal("Thumbs")) as byte[];
						if (cover != null)
							aembook.Thumb = cover;
					}
					// подзаголовок
					if (!reader.IsDBNull(reader.GetOrdinal("Subtitle"))) aembook.Subtitle = reader.GetString(reader.GetOrdinal("Subtitle"));
					// ISBN_10
					if (!reader.IsDBNull(reader.GetOrdinal("ISBN_10"))) aembook.BookRow.ISBN_10 = reader.GetString(reader.GetOrdinal("ISBN_10"));
					// ISBN_13
					if (!reader.IsDBNull(reader.GetOrdinal("ISBN_13"))) aembook.BookRow.ISBN_13 = reader.GetString(reader.GetOrdinal("ISBN_13"));
					// путь к файлу
					string locationPath, sLocation, sLocationSerial;
					DataSet1.DrivesRow LocationRow;
					int iLocationDrive_Id;
					LogicalDrives ldLocation;
					int id;
					// For the file location, the file is linked directly when it exists at Letter
					// plus Location. Example: Letter "D:\" and Location "books\a.pdf" check
					// "D:\books\a.pdf". Otherwise only the relative path and a drive id are
					// stored.
					if (!reader.IsDBNull(reader.GetOrdinal("Location")))
					{
						// Stays empty when the drive letter is null, and File.Exists on an empty
						// string is false, so that case goes to the serial lookup.
						locationPath = string.Empty;
						sLocation = reader.GetString(reader.GetOrdinal("Location"));
						if (!reader.IsDBNull(reader.GetOrdinal("drive_tblLocation.Letter")))
							locationPath = Path.Combine(reader.GetString(reader.GetOrdinal("drive_tblLocation.Letter")), sLocation);
						// если файл существует, просто перезаписываем текущие параметры
						if (File.Exists(locationPath))
							aembook.BookFile = locationPath;
						else
						{
							// A null serial becomes an empty string, so the lookup then matches a
							// drive with an empty Serial, if any.
							sLocationSerial = string.Empty;
							if (!reader.IsDBNull(reader.GetOrdinal("drive_tblLocation.Serial")))
								sLocationSerial = reader.GetString(reader.GetOrdinal("drive_tblLocation.Serial"));

							// Single quotes are doubled because the serial is placed inside a
							// quoted DataTable.Select expression.
							LocationRow = App.ds.Drives.Select(string.Format("Serial = '{0}'", sLocationSerial.Replace("'", "''"))).FirstOrDefault() as DataSet1.DrivesRow;
							// если привод существует...
							if (LocationRow != null)
							{
								aembook.BookRow.Location = sLocation;
								iLocationDrive_Id = -1;
								// Drive_Id goes through its string form; if that does not parse,
								// the row keeps its Location but not a Drive_Id.
								if (int.TryParse(LocationRow.Drive_Id.ToString(), out iLocationDrive_Id))
									aembook.BookRow.Drive_Id = iLocationDrive_Id;
							}
							else
							{
								// No drive with this serial exists locally, so one is created from
								// the import drive's serial, letter, name and type. The id
								// returned by AddNewDrive is linked to the book.
								ldLocation = new LogicalDrives();
								ldLocation.Serial = sLocationSerial;
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblLocation.Letter")))
									ldLocation.Letter = reader.GetString(reader.GetOrdinal("drive_tblLocation.Letter"));
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblLocation.Name")))
									ldLocation.Label = reader.GetString(reader.GetOrdinal("drive_tblLocation.Name"));
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblLocation.Type")))
									ldLocation.DriveType = reader.GetString(reader.GetOrdinal("drive_tblLocation.Type"));

								id = BaseAccess.AddNewDrive(ldLocation);
								aembook.BookRow.Location = sLocation;
								aembook.BookRow.Drive_Id = id;
							}
						}
					}
					// путь к файлу передней обложки
					string coverPath, sFront, sFrontSerial;
					DataSet1.DrivesRow FrontRow;
					int iFrontDrive_Id;
					LogicalDrives ldFront;
					// Front cover path follows the same rules as the location above, using the
					// drive_tblFront alias and the Front and Drive_Front columns.
					if (!reader.IsDBNull(reader.GetOrdinal("Front")))
					{
						coverPath = string.Empty;
						sFront = reader.GetString(reader.GetOrdinal("Front"));
						if (!reader.IsDBNull(reader.GetOrdinal("drive_tblFront.Letter")))
							coverPath = Path.Combine(reader.GetString(reader.GetOrdinal("drive_tblFront.Letter")), sFront);
						if (File.Exists(coverPath))
							aembook.FrontCover = coverPath;
						else
						{
							sFrontSerial = string.Empty;
							if (!reader.IsDBNull(reader.GetOrdinal("drive_tblFront.Serial")))
								sFrontSerial = reader.GetString(reader.GetOrdinal("drive_tblFront.Serial"));
							FrontRow = App.ds.Drives.Select(string.Format("Serial = '{0}'", sFrontSerial.Replace("'", "''"))).FirstOrDefault() as DataSet1.DrivesRow;
							// если привод существует...
							if (FrontRow != null)
							{
								aembook.BookRow.Front = sFront;
								iFrontDrive_Id = -1;
								if (int.TryParse(FrontRow.Drive_Id.ToString(), out iFrontDrive_Id))
									aembook.BookRow.Drive_Front = iFrontDrive_Id;
							}
							else
							{
								ldFront = new LogicalDrives();
								ldFront.Serial = sFrontSerial;
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblFront.Letter")))
									ldFront.Letter = reader.GetString(reader.GetOrdinal("drive_tblFront.Letter"));
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblFront.Name")))
									ldFront.Label = reader.GetString(reader.GetOrdinal("drive_tblFront.Name"));
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblFront.Type")))
									ldFront.DriveType = reader.GetString(reader.GetOrdinal("drive_tblFront.Type"));

								id = BaseAccess.AddNewDrive(ldFront);
								aembook.BookRow.Front = sFront;
								aembook.BookRow.Drive_Front = id;
							}
						}
					}
					// путь к файлу задней обложки
					string backCoverPath, sBack, sBackSerial;
					DataSet1.DrivesRow BackRow;
					int iBackDrive_Id;
					LogicalDrives ldBack;
					// Back cover path follows the same rules, using the drive_tblBack alias and
					// the Back and Drive_Back columns.
					if (!reader.IsDBNull(reader.GetOrdinal("Back")))
					{
						backCoverPath = string.Empty;
						sBack = reader.GetString(reader.GetOrdinal("Back"));
						if (!reader.IsDBNull(reader.GetOrdinal("drive_tblBack.Letter")))
							backCoverPath = Path.Combine(reader.GetString(reader.GetOrdinal("drive_tblBack.Letter")), sBack);
						if (File.Exists(backCoverPath))
							aembook.BackCover = backCoverPath;
						else
						{
							sBackSerial = string.Empty;
							if (!reader.IsDBNull(reader.GetOrdinal("drive_tblBack.Serial")))
								sBackSerial = reader.GetString(reader.GetOrdinal("drive_tblBack.Serial"));
							BackRow = App.ds.Drives.Select(string.Format("Serial = '{0}'", sBackSerial.Replace("'", "''"))).FirstOrDefault() as DataSet1.DrivesRow;
							// если привод существует...
							if (BackRow != null)
							{
								aembook.BookRow.Back = sBack;
								iBackDrive_Id = -1;
								if (int.TryParse(BackRow.Drive_Id.ToString(), out iBackDrive_Id))
									aembook.BookRow.Drive_Back = iBackDrive_Id;
							}
							else
							{
								ldBack = new LogicalDrives();
								ldBack.Serial = sBackSerial;
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblBack.Letter")))
									ldBack.Letter = reader.GetString(reader.GetOrdinal("drive_tblBack.Letter"));
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblBack.Name")))
									ldBack.Label = reader.GetString(reader.GetOrdinal("drive_tblBack.Name"));
								if (!reader.IsDBNull(reader.GetOrdinal("drive_tblBack.Type")))
									ldBack.DriveType = reader.GetString(reader.GetOrdinal("drive_tblBack.Type"));

								id = BaseAccess.AddNewDrive(ldBack);
								aembook.BookRow.Back = sBack;
								aembook.BookRow.Drive_Back = id;
							}
						}
					}
					// количество страниц
					if (!reader.IsDBNull(reader.GetOrdinal("Pages"))) aembook.BookRow.Pages = reader.GetInt32(reader.GetOrdinal("Pages"));
					// размер издания
					if (!reader.IsDBNull(reader.GetOrdinal("Size_Nature"))) aembook.BookRow.Size_Nature = reader.GetInt32(reader.GetOrdinal("Size_Nature"));
					// дата добавления
					if (!reader.IsDBNull(reader.GetOrdinal("Date"))) aembook.BookRow.Date = reader.GetDateTime(reader.GetOrdinal("Date"));
					// описание
					if (!reader.IsDBNull(reader.GetOrdinal("Description"))) aembook.Description = reader.GetValue(reader.GetOrdinal("Description")).ToString();
					// TOC
					if (!reader.IsDBNull(reader.GetOrdinal("TOC"))) aembook.TOC = reader.GetValue(reader.GetOrdinal("TOC")).ToString();
					// вес
					if (!reader.IsDBNull(reader.GetOrdinal("Weight"))) aembook.BookRow.Weight = reader.GetString(reader.GetOrdinal("Weight"));
					// цена
					if (!reader.IsDBNull(reader.GetOrdinal("Price"))) aembook.BookRow.Price = reader.GetString(reader.GetOrdinal("Price"));
					// габариты
					if (!reader.IsDBNull(reader.GetOrdinal("Dimension"))) aembook.SetDimension(reader.GetString(reader.GetOrdinal("Dimension")));
					// рейтинг
					if (!reader.IsDBNull(reader.GetOrdinal("Rating"))) aembook.BookRow.Rating = reader.GetInt32(reader.GetOrdinal("Rating"));
					// язык
					if (!reader.IsDBNull(reader.GetOrdinal("Lang"))) aembook.BookRow.Lang = reader.GetString(reader.GetOrdinal("Lang"));
					// жанр
					string genreName;
					DataSet1.GenreRow gRow, GenreParent;
					// Genre is matched by exact name in App.ds.Genre. A new genre is placed under
					// the genre named "Genres" when one exists, and otherwise gets no parent.
					if (!reader.IsDBNull(reader.GetOrdinal("Genre.Name")))
					{
						genreName = reader.GetString(reader.GetOrdinal("Genre.Name"));
						// Quotes are doubled because the name goes inside a quoted Select filter.
						gRow = App.ds.Genre.Select(string.Format("Name = '{0}'", genreName.Replace("'", "''"))).FirstOrDefault() as DataSet1.GenreRow;
						if (gRow != null)
							aembook.BookRow.Gen_Id = gRow.Gen_Id;
						else
						{
							gRow = App.ds.Genre.NewGenreRow();
							gRow.Name = genreName;
							GenreParent = App.ds.Genre.Where(g => g.Name == "Genres").FirstOrDefault();
							if (GenreParent != null)
								gRow.Parent_Id = GenreParent.Gen_Id;
							// изображение жанра
							if (!reader.IsDBNull(reader.GetOrdinal("Genre.Image")))
							{
								byte[] image = reader.GetValue(reader.GetOrdinal("Genre.Image")) as byte[];
								if (image != null)
									gRow.Image = image;
							}
							// комментарий жанра
							if (!reader.IsDBNull(reader.GetOrdinal("Genre.About"))) gRow.About = reader.GetString(reader.GetOrdinal("Genre.About"));
							// жанр
							aembook.BookRow.Gen_Id = BaseAccess.AddGenre(gRow);
						}
					}
					// серия
					string seriesName;
					DataSet1.SeriesRow sRow;
					// Series are matched by exact name; a missing one is created with its image
					// and description and added through BaseAccess.AddSeries, whose return value
					// becomes Ser_Id.
					if (!reader.IsDBNull(reader.GetOrdinal("Series.Name")))
					{
						seriesName = reader.GetString(reader.GetOrdinal("Series.Name"));
						sRow = App.ds.Series.Select(string.Format("Name = '{0}'", seriesName.Replace("'", "''"))).FirstOrDefault() as DataSet1.SeriesRow;
						if (sRow != null)
							aembook.BookRow.Ser_Id = sRow.Ser_Id;
						else
						{
							sRow = App.ds.Series.NewSeriesRow();
							sRow.Name = seriesName;
							// изображение серии
							if (!reader.IsDBNull(reader.GetOrdinal("Series.Image")))
							{
								byte[] image = reader.GetValue(reader.GetOrdinal("Series.Image")) as byte[];
								if (image != null)
									sRow.Image = image;
							}

							// комментарий серии
							if (!reader.IsDBNull(reader.GetOrdinal("Series.About"))) sRow.About = reader.GetString(reader.GetOrdinal("Series.About"));
							// добавляем серию
							aembook.BookRow.Ser_Id = BaseAccess.AddSeries(sRow);
						}
					}
					// издательство
					string publisherName;
					DataSet1.PublishersRow pubRow;
					// Publishers are matched by exact name; a new one also copies the Site column
					// before BaseAccess.AddPublisher supplies Pub_Id.
					if (!reader.IsDBNull(reader.GetOrdinal("Publishers.Name")))
					{
						publisherName = reader.GetString(reader.GetOrdinal("Publishers.Name"));
						pubRow = App.ds.Publishers.Select(string.Format("Name = '{0}'", publisherName.Replace("'", "''"))).FirstOrDefault() as DataSet1.PublishersRow;
						if (pubRow != null)
							aembook.BookRow.Pub_Id = pubRow.Pub_Id;
						else
						{
							pubRow = App.ds.Publishers.NewPublishersRow();
							pubRow.Name = publisherName;
							// изображение издательства
							if (!reader.IsDBNull(reader.GetOrdinal("Publishers.Image")))
							{
								byte[] image = reader.GetValue(reader.GetOrdinal("Publishers.Image")) as byte[];
								if (image != null)
									pubRow.Image = image;
							}

							// комментарий издательства
							if (!reader.IsDBNull(reader.GetOrdinal("Publishers.About"))) pubRow.About = reader.GetString(reader.GetOrdinal("Publishers.About"));
							//  сайт издательства
							if (!reader.IsDBNull(reader.GetOrdinal("Site"))) pubRow.Site = reader.GetString(reader.GetOrdinal("Site"));
							// добавляем издательство
							aembook.BookRow.Pub_Id = BaseAccess.AddPublisher(pubRow);
						}
					}
					// обложка
					if (!reader.IsDBNull(reader.GetOrdinal("Paperback"))) aembook.BookRow.Paperback = reader.GetString(reader.GetOrdinal("Paperback"));
					// издание
					if (!reader.IsDBNull(reader.GetOrdinal("Edition"))) aembook.BookRow.Edition = reader.GetInt32(reader.GetOrdinal("Edition"));
					// полезные ссылки
					if (!reader.IsDBNull(reader.GetOrdinal("Web_Links"))) aembook.BookRow.Web_Links = reader.GetString(reader.GetOrdinal("Web_Links"));
					// авторы
					string selectAuthors = string.Format(@"SELECT Authors.Name, Authors.Image, Authors.About, Books.Book_Id FROM (Authors INNER JOIN 
                    Book_Author ON Authors.Author_Id=Book_Author.Author_Id) INNER JOIN Books ON Book_Author.Book_Id=Books.Book_Id
                    WHERE (Books.Book_Id={0});", reader.GetInt32(reader.GetOrdinal("Book_Id")));
					// Runs on the same connection while the main reader is still open; it lists
					// every author linked to this Book_Id through Book_Author.
					using (OleDbCommand commandAuthors = new OleDbCommand(selectAuthors, connection))
					{
						using (OleDbDataReader readerAuthors = commandAuthors.ExecuteReader())
						{
							while (readerAuthors.Read())
							{
								string author = string.Empty;
								if (!readerAuthors.IsDBNull(0)) author = readerAuthors.GetValue(0).ToString();
								// Authors are matched by exact name; a DBNull name becomes an
								// empty string and is matched or created as such.
								DataSet1.AuthorsRow arExisting = App.ds.Authors.Where(a => a.Name == author).FirstOrDefault();
								if (arExisting != null)
									aembook.ListAuthors.Add(arExisting);
								else
								{
									DataSet1.AuthorsRow ar = App.ds.Authors.NewAuthorsRow();
									ar.Name = author;
									if (!readerAuthors.IsDBNull(1))
									{
										byte[] image = readerAuthors.GetValue(1) as byte[];
										if (image != null)
											ar.Image = image;
									}
									// комментарий автора
									if (!readerAuthors.IsDBNull(2)) ar.About = readerAuthors.GetString(2);

									// A new author is added through BaseAccess before being
									// attached, so ListAuthors refers to a row that already
									// belongs to App.ds.Authors.
									BaseAccess.AddAuthor(ar);
									aembook.ListAuthors.Add(ar);
								}
							}
						}
					}


				}
				catch (Exception)
				{
					throw;
				}
			}
		}


		/// <summary>
		/// Runs on the UI thread with the title of the book just processed.
		/// </summary>
		void bwSave_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_saving_books, e.UserState);
		}

		/// <summary>
		/// Runs after completion, cancellation or a caught failure, and restores the buttons
		/// disabled by btnSavetoDB_Click.
		/// </summary>
		void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_saving_complete, iSavedCount);
			btnLoad.IsEnabled = btnOpenDB.IsEnabled = btnSavetoDB.IsEnabled = btnCancel.IsEnabled = true;
			btnStop.IsEnabled = false;
			SetChecked();
			// Refresh redraws the rows so IsChecked and background changes made during saving are
			// shown.
			lvCurrent.Items.Refresh();
		}

		#region Filter

		/// <summary>
		/// Unchecking clears the publisher combo; checking fills it with every non-null publisher
		/// name from the import database, sorted by name, and selects the first.
		/// </summary>
		private void chbAllPublishers_CheckedChanged(object sender, RoutedEventArgs e)
		{
			if (!this.chbAllPublishers.IsChecked.Value)
			{
				if (this.cmbPublisher.Items != null)
					this.cmbPublisher.Items.Clear();
				return;
			}
			// Publishers.* is read, but only the Name column is used.
			string selectpublisher = @"SELECT Publishers.* FROM Publishers ORDER BY Publishers.Name;";

			OleDbConnection connection = new OleDbConnection();
			try
			{
				connection.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", Settings.Default.AEMDBImport_importDB);

				connection.Open();
				OleDbCommand command = new OleDbCommand(selectpublisher, connection);
				OleDbDataReader reader = command.ExecuteReader();
				// Errors on a single row are ignored so one bad row does not stop the list; open
				// or query errors go to the outer catch.
				while (reader.Read())
				{
					try
					{
						if (!reader.IsDBNull(reader.GetOrdinal("Name")))
						{
							string sName = reader.GetString(reader.GetOrdinal("Name"));
							this.cmbPublisher.Items.Add(sName);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex)
			{
				// AEMDBimport_erroraccess gets the file path, a line break and the error text as
				// its three arguments.
				string erroraccess = string.Format(StringResources.AEMDBimport_erroraccess, Settings.Default.AEMDBImport_importDB, Environment.NewLine, ex.Message);
				MessageBox.Show(erroraccess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			finally
			{
				connection.Close();
			}
			// Selecting the first entry means a checked filter always has a value whenever the
			// table had any named row.
			if (cmbPublisher.Items.Count > 0)
				cmbPublisher.SelectedIndex = 0;
		}

		/// <summary>
		/// Series counterpart of chbAllPublishers_CheckedChanged: clears on uncheck, and on check
		/// loads sorted series names into cmbSeries and selects the first.
		/// </summary>
		private void chbAllSeries_CheckedChanged(object sender, RoutedEventArgs e)
		{
			if (!this.chbAllSeries.IsChecked.Value)
			{
				if (this.cmbSeries.Items != null)
					this.cmbSeries.Items.Clear();
				return;
			}
			string selectseries = @"SELECT Series.* FROM Series ORDER BY Series.Name;";

			OleDbConnection connection = new OleDbConnection();
			try
			{
				connection.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", Settings.Default.AEMDBImport_importDB);

				connection.Open();
				OleDbCommand command = new OleDbCommand(selectseries, connection);
				OleDbDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{
					try
					{
						if (!reader.IsDBNull(reader.GetOrdinal("Name")))
						{
							string sName = reader.GetString(reader.GetOrdinal("Name"));
							this.cmbSeries.Items.Add(sName);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex)
			{
				string erroraccess = string.Format(StringResources.AEMDBimport_erroraccess, Settings.Default.AEMDBImport_importDB, Environment.NewLine, ex.Message);
				MessageBox.Show(erroraccess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			finally
			{
				connection.Close();
			}
			if (cmbSeries.Items.Count > 0)
				cmbSeries.SelectedIndex = 0;
		}

		/// <summary>
		/// Genre counterpart of the two handlers above: clears on uncheck, and on check loads
		/// sorted genre names into cmbGenre and selects the first.
		/// </summary>
		private void chbAllGenre_CheckedChanged(object sender, RoutedEventArgs e)
		{
			if (!this.chbAllGenre.IsChecked.Value)
			{
				if (this.cmbGenre.Items != null)
					this.cmbGenre.Items.Clear();
				return;
			}
			string selectgenre = @"SELECT Genre.* FROM Genre ORDER BY Genre.Name ;";

			OleDbConnection connection = new OleDbConnection();
			try
			{
				connection.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", Settings.Default.AEMDBImport_importDB);

				connection.Open();
				OleDbCommand command = new OleDbCommand(selectgenre, connection);
				OleDbDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{
					try
					{
						if (!reader.IsDBNull(reader.GetOrdinal("Name")))
						{
							string sName = reader.GetString(reader.GetOrdinal("Name"));
							this.cmbGenre.Items.Add(sName);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex)
			{
				string erroraccess = string.Format(StringResources.AEMDBimport_erroraccess, Settings.Default.AEMDBImport_importDB, Environment.NewLine, ex.Message);
				MessageBox.Show(erroraccess, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			finally
			{
				connection.Close();
			}
			if (cmbGenre.Items.Count > 0)
				cmbGenre.SelectedIndex = 0;
		}
		#endregion

		#endregion
	}
}
