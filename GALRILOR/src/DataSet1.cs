namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    using System.Xml.Schema;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("DataSet1")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSet1 {
        
        private BooksDataTable tableBooks;
        
        private AuthorsDataTable tableAuthors;
        
        private Book_AuthorDataTable tableBook_Author;
        
        private GenreDataTable tableGenre;
        
        private PublishersDataTable tablePublishers;
        
        private SeriesDataTable tableSeries;
        
        private DrivesDataTable tableDrives;
        
        private ISBNPrefixDataTable tableISBNPrefix;
        
        private DataRelation relationAuthors_Book_Author;
        
        private DataRelation relationBooks_Book_Author;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSet1() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BooksDataTable Books {
            get {
                return this.tableBooks;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AuthorsDataTable Authors {
            get {
                return this.tableAuthors;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Book_AuthorDataTable Book_Author {
            get {
                return this.tableBook_Author;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GenreDataTable Genre {
            get {
                return this.tableGenre;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PublishersDataTable Publishers {
            get {
                return this.tablePublishers;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SeriesDataTable Series {
            get {
                return this.tableSeries;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DrivesDataTable Drives {
            get {
                return this.tableDrives;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ISBNPrefixDataTable ISBNPrefix {
            get {
                return this.tableISBNPrefix;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            DataSet1 cln = ((DataSet1)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableBooks = ((BooksDataTable)(base.Tables["Books"]));
            if ((this.tableBooks != null)) {
                this.tableBooks.InitVars();
            }
            this.tableAuthors = ((AuthorsDataTable)(base.Tables["Authors"]));
            if ((this.tableAuthors != null)) {
                this.tableAuthors.InitVars();
            }
            this.tableBook_Author = ((Book_AuthorDataTable)(base.Tables["Book_Author"]));
            if ((this.tableBook_Author != null)) {
                this.tableBook_Author.InitVars();
            }
            this.tableGenre = ((GenreDataTable)(base.Tables["Genre"]));
            if ((this.tableGenre != null)) {
                this.tableGenre.InitVars();
            }
            this.tablePublishers = ((PublishersDataTable)(base.Tables["Publishers"]));
            if ((this.tablePublishers != null)) {
                this.tablePublishers.InitVars();
            }
            this.tableSeries = ((SeriesDataTable)(base.Tables["Series"]));
            if ((this.tableSeries != null)) {
                this.tableSeries.InitVars();
            }
            this.tableDrives = ((DrivesDataTable)(base.Tables["Drives"]));
            if ((this.tableDrives != null)) {
                this.tableDrives.InitVars();
            }
            this.tableISBNPrefix = ((ISBNPrefixDataTable)(base.Tables["ISBNPrefix"]));
            if ((this.tableISBNPrefix != null)) {
                this.tableISBNPrefix.InitVars();
            }
            this.relationAuthors_Book_Author = this.Relations["Authors_Book_Author"];
            this.relationBooks_Book_Author = this.Relations["Books_Book_Author"];
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSet1";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet1.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableBooks = new BooksDataTable();
            base.Tables.Add(this.tableBooks);
            this.tableAuthors = new AuthorsDataTable();
            base.Tables.Add(this.tableAuthors);
            this.tableBook_Author = new Book_AuthorDataTable();
            base.Tables.Add(this.tableBook_Author);
            this.tableGenre = new GenreDataTable();
            base.Tables.Add(this.tableGenre);
            this.tablePublishers = new PublishersDataTable();
            base.Tables.Add(this.tablePublishers);
            this.tableSeries = new SeriesDataTable();
            base.Tables.Add(this.tableSeries);
            this.tableDrives = new DrivesDataTable();
            base.Tables.Add(this.tableDrives);
            this.tableISBNPrefix = new ISBNPrefixDataTable();
            base.Tables.Add(this.tableISBNPrefix);
            // Relations only, no foreign-key constraints: Book_Author may name books that the
            // Books adapter did not load.
            this.relationAuthors_Book_Author = new DataRelation("Authors_Book_Author", new DataColumn[] {
                        this.tableAuthors.Author_IdColumn}, new DataColumn[] {
                        this.tableBook_Author.Author_IdColumn}, false);
            this.Relations.Add(this.relationAuthors_Book_Author);
            this.relationBooks_Book_Author = new DataRelation("Books_Book_Author", new DataColumn[] {
                        this.tableBooks.Book_IdColumn}, new DataColumn[] {
                        this.tableBook_Author.Book_IdColumn}, false);
            this.Relations.Add(this.relationBooks_Book_Author);
        }
        
        public delegate void SeriesRowChangeEventHandler(object sender, SeriesRowChangeEvent e);
    }
}
