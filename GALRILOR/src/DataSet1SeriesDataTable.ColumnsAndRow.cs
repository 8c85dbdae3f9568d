/*
 * Holds the column fields, public accessors, change events and row type for the Series typed
 * table, which has an integer Ser_Id and the Name, Image and About columns. The constructor names
 * the table and runs InitClass to build its columns, while Clone and InitVars reload the column
 * fields by name for each copy. Four event properties store subscribers in the fields gs, gt, gu
 * and gv, and each handler takes a SeriesRowChangeEvent carrying a row and its action. SeriesRow
 * reads its values through the cached columns: Name throws on DBNull, while Image and About return
 * null.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        public partial class SeriesDataTable {
            
            /// <summary>
            /// Column objects cached for SeriesRow's properties; InitVars resets them on each copy.
            /// </summary>
            private DataColumn columnSer_Id;
            
            private DataColumn columnName;
            
            private DataColumn columnImage;
            
            private DataColumn columnAbout;
            
            /// <summary>
            /// These are the handler lists behind the public events: SeriesRowChanged adds to gt,
            /// SeriesRowChanging to gs, SeriesRowDeleted to gv and SeriesRowDeleting to gu.
            /// </summary>
            private SeriesRowChangeEventHandler gt;
            
            private SeriesRowChangeEventHandler gs;
            
            private SeriesRowChangeEventHandler gv;
            
            private SeriesRowChangeEventHandler gu;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesDataTable() {
                // InitClass runs between BeginInit and EndInit so the columns exist before rows
                // are added.
                this.TableName = "Series";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Ser_IdColumn {
                get {
                    return this.columnSer_Id;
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
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Counts every row in Rows, including deleted rows that have not yet been
                    // accepted.
                    return this.Rows.Count;
                }
            }
            
            public event SeriesRowChangeEventHandler SeriesRowChanging {
                add {
                    // The accessors combine and remove delegates on the stored field. Subscribing
                    // the same handler twice lists it twice, and removing one that was never added
                    // leaves the list unchanged.
                    this.gs += value;
                }
                remove {
                    this.gs -= value;
                }
            }
            
            public event SeriesRowChangeEventHandler SeriesRowChanged {
                add {
                    this.gt += value;
                }
                remove {
                    this.gt -= value;
                }
            }
            
            public event SeriesRowChangeEventHandler SeriesRowDeleting {
                add {
                    this.gu += value;
                }
                remove {
                    this.gu -= value;
                }
            }
            
            public event SeriesRowChangeEventHandler SeriesRowDeleted {
                add {
                    this.gv += value;
                }
                remove {
                    this.gv -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSeriesRow(SeriesRow row) {
                // The row must come from this table and must not already be in it, or the
                // collection throws.
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // Reloads the column fields after the base copy so the clone's row properties use
                // the clone's own columns.
                SeriesDataTable cln = ((SeriesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new SeriesDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // These names must match the ones the columns were created with; an unknown name
                // gives null.
                this.columnSer_Id = base.Columns["Ser_Id"];
                this.columnName = base.Columns["Name"];
                this.columnImage = base.Columns["Image"];
                this.columnAbout = base.Columns["About"];
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class SeriesRow : DataRow {
            
            private SeriesDataTable tableSeries;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SeriesRow(DataRowBuilder rb) : 
                    base(rb) {
                // The cast relies on the row being built for a SeriesDataTable by that table's row
                // builder.
                this.tableSeries = ((SeriesDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Ser_Id {
                get {
                    // There is no null handling here: a DBNull Ser_Id fails the cast with
                    // InvalidCastException.
                    return ((int)(this[this.tableSeries.Ser_IdColumn]));
                }
                set {
                    this[this.tableSeries.Ser_IdColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // DBNull makes the cast fail, and the error is rethrown as
                        // StrongTypingException with the original as the inner exception.
                        return ((string)(this[this.tableSeries.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Series\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSeries.NameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Image {
                get {
                    // IsImageNull is checked first so a missing image returns null instead of
                    // failing the cast.
                    if (this.IsImageNull()) {
                        return null;
                    }
                    else {
                        return ((byte[])(this[this.tableSeries.ImageColumn]));
                    }
                }
                set {
                    this[this.tableSeries.ImageColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string About {
                get {
                    // Uses the same null check as Image, so DBNull reads as null.
                    if (this.IsAboutNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableSeries.AboutColumn]));
                    }
                }
                set {
                    this[this.tableSeries.AboutColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageNull() {
                return this.IsNull(this.tableSeries.ImageColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAboutNull() {
                return this.IsNull(this.tableSeries.AboutColumn);
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SeriesRowChangeEvent : EventArgs {
            
            private SeriesRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRowChangeEvent(SeriesRow row, DataRowAction action) {
                // Row and action are set once here and are only read afterwards, through the Row
                // and Action properties.
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
