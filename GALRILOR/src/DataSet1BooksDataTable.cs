namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BooksDataTable : TypedTableBase<BooksRow> {
            
            private DataColumn columnBook_Id;
            
            private DataColumn columnTitle;
            
            private DataColumn columnSubtitle;
            
            private DataColumn columnPub_Id;
            
            private DataColumn columnGen_Id;
            
            private DataColumn columnSer_Id;
            
            private DataColumn columnDate;
            
            private DataColumn columnPages;
            
            private DataColumn columnISBN_10;
            
            private DataColumn columnISBN_13;
            
            private DataColumn columnPaperback;
            
            private DataColumn columnEdition;
            
            private DataColumn columnDimension;
            
            private DataColumn columnWeight;
            
            private DataColumn columnPrice;
            
            private DataColumn columnWeb_Links;
            
            private DataColumn columnLang;
            
            private DataColumn columnSources;
            
            private DataColumn columnType_Id;
            
            private DataColumn columnFront;
            
            private DataColumn columnBack;
            
            private DataColumn columnDrive_Front;
            
            private DataColumn columnDrive_Back;
            
            private DataColumn columnType_File;
            
            private DataColumn columnLocation;
            
            private DataColumn columnSize_Nature;
            
            private DataColumn columnDrive_Id;
            
            private DataColumn columnDate_Add;
            
            private DataColumn columnView_Count;
            
            private DataColumn columnLast_Access;
            
            private DataColumn columnRating;
            
            private DataColumn columnPrefix_Id;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BooksDataTable() {
                this.TableName = "Books";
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
            public DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SubtitleColumn {
                get {
                    return this.columnSubtitle;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Pub_IdColumn {
                get {
                    return this.columnPub_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Gen_IdColumn {
                get {
                    return this.columnGen_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Ser_IdColumn {
                get {
                    return this.columnSer_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DateColumn {
                get {
                    return this.columnDate;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PagesColumn {
                get {
                    return this.columnPages;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ISBN_10Column {
                get {
                    return this.columnISBN_10;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ISBN_13Column {
                get {
                    return this.columnISBN_13;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PaperbackColumn {
                get {
                    return this.columnPaperback;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EditionColumn {
                get {
                    return this.columnEdition;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DimensionColumn {
                get {
                    return this.columnDimension;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WeightColumn {
                get {
                    return this.columnWeight;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Web_LinksColumn {
                get {
                    return this.columnWeb_Links;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LangColumn {
                get {
                    return this.columnLang;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SourcesColumn {
                get {
                    return this.columnSources;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Type_IdColumn {
                get {
                    return this.columnType_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FrontColumn {
                get {
                    return this.columnFront;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn BackColumn {
                get {
                    return this.columnBack;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Drive_FrontColumn {
                get {
                    return this.columnDrive_Front;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Drive_BackColumn {
                get {
                    return this.columnDrive_Back;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Type_FileColumn {
                get {
                    return this.columnType_File;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Size_NatureColumn {
                get {
                    return this.columnSize_Nature;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Drive_IdColumn {
                get {
                    return this.columnDrive_Id;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Date_AddColumn {
                get {
                    return this.columnDate_Add;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn View_CountColumn {
                get {
                    return this.columnView_Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Last_AccessColumn {
                get {
                    return this.columnLast_Access;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RatingColumn {
                get {
                    return this.columnRating;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Prefix_IdColumn {
                get {
                    return this.columnPrefix_Id;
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
            public BooksRow FindByBook_Id(int Book_Id) {
                return ((BooksRow)(this.Rows.Find(new object[] {
                            Book_Id})));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                BooksDataTable cln = ((BooksDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new BooksDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBook_Id = base.Columns["Book_Id"];
                this.columnTitle = base.Columns["Title"];
                this.columnSubtitle = base.Columns["Subtitle"];
                this.columnPub_Id = base.Columns["Pub_Id"];
                this.columnGen_Id = base.Columns["Gen_Id"];
                this.columnSer_Id = base.Columns["Ser_Id"];
                this.columnDate = base.Columns["Date"];
                this.columnPages = base.Columns["Pages"];
                this.columnISBN_10 = base.Columns["ISBN_10"];
                this.columnISBN_13 = base.Columns["ISBN_13"];
                this.columnPaperback = base.Columns["Paperback"];
                this.columnEdition = base.Columns["Edition"];
                this.columnDimension = base.Columns["Dimension"];
                this.columnWeight = base.Columns["Weight"];
                this.columnPrice = base.Columns["Price"];
                this.columnWeb_Links = base.Columns["Web_Links"];
                this.columnLang = base.Columns["Lang"];
                this.columnSources = base.Columns["Sources"];
                this.columnType_Id = base.Columns["Type_Id"];
                this.columnFront = base.Columns["Front"];
                this.columnBack = base.Columns["Back"];
                this.columnDrive_Front = base.Columns["Drive_Front"];
                this.columnDrive_Back = base.Columns["Drive_Back"];
                this.columnType_File = base.Columns["Type_File"];
                this.columnLocation = base.Columns["Location"];
                this.columnSize_Nature = base.Columns["Size_Nature"];
                this.columnDrive_Id = base.Columns["Drive_Id"];
                this.columnDate_Add = base.Columns["Date_Add"];
                this.columnView_Count = base.Columns["View_Count"];
                this.columnLast_Access = base.Columns["Last_Access"];
                this.columnRating = base.Columns["Rating"];
                this.columnPrefix_Id = base.Columns["Prefix_Id"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBook_Id = new DataColumn("Book_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBook_Id);
                this.columnTitle = new DataColumn("Title", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnSubtitle = new DataColumn("Subtitle", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubtitle);
                this.columnPub_Id = new DataColumn("Pub_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPub_Id);
                this.columnGen_Id = new DataColumn("Gen_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGen_Id);
                this.columnSer_Id = new DataColumn("Ser_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSer_Id);
                this.columnDate = new DataColumn("Date", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnPages = new DataColumn("Pages", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPages);
                this.columnISBN_10 = new DataColumn("ISBN_10", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnISBN_10);
                this.columnISBN_13 = new DataColumn("ISBN_13", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnISBN_13);
                this.columnPaperback = new DataColumn("Paperback", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperback);
                this.columnEdition = new DataColumn("Edition", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEdition);
                this.columnDimension = new DataColumn("Dimension", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDimension);
                this.columnWeight = new DataColumn("Weight", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnPrice = new DataColumn("Price", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnWeb_Links = new DataColumn("Web_Links", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeb_Links);
                this.columnLang = new DataColumn("Lang", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLang);
                this.columnSources = new DataColumn("Sources", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSources);
                this.columnType_Id = new DataColumn("Type_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnType_Id);
                this.columnFront = new DataColumn("Front", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFront);
                this.columnBack = new DataColumn("Back", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBack);
                this.columnDrive_Front = new DataColumn("Drive_Front", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrive_Front);
                this.columnDrive_Back = new DataColumn("Drive_Back", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrive_Back);
                this.columnType_File = new DataColumn("Type_File", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnType_File);
                this.columnLocation = new DataColumn("Location", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnSize_Nature = new DataColumn("Size_Nature", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSize_Nature);
                this.columnDrive_Id = new DataColumn("Drive_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrive_Id);
                this.columnDate_Add = new DataColumn("Date_Add", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate_Add);
                this.columnView_Count = new DataColumn("View_Count", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnView_Count);
                this.columnLast_Access = new DataColumn("Last_Access", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLast_Access);
                this.columnRating = new DataColumn("Rating", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRating);
                this.columnPrefix_Id = new DataColumn("Prefix_Id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrefix_Id);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnBook_Id}, true));
                this.columnBook_Id.AutoIncrement = true;
                this.columnBook_Id.AutoIncrementSeed = -1;
                this.columnBook_Id.AutoIncrementStep = -1;
                this.columnBook_Id.AllowDBNull = false;
                this.columnBook_Id.Unique = true;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BooksRow NewBooksRow() {
                return ((BooksRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BooksRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                return typeof(BooksRow);
            }
        }
    }
}
