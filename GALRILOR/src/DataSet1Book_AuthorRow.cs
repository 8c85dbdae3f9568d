/*
 * Gives typed access to one row of the Book_Author table, which joins a book to an author by
 * holding Book_Id and Author_Id. Both id getters wrap the failed cast from DBNull in a
 * StrongTypingException, and IsXNull and SetXNull test or clear each id. The BooksRow and
 * AuthorsRow properties move to the parent rows through the relations named Books_Book_Author and
 * Authors_Book_Author.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        public class Book_AuthorRow : DataRow
        {
            private Book_AuthorDataTable tableBook_Author;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Book_AuthorRow(DataRowBuilder rb)
                : base(rb)
            {
                // Cached so the accessors can reach the Book_Author column objects without casting
                // Table each time. The cast fails if the row belongs to any other table type.
                this.tableBook_Author = ((Book_AuthorDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Book_Id
            {
                get
                {
                    try
                    {
                        // A DBNull Book_Id makes this unboxing cast throw; the catch below turns
                        // that into a StrongTypingException naming the column.
                        return ((int)(this[this.tableBook_Author.Book_IdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Book_Id\' in table \'Book_Author\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBook_Author.Book_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Author_Id
            {
                get
                {
                    try
                    {
                        // Same guard as Book_Id: an empty Author_Id is reported as
                        // StrongTypingException rather than a bare cast failure.
                        return ((int)(this[this.tableBook_Author.Author_IdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Author_Id\' in table \'Book_Author\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBook_Author.Author_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BooksRow BooksRow
            {
                get
                {
                    // GetParentRow finds the Books row whose key matches this row's Book_Id
                    // through the named relation. It returns null when no Books row matches.
                    return ((BooksRow)(this.GetParentRow(this.Table.ParentRelations["Books_Book_Author"])));
                }
                set
                {
                    // SetParentRow copies the parent's key into this row's related column, so
                    // assigning a BooksRow changes Book_Id as a side effect.
                    this.SetParentRow(value, this.Table.ParentRelations["Books_Book_Author"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AuthorsRow AuthorsRow
            {
                get
                {
                    return ((AuthorsRow)(this.GetParentRow(this.Table.ParentRelations["Authors_Book_Author"])));
                }
                set
                {
                    // Assigning an AuthorsRow likewise overwrites this row's Author_Id with that
                    // author's key.
                    this.SetParentRow(value, this.Table.ParentRelations["Authors_Book_Author"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBook_IdNull()
            {
                return this.IsNull(this.tableBook_Author.Book_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBook_IdNull()
            {
                // After this call IsBook_IdNull is true and reading Book_Id throws
                // StrongTypingException until a new value is set.
                this[this.tableBook_Author.Book_IdColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuthor_IdNull()
            {
                return this.IsNull(this.tableBook_Author.Author_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuthor_IdNull()
            {
                // Clears the author side of the link. The Author_Id getter then throws until a
                // value is assigned again.
                this[this.tableBook_Author.Author_IdColumn] = System.Convert.DBNull;
            }
        }
    }
}
