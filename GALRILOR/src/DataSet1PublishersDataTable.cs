/*
 * Defines the Publishers typed table, with an integer key Pub_Id and the Name, Image, About and
 * Site columns, along with its matching row type. The table constructor creates the columns and
 * the key rules once in InitClass and caches them in fields, which Clone and InitVars refresh by
 * name. New rows come from NewPublishersRow, which goes through NewRow and NewRowFromBuilder, and
 * then enter the table through AddPublishersRow. Row properties read through the cached columns:
 * Name throws on DBNull, while Image, About and Site return null after checking the matching
 * Is...Null method.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PublishersDataTable : TypedTableBase<PublishersRow> {
            
            /// <summary>
            /// Cached column objects used by the row properties; InitVars must reset them whenever
            /// the table is copied.
            /// </summary>
            private DataColumn columnPub_Id;
            
            private DataColumn columnName;
            
            private DataColumn columnImage;
            
            private DataColumn columnAbout;
            
            private DataColumn columnSite;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PublishersDataTable() {
                // Columns, key and constraint are created by InitClass between BeginInit and
                // EndInit, so they are in place before any row is added.
                this.TableName = "Publishers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Pub_IdColumn {
                get {
                    return this.columnPub_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NameColumn {
                get {
                    return this.columnName;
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
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SiteColumn {
                get {
                    return this.columnSite;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Counts every row in Rows, including rows marked deleted that have not yet
                    // been accepted. Browsable(false) hides this property from property grids.
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPublishersRow(PublishersRow row) {
                // The row should come from NewPublishersRow on this same table. Adding a row that
                // belongs to another table, or one already in the collection, makes the collection
                // throw.
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // Reloads the column fields after the base copy so the clone's row properties work
                // on the clone's own columns.
                PublishersDataTable cln = ((PublishersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new PublishersDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each name must match the one used in InitClass; an unknown name gives null here.
                this.columnPub_Id = base.Columns["Pub_Id"];
                this.columnName = base.Columns["Name"];
                this.columnImage = base.Columns["Image"];
                this.columnAbout = base.Columns["About"];
                this.columnSite = base.Columns["Site"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPub_Id = new DataColumn("Pub_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPub_Id);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                // Image holds raw bytes as a byte array. Image, About and Site keep the default
                // AllowDBNull, so they may be left empty.
                this.columnImage = new DataColumn("Image", typeof(global::System.Byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.columnAbout = new DataColumn("About", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAbout);
                this.columnSite = new DataColumn("Site", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSite);
                // The third argument marks this unique constraint as the primary key, so Pub_Id
                // becomes the table's key and Rows.Find searches by it.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPub_Id}, true));
                this.columnPub_Id.AutoIncrement = true;
                // With seed -1 and step -1, each new row gets the next value counting down: the
                // first row gets -1, the second -2, the third -3.
                this.columnPub_Id.AutoIncrementSeed = -1;
                this.columnPub_Id.AutoIncrementStep = -1;
                // AllowDBNull false together with the unique constraint means every row needs a
                // distinct, non-null Pub_Id, which the auto-increment supplies.
                this.columnPub_Id.AllowDBNull = false;
                this.columnPub_Id.Unique = true;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PublishersRow NewPublishersRow() {
                // The cast succeeds because NewRow builds rows through NewRowFromBuilder. The row
                // stays detached until it is passed to AddPublishersRow.
                return ((PublishersRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PublishersRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                return typeof(PublishersRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PublishersRow : DataRow {
            
            private PublishersDataTable tablePublishers;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PublishersRow(DataRowBuilder rb) : 
                    base(rb) {
                // The cast relies on the row being built for a PublishersDataTable, which is what
                // NewRowFromBuilder does.
                this.tablePublishers = ((PublishersDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Pub_Id {
                get {
                    // There is no DBNull check here, since the column disallows DBNull and
                    // auto-increments; a DBNull value would still fail the cast with
                    // InvalidCastException.
                    return ((int)(this[this.tablePublishers.Pub_IdColumn]));
                }
                set {
                    this[this.tablePublishers.Pub_IdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // Name allows DBNull but has no null fallback. A DBNull value fails the
                        // cast and is rethrown as StrongTypingException, so callers should test
                        // IsNameNull first.
                        return ((string)(this[this.tablePublishers.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Publishers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePublishers.NameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Image {
                get {
                    // IsImageNull is checked first so an empty image comes back as null instead of
                    // failing the byte array cast.
                    if (this.IsImageNull()) {
                        return null;
                    }
                    else {
                        return ((byte[])(this[this.tablePublishers.ImageColumn]));
                    }
                }
                set {
                    this[this.tablePublishers.ImageColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string About {
                get {
                    // Uses the same pattern as Image, so DBNull reads as null.
                    if (this.IsAboutNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tablePublishers.AboutColumn]));
                    }
                }
                set {
                    this[this.tablePublishers.AboutColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Site {
                get {
                    if (this.IsSiteNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tablePublishers.SiteColumn]));
                    }
                }
                set {
                    this[this.tablePublishers.SiteColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                // Lets callers test Name before reading it, because the Name getter throws on
                // DBNull.
                return this.IsNull(this.tablePublishers.NameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageNull() {
                return this.IsNull(this.tablePublishers.ImageColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAboutNull() {
                return this.IsNull(this.tablePublishers.AboutColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSiteNull() {
                return this.IsNull(this.tablePublishers.SiteColumn);
            }
        }
    }
}
