/*
 * Loads tables of the shared typed DataSet App.ds from the Access database and writes row changes
 * back to it. Most operations build a table adapter over a fresh OleDbConnection from
 * App.CONNECTION_STRING, while several book methods reuse the long-lived App.adapterBooks and its
 * connection. Insert methods add the row to its App.ds table, send it, then read the generated key
 * with SELECT @@IDENTITY on the same open connection and store it in the row. Database errors are
 * caught inside each method: the affected App.ds table is rolled back with RejectChanges and a
 * message box names the table, App.DATABASE_PATH and the error. A separate utility compacts the
 * database file through the Jet replication COM object.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows;
using System.IO;
using System.Reflection;

namespace SoltaRia.GALRILOR
{
	/// <summary>
	/// Has no fields; all shared state lives in App.ds, App.adapterBooks and the App connection
	/// settings, so those must be set up before any call.
	/// </summary>
	public class BaseAccess
	{

		#region Access DataTables


		/// <summary>
		/// Fills App.ds.Authors: opens a new connection, wraps Fill in BeginLoadData/EndLoadData so
		/// notifications, index upkeep and constraint checks are suspended while rows stream in,
		/// and closes the connection in finally. With a primary key defined, Fill merges into
		/// matching rows already in the table rather than clearing it first.
		/// </summary>
		public static void AccessAuthorsTable()
		{
			using(var adapter = new DataSet1TableAdapters.AuthorsTableAdapter()) {
				// A ThreadAbortException is caught without a message box; on .NET Framework the
				// runtime re-raises it at the end of that catch block anyway.
				try
				{
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();

					adapter.Connection = connection;
					adapter.Connection.Open();
					App.ds.Authors.BeginLoadData();
					
					adapter.Fill(App.ds.Authors);
					
					App.ds.Authors.EndLoadData();
				}
				catch(System.Threading.ThreadAbortException) { }
				catch(Exception ex)
				{
					// Rolls back every pending change in Authors, including edits made before this
					// call, and nothing is rethrown to the caller.
					App.ds.Authors.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Authors.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					// Runs on success and on failure; closing a connection that is already closed
					// does nothing.
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same load pattern as AccessAuthorsTable for App.ds.Genre, except that BeginLoadData is
		/// entered before the connection is opened.
		/// </summary>
		public static void AccessGenreTable()
		{
			using(var adapter = new DataSet1TableAdapters.GenreTableAdapter())
			{
				try
				{
					
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();
					adapter.Connection = connection;
					App.ds.Genre.BeginLoadData();
					
					adapter.Connection.Open();
					adapter.Fill(App.ds.Genre);
					
					App.ds.Genre.EndLoadData();
					
				}

				catch(System.Threading.ThreadAbortException) { }
				
				catch(Exception ex)
				{
					// Any failure rolls back all pending Genre changes and reports the table name,
					// database path and error text.
					App.ds.Genre.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Genre.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same load pattern as AccessAuthorsTable, applied to App.ds.Publishers.
		/// </summary>
		public static void AccessPublishersTable()
		{
			using(var adapter = new DataSet1TableAdapters.PublishersTableAdapter())
			{
				try
				{
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();
					adapter.Connection = connection;
					adapter.Connection.Open();
					
					App.ds.Publishers.BeginLoadData();
					
					adapter.Fill(App.ds.Publishers);
					
					App.ds.Publishers.EndLoadData();
				}

				catch(System.Threading.ThreadAbortException) { }
				
				catch(Exception ex)
				{
					App.ds.Publishers.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Publishers.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}
			
		/// <summary>
		/// Same load pattern as AccessAuthorsTable, applied to App.ds.Series.
		/// </summary>
		public static void AccessSeriesTable()
		{
			using(var adapter = new DataSet1TableAdapters.SeriesTableAdapter())
			{
				try
				{
					
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();
					adapter.Connection = connection;
					adapter.Connection.Open();
					
					App.ds.Series.BeginLoadData();
					
					adapter.Fill(App.ds.Series);
					
					App.ds.Series.EndLoadData();
				}

				catch(System.Threading.ThreadAbortException) { }
				
				catch(Exception ex)
				{
					App.ds.Series.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Series.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same load pattern as AccessAuthorsTable, applied to the App.ds.Book_Author link table.
		/// </summary>
		public static void AccessBook_AuthorsTable()
		{
			using(var adapter = new DataSet1TableAdapters.Book_AuthorTableAdapter())
			{
				try
				{
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();

					adapter.Connection = connection;
					adapter.Connection.Open();
					App.ds.Book_Author.BeginLoadData();
					
					adapter.Fill(App.ds.Book_Author);
					
					App.ds.Book_Author.EndLoadData();
				}

				catch(System.Threading.ThreadAbortException) { }
				
				catch(Exception ex)
				{
					App.ds.Book_Author.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Book_Author.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Loads App.ds.ISBNPrefix without BeginLoadData/EndLoadData, so constraints and index
		/// updates stay active for each row during Fill. The connection is assigned before the try,
		/// so the finally always closes the connection this method created.
		/// </summary>
		public static void AccessISBNPrefixTable()
		{
			using(var adapter = new DataSet1TableAdapters.ISBNPrefixTableAdapter())
			{
				OleDbConnection connection = new OleDbConnection();
				connection.ConnectionString = App.CONNECTION_STRING.ToString();
				adapter.Connection = connection;
				try
				{
					adapter.Connection.Open();
					adapter.Fill(App.ds.ISBNPrefix);
				}

				catch(System.Threading.ThreadAbortException) { }
				
				catch(Exception ex)
				{
					App.ds.ISBNPrefix.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.ISBNPrefix.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same load pattern as AccessAuthorsTable for App.ds.Books, using its own adapter rather
		/// than the shared App.adapterBooks.
		/// </summary>
		public static void AccessBooksTable()
		{
			using(var adapter = new DataSet1TableAdapters.BooksTableAdapter())
			{
				try
				{
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();

					adapter.Connection = connection;
					adapter.Connection.Open();
					App.ds.Books.BeginLoadData();
					
					adapter.Fill(App.ds.Books);
					
					App.ds.Books.EndLoadData();
				}

				catch(System.Threading.ThreadAbortException) { }
				
				catch(Exception ex)
				{
					App.ds.Books.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Books.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		#endregion

		#region Access DataRows

		#region Authors persons

		/// <summary>
		/// Sends one row's pending change. The adapter picks INSERT, UPDATE or DELETE from
		/// dr.RowState and accepts the row's changes on success; a row that is already Unchanged
		/// sends nothing.
		/// </summary>
		public static void UpdateAuthor(DataSet1.AuthorsRow dr)
		{
			using(var adapter = new DataSet1TableAdapters.AuthorsTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					adapter.Connection.Open();
					adapter.Update(dr);
					
				
				}
				catch(Exception ex)
				{
					// A failure on this single row rolls back every pending change in the Authors
					// table, not only dr.
					App.ds.Authors.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Authors.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Inserts authorrow and returns the key the database generated for it, or -1 if any step
		/// fails. Example: if the database assigns key 42, nRes becomes 42, Author_Id is set to 42,
		/// the row ends Unchanged and 42 is returned.
		/// </summary>
		public static int AddAuthor(DataSet1.AuthorsRow authorrow)
		{
			int nRes = -1;
			using(var adapter = new DataSet1TableAdapters.AuthorsTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
				
					// Adding the row puts it in the Added state so Update sends an INSERT, and
					// lets the catch's RejectChanges remove it again. A row that already belongs
					// to a table makes Add throw, which lands in the catch.
					App.ds.Authors.AddAuthorsRow(authorrow);
					adapter.Connection.Open();
					adapter.Update(authorrow);
				
					// @@IDENTITY gives the last autonumber produced on this connection, so it must
					// run on the same still-open connection right after the insert; a new
					// connection would not see the value.
					using(OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", adapter.Connection))
					{
						// int.Parse throws on a null or non-numeric result, which lands in the
						// catch, so nRes stays -1 and -1 is returned.
						nRes = int.Parse(cmd.ExecuteScalar().ToString());
					}
					if(nRes != -1)
					{
						// Writing the key marks the row Modified again; AcceptChanges returns it
						// to Unchanged so the key is not later sent as an update.
						authorrow.Author_Id = nRes;
						authorrow.AcceptChanges();
					}
					else
						App.ds.Authors.RejectChanges();
				}
				catch(Exception ex)
				{
					App.ds.Authors.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Authors.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
			return nRes;
		}

		/// <summary>
		/// Pushes every pending deletion in App.ds.Authors in one batch. It returns early when the
		/// whole DataSet has no changes, or when Authors has no deleted rows, because GetChanges
		/// then returns null.
		/// </summary>
		public static void DeleteAuthors()
		{
			if(!App.ds.HasChanges()) {
				return;
			}
			// GetChanges yields a copy holding only the deleted rows, so Update on it sends only
			// DELETE statements and does not touch the live table.
			var deletedRows = App.ds.Authors.GetChanges(DataRowState.Deleted) as DataSet1.AuthorsDataTable;
			if(deletedRows == null) {
				return;
			}
			using(var adapter = new DataSet1TableAdapters.AuthorsTableAdapter())
			{
				try
				{
					// Connect to the database.
					adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
					adapter.Connection.Open();
					adapter.Update(deletedRows);
					// Update worked on the copy, so the live table still holds its deleted rows;
					// AcceptChanges removes them and also commits any other pending Authors edits
					// as they stand, without writing those edits.
					App.ds.Authors.AcceptChanges();
				}
				catch(Exception ex)
				{
					App.ds.Authors.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Authors.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}
		#endregion

		#region Book_AuthorsTable

		/// <summary>
		/// Writes pending Book_Author inserts, updates and deletions taken from a change copy of
		/// the whole DataSet. GetChanges returns null when App.ds has no changes, which ends the
		/// call at once.
		/// </summary>
		public static void UpdateBook_AuthorChanges()
		{
			using(DataSet1 changes = App.ds.GetChanges() as DataSet1)
			{
				if(changes == null) {
					return;
				}
				// The table is looked up by name in the copy. When only other tables changed, this
				// table has no rows and Update sends nothing.
				using(DataSet1.Book_AuthorDataTable Book_Author_changes = changes.Tables["Book_Author"] as DataSet1.Book_AuthorDataTable)
				{
					using(var adapter = new DataSet1TableAdapters.Book_AuthorTableAdapter()) {
						try
						{
							OleDbConnection connection = new OleDbConnection();
							connection.ConnectionString = App.CONNECTION_STRING.ToString();

							adapter.Connection = connection;
							adapter.Connection.Open();
							adapter.Update(Book_Author_changes);
							// The copy, not the live table, was updated, so the live Book_Author
							// rows still carry their pending states; AcceptChanges brings them in
							// line with what was just sent.
							App.ds.Book_Author.AcceptChanges();
						}
						catch(Exception ex)
						{
							App.ds.Book_Author.RejectChanges();
							string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
								App.ds.Book_Author.TableName, 
								App.DATABASE_PATH,
								ex.Message);

							MessageBox.Show(message, 
								StringResources.GALRILOR_exception_title, 
								MessageBoxButton.OK, 
								MessageBoxImage.Error);

						}
						finally
						{
							adapter.Connection.Close();
						}
					}
				}
			}
		}

		/// <summary>
		/// Sends every pending change of the given table directly, and the adapter accepts each
		/// written row itself. On failure it rolls back the live App.ds.Book_Author, which may be a
		/// different table from dtBook_Authors.
		/// </summary>
		public static void UpdateBook_AuthorsTable(DataSet1.Book_AuthorDataTable dtBook_Authors)
		{
			using(var adapter = new DataSet1TableAdapters.Book_AuthorTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					adapter.Connection.Open();
					adapter.Update(dtBook_Authors);
				}
				catch(Exception ex)
				{
					App.ds.Book_Author.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Book_Author.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		#endregion

		#region Series

		/// <summary>
		/// Same single-row update as UpdateAuthor, applied to Series; a failure rolls back all
		/// pending Series changes.
		/// </summary>
		public static void UpdateSeries(DataSet1.SeriesRow dr)
		{
			using(var adapter = new DataSet1TableAdapters.SeriesTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					adapter.Connection.Open();
					adapter.Update(dr);
				}
				catch(Exception ex)
				{
					App.ds.Series.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Series.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same insert-then-read-key sequence as AddAuthor. The generated key goes into Ser_Id, and
		/// -1 is returned on any failure.
		/// </summary>
		public static int AddSeries(DataSet1.SeriesRow seriesrow)
		{
			int nRes = -1;
			using(var adapter = new DataSet1TableAdapters.SeriesTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					App.ds.Series.AddSeriesRow(seriesrow);
					adapter.Connection.Open();
					adapter.Update(seriesrow);
				
					using(OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", adapter.Connection))
					{
						nRes = int.Parse(cmd.ExecuteScalar().ToString());
					}
					if(nRes != -1)
					{
						seriesrow.Ser_Id = nRes;
						seriesrow.AcceptChanges();
					}
					else
						App.ds.Series.RejectChanges();
				}
				catch(Exception ex)
				{
					App.ds.Series.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Series.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}

			}
			return nRes;
		}

		/// <summary>
		/// Deletes Series rows one at a time. Select with DataViewRowState.Deleted returns the live
		/// deleted rows rather than a copy, so each Update(row) sends one DELETE and the adapter
		/// then removes that row from the table.
		/// </summary>
		public static void DeleteSeries()
		{
			if(!App.ds.HasChanges()) {
				return;
			}
			// Select returns an empty array when nothing is deleted, and the loop then does
			// nothing. The null check only covers a failed cast to the typed array.
			var deletedRows = App.ds.Series.Select(string.Empty, string.Empty, DataViewRowState.Deleted) as DataSet1.SeriesRow[];
			if(deletedRows == null) {
				return;
			}
			using(var adapter = new DataSet1TableAdapters.SeriesTableAdapter())
			{
				try
				{
					// Connect to the database.
					adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
					adapter.Connection.Open();
					int i = deletedRows.Length;
					for(int j = 0; j < i; j++)
						adapter.Update(deletedRows[j]);
					// Commits any other pending Series edits still in the table. If one row fails,
					// the catch rolls back the rows not yet sent, while rows already deleted stay
					// deleted.
					App.ds.Series.AcceptChanges();
				}
				catch(Exception ex)
				{
					App.ds.Series.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Series.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}
		#endregion

		#region Publishers
		/// <summary>
		/// Same single-row update as UpdateAuthor, applied to Publishers.
		/// </summary>
		public static void UpdatePublisher(DataSet1.PublishersRow dr)
		{
			using(var adapter = new DataSet1TableAdapters.PublishersTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					adapter.Connection.Open();
					adapter.Update(dr);
				}
				catch(Exception ex)
				{
					App.ds.Publishers.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Publishers.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same insert-then-read-key sequence as AddAuthor. The generated key goes into Pub_Id, and
		/// -1 is returned on any failure.
		/// </summary>
		public static int AddPublisher(DataSet1.PublishersRow publisherrow)
		{
			int nRes = -1;
			using(var adapter = new DataSet1TableAdapters.PublishersTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					App.ds.Publishers.AddPublishersRow(publisherrow);
					adapter.Connection.Open();
					adapter.Update(publisherrow);
				
					using(OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", adapter.Connection))
					{
						nRes = int.Parse(cmd.ExecuteScalar().ToString());
					}
					if(nRes != -1)
					{
						publisherrow.Pub_Id = nRes;
						publisherrow.AcceptChanges();
					}
					else
						App.ds.Publishers.RejectChanges();
				}

				catch(Exception ex)
				{
					App.ds.Publishers.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Publishers.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}

			}
			return nRes;
		}

		/// <summary>
		/// Same row-by-row deletion as DeleteSeries, applied to the live deleted rows of
		/// App.ds.Publishers.
		/// </summary>
		public static void DeletePublishers()
		{
			if(!App.ds.HasChanges()) {
				return;
			}
			var deletedRows = App.ds.Publishers.Select(string.Empty, string.Empty, DataViewRowState.Deleted) as DataSet1.PublishersRow[];
			if(deletedRows == null)
				return;
			using(var adapter = new DataSet1TableAdapters.PublishersTableAdapter())
			{
				try
				{
					// Connect to the database.
					adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
					adapter.Connection.Open();
					int i = deletedRows.Length;
					for(int j = 0; j < i; j++)
						adapter.Update(deletedRows[j]);
					// Commits the removed rows and any other pending Publishers edits without
					// writing those edits.
					App.ds.Publishers.AcceptChanges();
				}
				catch(Exception ex)
				{
					App.ds.Publishers.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Publishers.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}
		#endregion

		#region Genres

		/// <summary>
		/// Same single-row update as UpdateAuthor, applied to Genre.
		/// </summary>
		public static void UpdateGenres(DataSet1.GenreRow dr)
		{
			using(var adapter = new DataSet1TableAdapters.GenreTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
				
					adapter.Connection.Open();
					adapter.Update(dr);
				}
				catch(Exception ex)
				{
					App.ds.Genre.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Genre.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Same insert-then-read-key sequence as AddAuthor. The generated key goes into Gen_Id, and
		/// -1 is returned on any failure.
		/// </summary>
		public static int AddGenre(DataSet1.GenreRow genresrow)
		{
			int nRes = -1;
			using(var adapter = new DataSet1TableAdapters.GenreTableAdapter())
			{
				adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
				try
				{
					App.ds.Genre.AddGenreRow(genresrow);
					adapter.Connection.Open();
					adapter.Update(genresrow);
				
					using(OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", adapter.Connection))
					{
						nRes = int.Parse(cmd.ExecuteScalar().ToString());
					}
					if(nRes != -1)
					{
						genresrow.Gen_Id = nRes;
						genresrow.AcceptChanges();
					}
					else
						App.ds.Genre.RejectChanges();

				}
				catch(Exception ex)
				{
					App.ds.Genre.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Genre.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
			return nRes;

		}

		/// <summary>
		/// Same row-by-row deletion as DeleteSeries, applied to the live deleted rows of
		/// App.ds.Genre.
		/// </summary>
		public static void DeleteGenres()
		{
			if(!App.ds.HasChanges()) {
				return;
			}
			var deletedRows = App.ds.Genre.Select(string.Empty, string.Empty, DataViewRowState.Deleted) as DataSet1.GenreRow[];
			if(deletedRows == null)
				return;
			using(var adapter = new DataSet1TableAdapters.GenreTableAdapter())
			{
				try
				{
					// Connect to the database.
					adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
					adapter.Connection.Open();
					int i = deletedRows.Length;
					for(int j = 0; j < i; j++)
						adapter.Update(deletedRows[j]);
					App.ds.Genre.AcceptChanges();
				}
				catch(Exception ex)
				{
					App.ds.Genre.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Genre.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}
		#endregion

		#region Books

		/// <summary>
		/// Inserts a book through the shared App.adapterBooks and returns the generated Book_Id, or
		/// -1. The connection is opened only when it is Closed and is left open afterwards, so
		/// later book calls reuse it.
		/// </summary>
		public static int AddBook(DataSet1.BooksRow newbookrow)
		{
			int nRes = -1;
			try
			{
				// Rows.Add puts the row in the Added state so Update sends an INSERT; it throws
				// into the catch if the row already belongs to a table.
				App.ds.Books.Rows.Add(newbookrow);
				if(App.adapterBooks.Connection.State == ConnectionState.Closed)
					App.adapterBooks.Connection.Open();
				App.adapterBooks.Update(newbookrow);


				// The identity query shares the adapter's connection, which @@IDENTITY needs in
				// order to see this insert.
				using(OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", App.adapterBooks.Connection))
				{
					nRes = int.Parse(cmd.ExecuteScalar().ToString());
				}
				if(nRes != -1)
				{
					newbookrow.Book_Id = nRes;
					// Clears the Modified state caused by writing Book_Id, so the key is not sent
					// again as an update.
					newbookrow.AcceptChanges();
				}
				else
					App.ds.Books.RejectChanges();
			}
			catch(Exception ex)
			{
				App.ds.Books.RejectChanges();
				string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
					App.ds.Books.TableName, 
					App.DATABASE_PATH,
					ex.Message);

				MessageBox.Show(message, 
					StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);

			}
			return nRes;
		}
		/// <summary>
		/// Sends one book row's pending change through App.adapterBooks, leaving its connection
		/// open; a failure rolls back all pending changes in App.ds.Books.
		/// </summary>
		public static void UpdateBook(DataSet1.BooksRow bookrow)
		{
			try
			{
				if(App.adapterBooks.Connection.State == ConnectionState.Closed)
					App.adapterBooks.Connection.Open();
				App.adapterBooks.Update(bookrow);

			}
			catch(Exception ex)
			{
				App.ds.Books.RejectChanges();
				string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
					App.ds.Books.TableName, 
					App.DATABASE_PATH,
					ex.Message);

				MessageBox.Show(message, 
					StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);

			}
		}
		/// <summary>
		/// Same as UpdateBook but takes an untyped DataRow; the shared connection is opened only if
		/// it is Closed.
		/// </summary>
		public static void AccessBooksRow(DataRow dr)
		{
			try
			{
				if(App.adapterBooks.Connection.State == ConnectionState.Closed)
					App.adapterBooks.Connection.Open();
				App.adapterBooks.Update(dr);

			}
			catch(Exception ex)
			{
				App.ds.Books.RejectChanges();
				string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
					App.ds.Books.TableName, 
					App.DATABASE_PATH,
					ex.Message);

				MessageBox.Show(message, 
					StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);

			}
		}
		/// <summary>
		/// Sends every pending insert, update and delete in booksTable in one Update call over the
		/// shared connection. The adapter accepts each row it writes.
		/// </summary>
		public static void AccessBooksRow(DataSet1.BooksDataTable booksTable)
		{
			try
			{
				if(App.adapterBooks.Connection.State == ConnectionState.Closed)
					App.adapterBooks.Connection.Open();
				App.adapterBooks.Update(booksTable);

			}
			catch(Exception ex)
			{
				App.ds.Books.RejectChanges();
				string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
					App.ds.Books.TableName, 
					App.DATABASE_PATH,
					ex.Message);

				MessageBox.Show(message, 
					StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);

			}
		}
		/// <summary>
		/// Sends dr through App.adapterBooks and then copies the database-generated key into the
		/// row's first column.
		/// </summary>
		public static void AddNewBooksRow(DataSet1.BooksRow dr)
		{
			try
			{
				int newId = 0;
				if(App.adapterBooks.Connection.State == ConnectionState.Closed)
					App.adapterBooks.Connection.Open();
				App.adapterBooks.Update(dr);
				OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", App.adapterBooks.Connection);
				// The boxed scalar is unboxed straight to int, so a result of any other type
				// throws InvalidCastException into the catch.
				newId = (int)cmd.ExecuteScalar();
				// The key is written only when the row is still in a table, differs from the
				// stored value and is non-zero. Example: a row holding -1 that the database stored
				// as 17 gets dr[0] = 17, and AcceptChanges then clears the Modified state that
				// write caused. A deleted row becomes Detached once accepted, and the first test
				// stops the key read for it.
				if(dr.RowState != DataRowState.Detached && Convert.ToInt32(dr[0]) != newId && newId != 0)
				{
					dr[0] = newId;
					dr.AcceptChanges();
				}
			}

			catch(Exception ex)
			{
				App.ds.Books.RejectChanges();
				string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
					App.ds.Books.TableName, 
					App.DATABASE_PATH,
					ex.Message);

				MessageBox.Show(message, 
					StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);

			}
		}

		/// <summary>
		/// Writes the pending changes of both the Book_Author and Books tables of App.ds, then
		/// accepts them in the live tables.
		/// </summary>
		public static void DeleteBooks()
		{
			try
			{
				using(var  currds = App.ds)
				{
					if(currds != null) {
						using(DataSet1.Book_AuthorDataTable Book_Author_changes = currds.Tables["Book_Author"] as DataSet1.Book_AuthorDataTable)
						{
							if(Book_Author_changes != null)
							{
								// Book_Author changes are sent before Books changes. Both helpers
								// report their own errors instead of throwing, so AcceptChanges
								// still runs after a failed write.
								UpdateBook_AuthorsTable(Book_Author_changes);
								App.ds.Book_Author.AcceptChanges();
							}
						}
						using(DataSet1.BooksDataTable Books_changes = currds.Tables["Books"] as DataSet1.BooksDataTable)
						{
							if(Books_changes != null)
							{
								AccessBooksRow(Books_changes);
								App.ds.Books.AcceptChanges();
							}
						}
					}
				}
				
			}

			catch(Exception ex)
			{
				// Receives only errors raised outside the two helpers, since each helper handles
				// its own.
				App.ds.Books.RejectChanges();
				string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
					App.ds.Books.TableName, 
					App.DATABASE_PATH,
					ex.Message);

				MessageBox.Show(message, 
					StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);

			}

		}

		#endregion

		#region Drives

		/// <summary>
		/// Sends one Drives row's pending change over a fresh connection, then runs the identity
		/// query on that connection. The result is unboxed straight to int, so a non-int result
		/// throws into the catch.
		/// </summary>
		public static void AccessDrivesTable(System.Data.DataRow dr)
		{
			using(var adapter = new DataSet1TableAdapters.DrivesTableAdapter())
			{
				OleDbConnection connection = new OleDbConnection();
				connection.ConnectionString = App.CONNECTION_STRING.ToString();
				adapter.Connection = connection;
				try
				{

					adapter.Connection.Open();
					adapter.Update(dr);
					OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", adapter.Connection);

					int newDriveId = (int)cmd.ExecuteScalar();
				}

				catch(Exception ex)
				{
					App.ds.Drives.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Drives.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}
		/// <summary>
		/// Loads App.ds.Drives with the same pattern as AccessAuthorsTable.
		/// </summary>
		public static void AccessDrivesTable()
		{
			using(var adapter = new DataSet1TableAdapters.DrivesTableAdapter())
			{
				try
				{
					OleDbConnection connection = new OleDbConnection();
					connection.ConnectionString = App.CONNECTION_STRING.ToString();

					adapter.Connection = connection;
					adapter.Connection.Open();
					App.ds.Drives.BeginLoadData();

					adapter.Fill(App.ds.Drives);

					App.ds.Drives.EndLoadData();
				}

				catch(System.Threading.ThreadAbortException) { }

				catch(Exception ex)
				{
					App.ds.Drives.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Drives.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Builds a Drives row from a LogicalDrives value (Label into Name, Serial, Letter, and
		/// DriveType into Type), adds it to App.ds.Drives, inserts it and returns the generated
		/// Drive_Id, or -1 on failure.
		/// </summary>
		public static int AddNewDrive(LogicalDrives drive)
		{
			int nRes = -1;
			var newdrivesrow = App.ds.Drives.NewDrivesRow();
			newdrivesrow.Name = drive.Label;
			newdrivesrow.Serial = drive.Serial;
			newdrivesrow.Letter = drive.Letter;
			newdrivesrow.Type = drive.DriveType;
			// The row is added before the try, so it sits in the table as Added; on a database
			// error, the catch's RejectChanges removes it again.
			App.ds.Drives.Rows.Add(newdrivesrow);

			using(var adapter = new DataSet1TableAdapters.DrivesTableAdapter())
			{
				try
				{
					adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString());
					adapter.Connection.Open();
					// Suspends notifications and constraint checks on Drives while the row is sent
					// and its key written back; EndLoadData turns them back on.
					App.ds.Drives.BeginLoadData();

					adapter.Update(newdrivesrow);
					using(OleDbCommand cmd = new OleDbCommand("SELECT @@IDENTITY", adapter.Connection))
					{
						// TryParse does not throw on a non-numeric result, unlike the Parse used
						// in the other insert methods.
						int.TryParse(cmd.ExecuteScalar().ToString(), out nRes);
					}
					if(nRes != -1)
					{
						newdrivesrow.Drive_Id = nRes;
						newdrivesrow.AcceptChanges();
					}
					else
						App.ds.Drives.RejectChanges();

					App.ds.Drives.EndLoadData();
				}
				catch(Exception ex)
				{
					App.ds.Drives.RejectChanges();
					string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
						App.ds.Drives.TableName, 
						App.DATABASE_PATH,
						ex.Message);

					MessageBox.Show(message, 
						StringResources.GALRILOR_exception_title, 
						MessageBoxButton.OK, 
						MessageBoxImage.Error);

				}
				finally
				{
					adapter.Connection.Close();
				}
			}

			return nRes;
		}

		/// <summary>
		/// Sends one Drives row's pending change. The using block disposes the connection it
		/// creates after the finally has already closed it.
		/// </summary>
		public static void UpdateDrive(System.Data.DataRow dr)
		{
			using(var adapter = new DataSet1TableAdapters.DrivesTableAdapter())
			{
				using(OleDbConnection connection = adapter.Connection = new OleDbConnection(App.CONNECTION_STRING.ToString()))
				{
					try
					{

						adapter.Connection.Open();
						adapter.Update(dr);
					}
					catch(Exception ex)
					{
						// Rolls back all pending Drives changes, not only dr, before reporting the
						// error.
						App.ds.Drives.RejectChanges();
						string message = string.Format(StringResources.Base_Access_erroraccess_mess, 
							App.ds.Drives.TableName, 
							App.DATABASE_PATH,
							ex.Message);

						MessageBox.Show(message, 
							StringResources.GALRILOR_exception_title, 
							MessageBoxButton.OK, 
							MessageBoxImage.Error);

					}
					finally
					{
						adapter.Connection.Close();
					}
				}
			}
		}
		#endregion

		#region Database Utilities

		/// <summary>
		/// Compact Access Db Tables
		/// </summary>
		/// <param name="connectionString">Connection String to the orginal.</param>
		/// <param name="mdwfilename">Full path to the existing database.  This file will be compacted.</param>
		public static void CompactAccessDB(string connectionString, string mdwfilename)
		{
			try
			{
				object[] oPara;
				// The compacted copy goes to a fixed file in the current user's temp folder. JRO's
				// CompactDatabase fails when the destination already exists, so any leftover is
				// deleted first.
				string tempfile = Path.Combine(Path.GetTempPath(), "tempdb.mdb");
				if(File.Exists(tempfile)) {
					File.Delete(tempfile);
				}
				// Late-binds the JRO JetEngine COM object by ProgID, so that component must be
				// registered. If it is not, GetTypeFromProgID returns null and CreateInstance
				// throws into the catch.
				object oJetEngine = Activator.CreateInstance(System.Type.GetTypeFromProgID("JRO.JetEngine"));
				// Define the source and destination 
				oPara = new object[] 
				{
					connectionString, 
					"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempfile + ";Jet OLEDB:Engine Type=5"
				};

				// The lock file is named by swapping the extension of App.DATABASE_PATH, not of
				// mdwfilename; for example, lib.mdb gives lib.ldb. If another process holds it
				// open, the delete throws into the catch.
				string ldbfile = Path.ChangeExtension(App.DATABASE_PATH, "ldb");
				if(File.Exists(ldbfile) == true) {
					File.Delete(ldbfile);
				}
				// Here we are calling the InvokeMember method of the activator object 
				// and passing the parameters to generate a copy of the DB. 
				oJetEngine.GetType().InvokeMember("CompactDatabase", 
					BindingFlags.InvokeMethod, 
					null, 
					oJetEngine, 
					oPara);

				// The original is deleted only after compaction succeeded. Deleting before the
				// move is needed because File.Move throws when the destination already exists.
				File.Delete(mdwfilename);
				File.Move(tempfile, mdwfilename);
				// Releases the COM reference at once rather than leaving it to garbage collection.
				Marshal.ReleaseComObject(oJetEngine);
				oJetEngine = null;


			}

			catch(Exception ex)
			{
				// Shows only the exception text, without the table and path details the data
				// methods add.
				MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, 
					MessageBoxButton.OK, 
					MessageBoxImage.Error);
			}
		}
		#endregion
		#endregion
	}
}
