/*
 * Defines the typed Genre table and its row class. InitClass builds five columns, makes Gen_Id an
 * auto-numbered primary key and caches each column in a field that the Column properties and
 * GenreRow use to read and write values. Rows come from NewGenreRow, which reaches
 * NewRowFromBuilder through DataTable.NewRow, and join the table through AddGenreRow. Clone
 * rebuilds the table via CreateInstance and InitVars rebinds the fields by name, so the names in
 * InitClass and InitVars must match. GenreRow treats missing values two ways: Name and Parent_Id
 * throw on DBNull, while Image and About return null.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class GenreDataTable : TypedTableBase<GenreRow> {
            
            /// <summary>
            /// Set by InitClass when the table is built and by InitVars on a clone; each Column
            /// property and GenreRow accessor goes through these fields.
            /// </summary>
            private DataColumn columnGen_Id;
            
            private DataColumn columnName;
            
            private DataColumn columnParent_Id;
            
            private DataColumn columnImage;
            
            private DataColumn columnAbout;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GenreDataTable() {
                // BeginInit and EndInit bracket InitClass so the columns and the key constraint
                // are set up as one initialization step.
                this.TableName = "Genre";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Gen_IdColumn {
                get {
                    return this.columnGen_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Parent_IdColumn {
                get {
                    return this.columnParent_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ImageColumn {
                get {
                    return this.columnImage;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AboutColumn {
                get {
                    return this.columnAbout;
                }
            }
            
            /// <summary>
            /// Browsable(false) hides this from property grids. The value is the number of entries
            /// in Rows, which includes rows marked deleted but not yet accepted.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddGenreRow(GenreRow row) {
                // Rows.Add throws if the row already belongs to a table or would break the Gen_Id
                // key; for example, a second row with Gen_Id 5 raises a ConstraintException.
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // base.Clone copies only the schema, creating the new table through
                // CreateInstance. InitVars then binds the clone's cached fields to the clone's own
                // columns by name.
                GenreDataTable cln = ((GenreDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new GenreDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each name must match one given in InitClass; a name that is not found yields
                // null and leaves that field null.
                this.columnGen_Id = base.Columns["Gen_Id"];
                this.columnName = base.Columns["Name"];
                this.columnParent_Id = base.Columns["Parent_Id"];
                this.columnImage = base.Columns["Image"];
                this.columnAbout = base.Columns["About"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnGen_Id = new DataColumn("Gen_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGen_Id);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                // Parent_Id, Image and About keep the default AllowDBNull of true, so rows may
                // leave them empty, and GenreRow reports that through IsParent_IdNull, IsImageNull
                // and IsAboutNull.
                this.columnParent_Id = new DataColumn("Parent_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnParent_Id);
                this.columnImage = new DataColumn("Image", typeof(global::System.Byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.columnAbout = new DataColumn("About", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAbout);
                // Passing true makes Gen_Id the primary key, so Rows.Find can search on it and
                // rows with duplicate ids are refused.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnGen_Id}, true));
                this.columnGen_Id.AutoIncrement = true;
                // New rows are numbered -1, -2, -3 and onward, negative values that stay clear of
                // any ids of zero or above loaded into the table.
                this.columnGen_Id.AutoIncrementSeed = -1;
                this.columnGen_Id.AutoIncrementStep = -1;
                this.columnGen_Id.AllowDBNull = false;
                this.columnGen_Id.Unique = true;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GenreRow NewGenreRow() {
                // Goes through NewRowFromBuilder, so the result is a GenreRow already given its
                // next negative Gen_Id. It stays detached until it is passed to AddGenreRow.
                return ((GenreRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new GenreRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                // DataTable uses this type when it allocates arrays of rows, which lets those
                // arrays be cast to GenreRow[].
                return typeof(GenreRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class GenreRow : DataRow {
            
            private GenreDataTable tableGenre;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GenreRow(DataRowBuilder rb) : 
                    base(rb) {
                // Cached once so each accessor can reach its column without casting Table again.
                this.tableGenre = ((GenreDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Gen_Id {
                get {
                    // Read without a DBNull check because InitClass forbids null in this column.
                    return ((int)(this[this.tableGenre.Gen_IdColumn]));
                }
                set {
                    this[this.tableGenre.Gen_IdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    // A DBNull field makes the string cast throw InvalidCastException, which is
                    // rethrown as a StrongTypingException with the original inside. Check
                    // IsNameNull first when Name may be empty.
                    try {
                        return ((string)(this[this.tableGenre.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Genre\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGenre.NameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Parent_Id {
                get {
                    // Same rule as Name: a missing parent id throws rather than returning a
                    // default such as 0, so callers test IsParent_IdNull before reading.
                    try {
                        return ((int)(this[this.tableGenre.Parent_IdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Parent_Id\' in table \'Genre\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGenre.Parent_IdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Image {
                get {
                    // Checks for DBNull first, so a missing image comes back as null instead of
                    // throwing, unlike Name and Parent_Id.
                    if (this.IsImageNull()) {
                        return null;
                    }
                    else {
                        return ((byte[])(this[this.tableGenre.ImageColumn]));
                    }
                }
                set {
                    this[this.tableGenre.ImageColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string About {
                get {
                    // Same null-returning pattern as Image, so null from this getter means the
                    // field held DBNull.
                    if (this.IsAboutNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableGenre.AboutColumn]));
                    }
                }
                set {
                    this[this.tableGenre.AboutColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                // Each of these Is...Null methods asks DataRow.IsNull about the cached column and
                // gives true when the field holds DBNull.
                return this.IsNull(this.tableGenre.NameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParent_IdNull() {
                return this.IsNull(this.tableGenre.Parent_IdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageNull() {
                return this.IsNull(this.tableGenre.ImageColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAboutNull() {
                return this.IsNull(this.tableGenre.AboutColumn);
            }
        }
    }
}
