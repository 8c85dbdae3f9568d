namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AuthorsDataTable : TypedTableBase<AuthorsRow> {
            
            private DataColumn columnAuthor_Id;
            
            private DataColumn columnName;
            
            private DataColumn columnAbout;
            
            private DataColumn columnImage;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AuthorsDataTable() {
                this.TableName = "Authors";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Author_IdColumn {
                get {
                    return this.columnAuthor_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AboutColumn {
                get {
                    return this.columnAbout;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ImageColumn {
                get {
                    return this.columnImage;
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
            public void AddAuthorsRow(AuthorsRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                AuthorsDataTable cln = ((AuthorsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new AuthorsDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAuthor_Id = base.Columns["Author_Id"];
                this.columnName = base.Columns["Name"];
                this.columnAbout = base.Columns["About"];
                this.columnImage = base.Columns["Image"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAuthor_Id = new DataColumn("Author_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthor_Id);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnAbout = new DataColumn("About", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAbout);
                this.columnImage = new DataColumn("Image", typeof(global::System.Byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnAuthor_Id}, true));
                this.columnAuthor_Id.AutoIncrement = true;
                this.columnAuthor_Id.AutoIncrementSeed = -1;
                this.columnAuthor_Id.AutoIncrementStep = -1;
                this.columnAuthor_Id.AllowDBNull = false;
                this.columnAuthor_Id.Unique = true;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AuthorsRow NewAuthorsRow() {
                return ((AuthorsRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AuthorsRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                return typeof(AuthorsRow);
            }
        }
    }
}
