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
    public class DrivesTableAdapter : Component
    {
        // Columns mapped from the source table to the Drives data table.
        private static readonly string[] MappedColumns =
        {
            "Drive_Id", "Name", "Serial", "Letter", "Type"
        };

        // Columns written by the insert and update commands, in parameter order.
        private static readonly KeyValuePair<string, OleDbType>[] WritableColumns =
        {
            Column("Name", OleDbType.VarWChar),
            Column("Serial", OleDbType.VarWChar),
            Column("Letter", OleDbType.VarWChar),
            Column("Type", OleDbType.VarWChar)
        };

        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [DebuggerNonUserCode]
        public DrivesTableAdapter()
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
            tableMapping.DataSetTable = "Drives";
            foreach (string column in MappedColumns)
                tableMapping.ColumnMappings.Add(column, column);
            _adapter.TableMappings.Add(tableMapping);

            _adapter.DeleteCommand = new OleDbCommand();
            _adapter.DeleteCommand.Connection = Connection;
            _adapter.DeleteCommand.CommandText = "DELETE FROM `Drives` WHERE ((`Drive_Id` = ?))";
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            _adapter.DeleteCommand.Parameters.Add(CreateParameter("Original_Drive_Id", OleDbType.Integer, "Drive_Id", DataRowVersion.Original));

            _adapter.InsertCommand = new OleDbCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO `Drives` (`Name`, `Serial`, `Letter`, `Type`) VALUES (?, ?, ?, ?)";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            AddWritableParameters(_adapter.InsertCommand);

            _adapter.UpdateCommand = new OleDbCommand();
            _adapter.UpdateCommand.Connection = Connection;
            _adapter.UpdateCommand.CommandText = "UPDATE `Drives` SET `Name` = ?, `Serial` = ?, `Letter` = ?, `Type` = ? WHERE ((`Drive_Id` = ?))";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            AddWritableParameters(_adapter.UpdateCommand);
            _adapter.UpdateCommand.Parameters.Add(CreateParameter("Original_Drive_Id", OleDbType.Integer, "Drive_Id", DataRowVersion.Original));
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
            _commandCollection[0].CommandText = "SELECT `Drive_Id`, `Name`, `Serial`, `Letter`, `Type` FROM `Drives`";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DebuggerNonUserCode]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet1.DrivesDataTable dataTable)
        {
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill)
                dataTable.Clear();
            return Adapter.Fill(dataTable);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DebuggerNonUserCode]
        public virtual int Update(DataRow dataRow)
        {
            return Adapter.Update(new DataRow[] { dataRow });
        }
    }
}
