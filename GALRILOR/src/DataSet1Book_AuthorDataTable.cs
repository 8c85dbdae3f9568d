namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Book_AuthorDataTable : TypedTableBase<Book_AuthorRow> {
            
            private DataColumn columnBook_Id;
            
            private DataColumn columnAuthor_Id;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Book_AuthorDataTable() {
                this.TableName = "Book_Author";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Book_IdColumn {
                get {
                    return this.columnBook_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Author_IdColumn {
                get {
                    return this.columnAuthor_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBook_AuthorRow(Book_AuthorRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                Book_AuthorDataTable cln = ((Book_AuthorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new Book_AuthorDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBook_Id = base.Columns["Book_Id"];
                this.columnAuthor_Id = base.Columns["Author_Id"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBook_Id = new DataColumn("Book_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBook_Id);
                this.columnAuthor_Id = new DataColumn("Author_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthor_Id);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Book_AuthorRow NewBook_AuthorRow() {
                return ((Book_AuthorRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Book_AuthorRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                return typeof(Book_AuthorRow);
            }
        }
    }
}
