using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;

namespace SoltaRia.GALRILOR.DataSet1TableAdapters
{
    [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [HelpKeyword("vs.data.TableAdapter")]
    [DataObject(true)]
    [ToolboxItem(true)]
    [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DesignerCategory("code")]
    public class BooksTableAdapter : Component
    {
        // Columns mapped from the source table to the Books data table.
        private static readonly string[] MappedColumns =
        {
            "Book_Id", "Title", "Subtitle", "Pub_Id", "Gen_Id", "Ser_Id", "Date", "Pages",
            "ISBN_10", "ISBN_13", "Paperback", "Edition", "Dimension", "Weight", "Price",
            "Web_Links", "Lang", "Sources", "Type_Id", "Front", "Back", "Drive_Front",
            "Drive_Back", "Type_File", "Location", "Size_Nature", "Drive_Id", "Date_Add",
            "View_Count", "Last_Access", "Rating", "Prefix_Id"
        };

        // Columns written by the insert and update commands, in parameter order.
        private static readonly KeyValuePair<string, OleDbType>[] WritableColumns =
        {
            Column("Title", OleDbType.VarWChar),
            Column("Subtitle", OleDbType.VarWChar),
            Column("Pub_Id", OleDbType.Integer),
            Column("Gen_Id", OleDbType.Integer),
            Column("Ser_Id", OleDbType.Integer),
            Column("Date", OleDbType.Date),
            Column("Pages", OleDbType.Integer),
            Column("ISBN_10", OleDbType.VarWChar),
            Column("ISBN_13", OleDbType.VarWChar),
            Column("Paperback", OleDbType.VarWChar),
            Column("Edition", OleDbType.Integer),
            Column("Dimension", OleDbType.VarWChar),
            Column("Weight", OleDbType.VarWChar),
            Column("Price", OleDbType.VarWChar),
            Column("Web_Links", OleDbType.LongVarWChar),
            Column("Lang", OleDbType.VarWChar),
            Column("Sources", OleDbType.Boolean),
            Column("Type_Id", OleDbType.Integer),
            Column("Front", OleDbType.LongVarWChar),
            Column("Back", OleDbType.LongVarWChar),
            Column("Drive_Back", OleDbType.Integer),
            Column("Type_File", OleDbType.VarWChar),
            Column("Location", OleDbType.LongVarWChar),
            Column("Size_Nature", OleDbType.Integer),
            Column("Drive_Id", OleDbType.Integer),
            Column("Date_Add", OleDbType.Date),
            Column("Last_Access", OleDbType.Date),
            Column("View_Count", OleDbType.Integer),
            Column("Rating", OleDbType.Integer),
            Column("Prefix_Id", OleDbType.Integer),
            Column("Drive_Front", OleDbType.Integer),
            Column("Description", OleDbType.LongVarWChar),
            Column("Thumbs", OleDbType.LongVarBinary),
            Column("TOC", OleDbType.LongVarWChar)
        };

        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [DebuggerNonUserCode]
        public BooksTableAdapter()
        {
            ClearBeforeFill = true;
        }

        [DebuggerNonUserCode]
        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    InitAdapter();
                return _adapter;
            }
        }

        [DebuggerNonUserCode]
        internal OleDbConnection Connection
        {
            get
            {
                if (_connection == null)
                    InitConnection();
                return _connection;
            }
            set
            {
                _connection = value;
                if (Adapter.InsertCommand != null)
                    Adapter.InsertCommand.Connection = value;
                if (Adapter.DeleteCommand != null)
                    Adapter.DeleteCommand.Connection = value;
                if (Adapter.UpdateCommand != null)
                    Adapter.UpdateCommand.Connection = value;
                foreach (OleDbCommand command in CommandCollection)
                {
                    if (command != null)
                        command.Connection = value;
                }
            }
        }

        [DebuggerNonUserCode]
        internal OleDbTransaction Transaction
        {
            get { return _transaction; }
            set
            {
                _transaction = value;
                foreach (OleDbCommand command in CommandCollection)
                    command.Transaction = _transaction;
                if (Adapter != null && Adapter.DeleteCommand != null)
                    Adapter.DeleteCommand.Transaction = _transaction;
                if (Adapter != null && Adapter.InsertCommand != null)
                    Adapter.InsertCommand.Transaction = _transaction;
                if (Adapter != null && Adapter.UpdateCommand != null)
                    Adapter.UpdateCommand.Transaction = _transaction;
            }
        }

        [DebuggerNonUserCode]
        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                    InitCommandCollection();
                return _commandCollection;
            }
        }

        [DebuggerNonUserCode]
        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        private static KeyValuePair<string, OleDbType> Column(string name, OleDbType type)
        {
            return new KeyValuePair<string, OleDbType>(name, type);
        }

        private static OleDbParameter CreateParameter(string name, OleDbType type, string sourceColumn, DataRowVersion version)
        {
            return new OleDbParameter(name, type, 0, ParameterDirection.Input, (byte)0, (byte)0, sourceColumn, version, false, null);
        }

        private static void AddWritableParameters(OleDbCommand command)
        {
            foreach (KeyValuePair<string, OleDbType> column in WritableColumns)
                command.Parameters.Add(CreateParameter(column.Key, column.Value, column.Key, DataRowVersion.Current));
        }

        [DebuggerNonUserCode]
        private void InitAdapter()
        {
            _adapter = new OleDbDataAdapter();

            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Books";
            foreach (string column in MappedColumns)
                tableMapping.ColumnMappings.Add(column, column);
            _adapter.TableMappings.Add(tableMapping);

            _adapter.DeleteCommand = new OleDbCommand();
            _adapter.DeleteCommand.Connection = Connection;
            _adapter.DeleteCommand.CommandText = "DELETE FROM `Books` WHERE ((`Book_Id` = ?))";
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            _adapter.DeleteCommand.Parameters.Add(CreateParameter("Original_Book_Id", OleDbType.Integer, "Book_Id", DataRowVersion.Original));

            _adapter.InsertCommand = new OleDbCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO `Books` (`Title`, `Subtitle`, `Pub_Id`, `Gen_Id`, `Ser_Id`, `Date`, `Pages`, `ISBN_10`, `ISBN_13`, `Paperback`, `Edition`, `Dimension`, `Weight`, `Price`, `Web_Links`, `Lang`, `Sources`, `Type_Id`, `Front`, `Back`, `Drive_Back`, `Type_File`, `Location`, `Size_Nature`, `Drive_Id`, `Date_Add`, `Last_Access`, `View_Count`, `Rating`, `Prefix_Id`, `Drive_Front`, `Description`, `Thumbs`, `TOC`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            AddWritableParameters(_adapter.InsertCommand);

            _adapter.UpdateCommand = new OleDbCommand();
            _adapter.UpdateCommand.Connection = Connection;
            _adapter.UpdateCommand.CommandText = "UPDATE `Books` SET `Title` = ?, `Subtitle` = ?, `Pub_Id` = ?, `Gen_Id` = ?, `Ser_Id` = ?, `Date` = ?, `Pages` = ?, `ISBN_10` = ?, `ISBN_13` = ?, `Paperback` = ?, `Edition` = ?, `Dimension` = ?, `Weight` = ?, `Price` = ?, `Web_Links` = ?, `Lang` = ?, `Sources` = ?, `Type_Id` = ?, `Front` = ?, `Back` = ?, `Drive_Back` = ?, `Type_File` = ?, `Location` = ?, `Size_Nature` = ?, `Drive_Id` = ?, `Date_Add` = ?, `Last_Access` = ?, `View_Count` = ?, `Rating` = ?, `Prefix_Id` = ?, `Drive_Front` = ?, `Description` = ?, `Thumbs` = ?, `TOC` = ? WHERE ((`Book_Id` = ?))";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            AddWritableParameters(_adapter.UpdateCommand);
            _adapter.UpdateCommand.Parameters.Add(CreateParameter("Original_Book_Id", OleDbType.Integer, "Book_Id", DataRowVersion.Original));
        }

        [DebuggerNonUserCode]
        private void InitConnection()
        {
            _connection = new OleDbConnection();
            _connection.ConnectionString = SoltaRia.GALRILOR.Properties.Settings.Default.abcConnectionString;
        }

        [DebuggerNonUserCode]
        private void InitCommandCollection()
        {
            _commandCollection = new OleDbCommand[1];
            _commandCollection[0] = new OleDbCommand();
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = "SELECT  TOP 50   Book_Id, Title, Subtitle, Pub_Id, Gen_Id, Ser_Id, [Date], Pages, ISBN_10, ISBN_13, Paperback, Edition, Dimension, Weight, Price, Web_Links, Lang, \r\n                      Sources, Type_Id, Front, Back, Drive_Back, Type_File, Location, Size_Nature, Drive_Id, Date_Add, Last_Access, View_Count, Rating, Prefix_Id, \r\n                      Drive_Front\r\nFROM         Books\r\nORDER BY Book_Id";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DebuggerNonUserCode]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet1.BooksDataTable dataTable)
        {
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill)
                dataTable.Clear();
            return Adapter.Fill(dataTable);
        }

        [DebuggerNonUserCode]
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual DataSet1.BooksDataTable GetData()
        {
            Adapter.SelectCommand = CommandCollection[0];
            DataSet1.BooksDataTable dataTable = new DataSet1.BooksDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DebuggerNonUserCode]
        public virtual int Update(DataSet1.BooksDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }

        [DebuggerNonUserCode]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataSet1 dataSet)
        {
            return Adapter.Update(dataSet, "Books");
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DebuggerNonUserCode]
        public virtual int Update(DataRow dataRow)
        {
            return Adapter.Update(new DataRow[] { dataRow });
        }

        [DebuggerNonUserCode]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        [DebuggerNonUserCode]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Book_Id)
        {
            Adapter.DeleteCommand.Parameters[0].Value = Original_Book_Id;
            return ExecuteCommand(Adapter.DeleteCommand);
        }

        [DebuggerNonUserCode]
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Insert(string Title, string Subtitle, int? Pub_Id, int? Gen_Id, int? Ser_Id, DateTime? Date, int? Pages, string ISBN_10, string ISBN_13, string Paperback, int? Edition, string Dimension, string Weight, string Price, string Web_Links, string Lang, bool Sources, int? Type_Id, string Front, string Back, int? Drive_Back, string Type_File, string Location, int? Size_Nature, int? Drive_Id, DateTime? Date_Add, DateTime? Last_Access, int? View_Count, int? Rating, int? Prefix_Id, int? Drive_Front, string Description, byte[] Thumbs, string TOC)
        {
            if (Title == null)
                throw new ArgumentNullException("Title");

            object[] values =
            {
                Title, Subtitle, Pub_Id, Gen_Id, Ser_Id, Date, Pages, ISBN_10, ISBN_13, Paperback,
                Edition, Dimension, Weight, Price, Web_Links, Lang, Sources, Type_Id, Front, Back,
                Drive_Back, Type_File, Location, Size_Nature, Drive_Id, Date_Add, Last_Access,
                View_Count, Rating, Prefix_Id, Drive_Front, Description, Thumbs, TOC
            };
            return ExecuteWithValues(Adapter.InsertCommand, values);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        [DebuggerNonUserCode]
        public virtual int Update(string Title, string Subtitle, int? Pub_Id, int? Gen_Id, int? Ser_Id, DateTime? Date, int? Pages, string ISBN_10, string ISBN_13, string Paperback, int? Edition, string Dimension, string Weight, string Price, string Web_Links, string Lang, bool Sources, int? Type_Id, string Front, string Back, int? Drive_Back, string Type_File, string Location, int? Size_Nature, int? Drive_Id, DateTime? Date_Add, DateTime? Last_Access, int? View_Count, int? Rating, int? Prefix_Id, int? Drive_Front, string Description, byte[] Thumbs, string TOC, int Original_Book_Id)
        {
            if (Title == null)
                throw new ArgumentNullException("Title");

            object[] values =
            {
                Title, Subtitle, Pub_Id, Gen_Id, Ser_Id, Date, Pages, ISBN_10, ISBN_13, Paperback,
                Edition, Dimension, Weight, Price, Web_Links, Lang, Sources, Type_Id, Front, Back,
                Drive_Back, Type_File, Location, Size_Nature, Drive_Id, Date_Add, Last_Access,
                View_Count, Rating, Prefix_Id, Drive_Front, Description, Thumbs, TOC, Original_Book_Id
            };
            return ExecuteWithValues(Adapter.UpdateCommand, values);
        }

        // Missing values (null references or empty nullables) are sent as DBNull.
        private static int ExecuteWithValues(OleDbCommand command, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                command.Parameters[i].Value = values[i] ?? DBNull.Value;
            return ExecuteCommand(command);
        }

        // Opens the connection if needed and closes it again only if it was closed before.
        private static int ExecuteCommand(OleDbCommand command)
        {
            ConnectionState previousState = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
                command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (previousState == ConnectionState.Closed)
                    command.Connection.Close();
            }
        }
    }
}
