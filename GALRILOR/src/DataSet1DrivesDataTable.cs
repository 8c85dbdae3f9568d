/*
 * Defines the typed Drives table and its row class. The table builds five columns with Drive_Id as
 * an auto-numbered primary key, caches each column in a field, and DrivesRow's properties read and
 * write values through those columns. NewDrivesRow goes through DataTable.NewRow to
 * NewRowFromBuilder, so the rows it returns are DrivesRow instances. Cloning goes through
 * CreateInstance and then InitVars, which rebinds the cached column fields by name to the clone's
 * own columns, so the column names used in InitClass and InitVars must stay the same.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DrivesDataTable : TypedTableBase<DrivesRow> {
            
            /// <summary>
            /// Cached column references, set by InitClass at construction and by InitVars after
            /// cloning; the Column properties and DrivesRow read them instead of looking columns up
            /// by name.
            /// </summary>
            private DataColumn columnDrive_Id;
            
            private DataColumn columnName;
            
            private DataColumn columnSerial;
            
            private DataColumn columnLetter;
            
            private DataColumn columnType;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DrivesDataTable() {
                // The name is set before the columns are built, and BeginInit and EndInit wrap
                // InitClass as one initialization step.
                this.TableName = "Drives";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Drive_IdColumn {
                get {
                    return this.columnDrive_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SerialColumn {
                get {
                    return this.columnSerial;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LetterColumn {
                get {
                    return this.columnLetter;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DrivesRow FindByDrive_Id(int Drive_Id) {
                // Searches the primary key set up in InitClass and returns null when no row has
                // this id.
                return ((DrivesRow)(this.Rows.Find(new object[] {
                            Drive_Id})));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // base.Clone builds the new table through CreateInstance and copies the schema but
                // not the rows. InitVars then points the clone's cached fields at the clone's own
                // columns, so DrivesRow properties on the clone use them.
                DrivesDataTable cln = ((DrivesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                // DataTable calls this when it needs a fresh table of the same type, as in Clone.
                return new DrivesDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // A lookup by name gives null when no column has that name, leaving the matching
                // field null.
                this.columnDrive_Id = base.Columns["Drive_Id"];
                this.columnName = base.Columns["Name"];
                this.columnSerial = base.Columns["Serial"];
                this.columnLetter = base.Columns["Letter"];
                this.columnType = base.Columns["Type"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDrive_Id = new DataColumn("Drive_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrive_Id);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSerial = new DataColumn("Serial", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerial);
                this.columnLetter = new DataColumn("Letter", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLetter);
                this.columnType = new DataColumn("Type", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                // The final true makes Drive_Id the table's primary key, which FindByDrive_Id
                // relies on. Adding a row with a duplicate Drive_Id then raises a
                // ConstraintException.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnDrive_Id}, true));
                this.columnDrive_Id.AutoIncrement = true;
                // With seed -1 and step -1, new rows get ids -1, -2, -3 and so on, staying
                // negative and so apart from any ids of zero or above loaded into the table.
                this.columnDrive_Id.AutoIncrementSeed = -1;
                this.columnDrive_Id.AutoIncrementStep = -1;
                this.columnDrive_Id.AllowDBNull = false;
                this.columnDrive_Id.Unique = true;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DrivesRow NewDrivesRow() {
                return ((DrivesRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DrivesRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                // Tells DataTable which row class to use when it creates arrays of this table's
                // rows.
                return typeof(DrivesRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class DrivesRow : DataRow {
            
            /// <summary>
            /// The owning table, cast once in the constructor so each property can reach its cached
            /// column without casting Table again.
            /// </summary>
            private DrivesDataTable tableDrives;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DrivesRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableDrives = ((DrivesDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Drive_Id {
                get {
                    // Read without a DBNull check because InitClass sets AllowDBNull to false for
                    // this column.
                    return ((int)(this[this.tableDrives.Drive_IdColumn]));
                }
                set {
                    this[this.tableDrives.Drive_IdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    // The cast to string throws InvalidCastException when the field holds DBNull.
                    // It is rethrown as a StrongTypingException that keeps the original as its
                    // inner exception, and Serial, Letter and Type below follow the same rule.
                    try {
                        return ((string)(this[this.tableDrives.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Drives\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrives.NameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    try {
                        return ((string)(this[this.tableDrives.SerialColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Serial\' in table \'Drives\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrives.SerialColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Letter {
                get {
                    try {
                        return ((string)(this[this.tableDrives.LetterColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Letter\' in table \'Drives\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrives.LetterColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    try {
                        return ((string)(this[this.tableDrives.TypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Type\' in table \'Drives\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrives.TypeColumn] = value;
                }
            }
        }
    }
}
