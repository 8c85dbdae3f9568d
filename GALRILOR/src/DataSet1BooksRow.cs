/*
 * Gives typed access to one row of the Books table: each property reads or writes one column
 * through the BooksDataTable column objects captured at construction. Book_Id casts directly.
 * Title, Date, Sources, Date_Add and Last_Access throw StrongTypingException when their column is
 * DBNull. Every other getter tests its IsXNull method and returns a fixed default instead: -1 for
 * Pub_Id, Gen_Id, Ser_Id, Type_Id, Drive_Id, Prefix_Id, Drive_Front and Drive_Back; 0 for Pages,
 * Edition, Size_Nature, View_Count and Rating; fixed text for Dimension, Weight, Price and Lang;
 * and null for the remaining strings. Each SetXNull shown stores DBNull, which sends the matching
 * getter down its null branch.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        public partial class BooksRow : DataRow
        {
            /// <summary>
            /// Set once in the constructor, and every property below reaches its column through it.
            /// A row can therefore only be built inside a BooksDataTable, since the cast in the
            /// constructor fails for any other table.
            /// </summary>
            private BooksDataTable tableBooks;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BooksRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBooks = ((BooksDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Book_Id
            {
                get
                {
                    // Book_Id has no null check or exception wrapping. A DBNull value would
                    // surface as a plain InvalidCastException from the unboxing.
                    return ((int)(this[this.tableBooks.Book_IdColumn]));
                }
                set
                {
                    // Writing through the DataRow indexer raises the table's column change events,
                    // and for a key column any uniqueness constraint on the table is checked at
                    // this point.
                    this[this.tableBooks.Book_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title
            {
                get
                {
                    try
                    {
                        // Title has no default. A DBNull column fails this cast, and the catch
                        // below rethrows it as StrongTypingException, so test IsTitleNull before
                        // reading.
                        return ((string)(this[this.tableBooks.TitleColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Title\' in table \'Books\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBooks.TitleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Subtitle
            {
                get
                {
                    // An empty Subtitle reads as C# null rather than throwing, so callers must
                    // handle null strings.
                    if (this.IsSubtitleNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.SubtitleColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.SubtitleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Pub_Id
            {
                get
                {
                    // When the column is empty, -1 is returned in its place, so a stored -1 and an
                    // empty column read the same; IsPub_IdNull tells them apart. For example, with
                    // Pub_Id DBNull, row.Pub_Id = row.Pub_Id writes -1 and the column is no longer
                    // null.
                    if (this.IsPub_IdNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Pub_IdColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Pub_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Gen_Id
            {
                get
                {
                    // Same rule as Pub_Id: an empty Gen_Id reads as -1, and writing that value
                    // back stores a real -1.
                    if (this.IsGen_IdNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Gen_IdColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Gen_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Ser_Id
            {
                get
                {
                    // An empty Ser_Id reads as -1; only IsSer_IdNull shows whether a Series link
                    // is actually absent.
                    if (this.IsSer_IdNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Ser_IdColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Ser_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Date
            {
                get
                {
                    try
                    {
                        // Date is a value type with no default chosen here, so an empty column
                        // cannot be returned and the cast failure is rethrown below.
                        return ((global::System.DateTime)(this[this.tableBooks.DateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Date\' in table \'Books\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBooks.DateColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Pages
            {
                get
                {
                    // An empty Pages column reads as 0, so zero pages and unknown pages look alike
                    // unless IsPagesNull is checked.
                    if (this.IsPagesNull())
                    {
                        return 0;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.PagesColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.PagesColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ISBN_10
            {
                get
                {
                    // An empty ISBN_10 reads as null, keeping "no value" distinct from an empty
                    // string stored in the column.
                    if (this.IsISBN_10Null())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.ISBN_10Column]));
                    }
                }
                set
                {
                    this[this.tableBooks.ISBN_10Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ISBN_13
            {
                get
                {
                    // An empty ISBN_13 reads as null, just like ISBN_10.
                    if (this.IsISBN_13Null())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.ISBN_13Column]));
                    }
                }
                set
                {
                    this[this.tableBooks.ISBN_13Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Paperback
            {
                get
                {
                    // An empty Paperback reads as null rather than throwing.
                    if (this.IsPaperbackNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.PaperbackColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.PaperbackColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Edition
            {
                get
                {
                    // An empty Edition reads as 0, so a stored 0 and a missing edition cannot be
                    // told apart here.
                    if (this.IsEditionNull())
                    {
                        return 0;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.EditionColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.EditionColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dimension
            {
                get
                {
                    if (this.IsDimensionNull())
                    {
                        // An empty Dimension comes back as the text "0x0x0", not null, so callers
                        // that parse the text always get three parts. Code that tests for null
                        // will never see an empty dimension.
                        return "0x0x0";
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.DimensionColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.DimensionColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Weight
            {
                get
                {
                    if (this.IsWeightNull())
                    {
                        // An empty Weight reads as the string "0". The column holds text, so any
                        // numeric use needs parsing by the caller.
                        return "0";
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.WeightColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.WeightColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Price
            {
                get
                {
                    if (this.IsPriceNull())
                    {
                        // An empty Price also reads as the string "0". A stored "0" and a missing
                        // price look identical unless IsPriceNull is used.
                        return "0";
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.PriceColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.PriceColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Web_Links
            {
                get
                {
                    // An empty Web_Links reads as null.
                    if (this.IsWeb_LinksNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.Web_LinksColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Web_LinksColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lang
            {
                get
                {
                    if (this.IsLangNull())
                    {
                        // An empty Lang reads as "English" rather than null. A row with no
                        // language set therefore looks exactly like one that stores "English".
                        return "English";
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.LangColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.LangColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Sources
            {
                get
                {
                    try
                    {
                        // A bool cannot carry null, and no default is chosen, so an empty Sources
                        // column is reported as StrongTypingException. IsSourcesNull is the way to
                        // test it first.
                        return ((bool)(this[this.tableBooks.SourcesColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Sources\' in table \'Books\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBooks.SourcesColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Type_Id
            {
                get
                {
                    // An empty Type_Id reads as -1, following the same rule as the other id
                    // columns.
                    if (this.IsType_IdNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Type_IdColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Type_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Front
            {
                get
                {
                    // An empty Front reads as null.
                    if (this.IsFrontNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.FrontColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.FrontColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Back
            {
                get
                {
                    // An empty Back reads as null, just like Front.
                    if (this.IsBackNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.BackColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.BackColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Drive_Front
            {
                get
                {
                    // An empty Drive_Front reads as -1.
                    if (this.IsDrive_FrontNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Drive_FrontColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Drive_FrontColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Drive_Back
            {
                get
                {
                    // An empty Drive_Back reads as -1, just like Drive_Front.
                    if (this.IsDrive_BackNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Drive_BackColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Drive_BackColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type_File
            {
                get
                {
                    // An empty Type_File reads as null.
                    if (this.IsType_FileNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.Type_FileColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Type_FileColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location
            {
                get
                {
                    // An empty Location reads as null through the IsLocationNull check.
                    if (this.IsLocationNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableBooks.LocationColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.LocationColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Size_Nature
            {
                get
                {
                    // An empty Size_Nature reads as 0.
                    if (this.IsSize_NatureNull())
                    {
                        return 0;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Size_NatureColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Size_NatureColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Drive_Id
            {
                get
                {
                    // An empty Drive_Id reads as -1.
                    if (this.IsDrive_IdNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Drive_IdColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Drive_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Date_Add
            {
                get
                {
                    try
                    {
                        // Date_Add has no default, so a DBNull value fails this cast and the catch
                        // below rethrows it as StrongTypingException.
                        return ((global::System.DateTime)(this[this.tableBooks.Date_AddColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Date_Add\' in table \'Books\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBooks.Date_AddColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int View_Count
            {
                get
                {
                    // An empty View_Count reads as 0. Incrementing it with row.View_Count++ on a
                    // null column therefore stores 1.
                    if (this.IsView_CountNull())
                    {
                        return 0;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.View_CountColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.View_CountColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Last_Access
            {
                get
                {
                    try
                    {
                        // Last_Access behaves like Date and Date_Add: an empty column throws
                        // rather than returning a DateTime.
                        return ((global::System.DateTime)(this[this.tableBooks.Last_AccessColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Last_Access\' in table \'Books\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBooks.Last_AccessColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Rating
            {
                get
                {
                    // An empty Rating reads as 0.
                    if (this.IsRatingNull())
                    {
                        return 0;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.RatingColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.RatingColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Prefix_Id
            {
                get
                {
                    // An empty Prefix_Id reads as -1.
                    if (this.IsPrefix_IdNull())
                    {
                        return -1;
                    }
                    else
                    {
                        return ((int)(this[this.tableBooks.Prefix_IdColumn]));
                    }
                }
                set
                {
                    this[this.tableBooks.Prefix_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTitleNull()
            {
                // This check is the only safe way to learn that Title is empty, because the Title
                // getter throws in that case.
                return this.IsNull(this.tableBooks.TitleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull()
            {
                // Stores DBNull. The Title getter then throws until a new title is assigned.
                this[this.tableBooks.TitleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubtitleNull()
            {
                // Used by the Subtitle getter to decide between returning null and casting the
                // stored string.
                return this.IsNull(this.tableBooks.SubtitleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubtitleNull()
            {
                // Stores DBNull, so the Subtitle getter then returns null.
                this[this.tableBooks.SubtitleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPub_IdNull()
            {
                // Used by the Pub_Id getter. Call it directly to tell an empty column from a
                // stored -1.
                return this.IsNull(this.tableBooks.Pub_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPub_IdNull()
            {
                // Stores DBNull. Pub_Id then reads as -1 while the column itself stays empty.
                this[this.tableBooks.Pub_IdColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGen_IdNull()
            {
                return this.IsNull(this.tableBooks.Gen_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGen_IdNull()
            {
                this[this.tableBooks.Gen_IdColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSer_IdNull()
            {
                return this.IsNull(this.tableBooks.Ser_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSer_IdNull()
            {
                this[this.tableBooks.Ser_IdColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateNull()
            {
                // This is the guard to use before reading Date, whose getter has no null branch.
                return this.IsNull(this.tableBooks.DateColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateNull()
            {
                // Stores DBNull, after which reading Date throws StrongTypingException.
                this[this.tableBooks.DateColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPagesNull()
            {
                // Used by the Pages getter to decide whether to return 0.
                return this.IsNull(this.tableBooks.PagesColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPagesNull()
            {
                // Stores DBNull, so the Pages getter returns 0.
                this[this.tableBooks.PagesColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsISBN_10Null()
            {
                return this.IsNull(this.tableBooks.ISBN_10Column);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetISBN_10Null()
            {
                this[this.tableBooks.ISBN_10Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsISBN_13Null()
            {
                return this.IsNull(this.tableBooks.ISBN_13Column);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetISBN_13Null()
            {
                this[this.tableBooks.ISBN_13Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPaperbackNull()
            {
                return this.IsNull(this.tableBooks.PaperbackColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPaperbackNull()
            {
                this[this.tableBooks.PaperbackColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEditionNull()
            {
                return this.IsNull(this.tableBooks.EditionColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEditionNull()
            {
                this[this.tableBooks.EditionColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDimensionNull()
            {
                // Used by the Dimension getter to decide whether to return "0x0x0".
                return this.IsNull(this.tableBooks.DimensionColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDimensionNull()
            {
                // Stores DBNull, so the Dimension getter then returns "0x0x0" rather than null.
                this[this.tableBooks.DimensionColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWeightNull()
            {
                return this.IsNull(this.tableBooks.WeightColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWeightNull()
            {
                this[this.tableBooks.WeightColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriceNull()
            {
                return this.IsNull(this.tableBooks.PriceColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriceNull()
            {
                this[this.tableBooks.PriceColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWeb_LinksNull()
            {
                return this.IsNull(this.tableBooks.Web_LinksColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWeb_LinksNull()
            {
                this[this.tableBooks.Web_LinksColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLangNull()
            {
                // Used by the Lang getter; true here makes the getter return "English".
                return this.IsNull(this.tableBooks.LangColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLangNull()
            {
                // Stores DBNull, so Lang reads as "English" afterwards.
                this[this.tableBooks.LangColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourcesNull()
            {
                // This is the guard to use before reading Sources, whose getter throws on DBNull.
                return this.IsNull(this.tableBooks.SourcesColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourcesNull()
            {
                // Stores DBNull, after which reading Sources throws StrongTypingException.
                this[this.tableBooks.SourcesColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType_IdNull()
            {
                // Used by the Type_Id getter to decide whether to return -1.
                return this.IsNull(this.tableBooks.Type_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType_IdNull()
            {
                // Stores DBNull, so Type_Id reads as -1.
                this[this.tableBooks.Type_IdColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFrontNull()
            {
                return this.IsNull(this.tableBooks.FrontColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFrontNull()
            {
                this[this.tableBooks.FrontColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackNull()
            {
                return this.IsNull(this.tableBooks.BackColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackNull()
            {
                this[this.tableBooks.BackColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrive_FrontNull()
            {
                return this.IsNull(this.tableBooks.Drive_FrontColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDrive_FrontNull()
            {
                this[this.tableBooks.Drive_FrontColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrive_BackNull()
            {
                // Used by the Drive_Back getter to decide whether to return -1.
                return this.IsNull(this.tableBooks.Drive_BackColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDrive_BackNull()
            {
                // Stores DBNull, so Drive_Back reads as -1.
                this[this.tableBooks.Drive_BackColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsType_FileNull()
            {
                return this.IsNull(this.tableBooks.Type_FileColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetType_FileNull()
            {
                // Stores DBNull, so the Type_File getter returns null afterwards.
                this[this.tableBooks.Type_FileColumn] = System.Convert.DBNull;
            }
        }
    }
}
