/*
 * Defines a typed table named ISBNPrefix with two string columns, Prefix and Language, and a row
 * type that reads and writes those columns as strings. The table constructor builds the columns
 * once through InitClass and keeps them in fields. Clone and InitVars refresh those fields by
 * column name so each copy points at its own columns. Rows are built by the table through
 * NewRowFromBuilder, and each row caches its owning table so it can reach the column objects.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ISBNPrefixDataTable : TypedTableBase<ISBNPrefixRow> {
            
            /// <summary>
            /// Cached column objects, so the row properties reach their columns without a lookup by
            /// name on every access.
            /// </summary>
            private DataColumn columnPrefix;
            
            private DataColumn columnLanguage;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ISBNPrefixDataTable() {
                // InitClass runs between BeginInit and EndInit so the column setup counts as one
                // initialization step of the table.
                this.TableName = "ISBNPrefix";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PrefixColumn {
                get {
                    return this.columnPrefix;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LanguageColumn {
                get {
                    return this.columnLanguage;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // base.Clone builds the copy through CreateInstance and copies the schema.
                // InitVars then reloads the column fields by name so they refer to columns in the
                // copy's own collection.
                ISBNPrefixDataTable cln = ((ISBNPrefixDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new ISBNPrefixDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // These names must match the ones used in InitClass; a name that is not found
                // gives null here, and the row properties that use that field would then fail.
                this.columnPrefix = base.Columns["Prefix"];
                this.columnLanguage = base.Columns["Language"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Both columns are strings with no expression and are mapped as XML elements. No
                // AllowDBNull setting is made, so both may hold DBNull.
                this.columnPrefix = new DataColumn("Prefix", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrefix);
                this.columnLanguage = new DataColumn("Language", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLanguage);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // DataTable.NewRow calls this, so the rows it creates for this table are
                // ISBNPrefixRow objects.
                return new ISBNPrefixRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                return typeof(ISBNPrefixRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ISBNPrefixRow : DataRow {
            
            private ISBNPrefixDataTable tableISBNPrefix;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ISBNPrefixRow(DataRowBuilder rb) : 
                    base(rb) {
                // The cast relies on the row being built for an ISBNPrefixDataTable, which is what
                // NewRowFromBuilder does.
                this.tableISBNPrefix = ((ISBNPrefixDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Prefix {
                get {
                    try {
                        // A DBNull value fails the string cast with InvalidCastException, which is
                        // rethrown as StrongTypingException with the original as the inner
                        // exception. For example, reading Prefix on a new row where it was never
                        // set throws here.
                        return ((string)(this[this.tableISBNPrefix.PrefixColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Prefix\' in table \'ISBNPrefix\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISBNPrefix.PrefixColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Language {
                get {
                    try {
                        return ((string)(this[this.tableISBNPrefix.LanguageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Language\' in table \'ISBNPrefix\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISBNPrefix.LanguageColumn] = value;
                }
            }
        }
    }
}
