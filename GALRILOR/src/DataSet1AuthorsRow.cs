/*
 * Gives typed access to one row of the Authors table. Each property reads or writes one column
 * through the AuthorsDataTable column objects captured when the row is built. The nullable columns
 * have an IsXNull and SetXNull pair. The About and Image getters check that pair so they can
 * return null, while Name turns a failed cast into a StrongTypingException. GetBook_AuthorRows
 * follows the Authors_Book_Author relation to the linking rows that belong to this author.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        public class AuthorsRow : DataRow
        {
            /// <summary>
            /// Set once in the constructor from this.Table, and every accessor reaches its column
            /// through it. The cast there throws InvalidCastException if the row's table is not an
            /// AuthorsDataTable.
            /// </summary>
            private AuthorsDataTable tableAuthors;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AuthorsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAuthors = ((AuthorsDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Author_Id
            {
                get
                {
                    // There is no DBNull guard here, so a DBNull Author_Id would surface as the
                    // raw InvalidCastException from the unboxing cast rather than a
                    // StrongTypingException.
                    return ((int)(this[this.tableAuthors.Author_IdColumn]));
                }
                set
                {
                    this[this.tableAuthors.Author_IdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableAuthors.NameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        // Casting DBNull to string fails, so an empty Name is reported as
                        // StrongTypingException with the cast failure kept as the inner exception.
                        // Call IsNameNull first to avoid it.
                        throw new StrongTypingException("The value for column \'Name\' in table \'Authors\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableAuthors.NameColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string About
            {
                get
                {
                    // Testing IsAboutNull before the cast is what lets an empty column come back
                    // as C# null instead of throwing.
                    if (this.IsAboutNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((string)(this[this.tableAuthors.AboutColumn]));
                    }
                }
                set
                {
                    this[this.tableAuthors.AboutColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Image
            {
                get
                {
                    // Same pattern as About: a DBNull Image yields null, otherwise the stored byte
                    // array is cast and returned.
                    if (this.IsImageNull())
                    {
                        return null;
                    }
                    else
                    {
                        return ((byte[])(this[this.tableAuthors.ImageColumn]));
                    }
                }
                set
                {
                    this[this.tableAuthors.ImageColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull()
            {
                return this.IsNull(this.tableAuthors.NameColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull()
            {
                // Emptiness is marked by DBNull, not C# null. After this call IsNameNull returns
                // true and the Name getter throws until a value is assigned.
                this[this.tableAuthors.NameColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAboutNull()
            {
                return this.IsNull(this.tableAuthors.AboutColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAboutNull()
            {
                this[this.tableAuthors.AboutColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageNull()
            {
                return this.IsNull(this.tableAuthors.ImageColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageNull()
            {
                this[this.tableAuthors.ImageColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Book_AuthorRow[] GetBook_AuthorRows()
            {
                // Looking up a relation by name in ChildRelations gives null when no such relation
                // exists. In that case an empty array is returned, so callers can always loop over
                // the result.
                if ((this.Table.ChildRelations["Authors_Book_Author"] == null))
                {
                    return new Book_AuthorRow[0];
                }
                else
                {
                    // GetChildRows returns every Book_Author row whose Author_Id matches this row
                    // through the relation. The cast to Book_AuthorRow[] depends on the child
                    // table building its row arrays with its own row type.
                    return ((Book_AuthorRow[])(base.GetChildRows(this.Table.ChildRelations["Authors_Book_Author"])));
                }
            }
        }
    }
}
