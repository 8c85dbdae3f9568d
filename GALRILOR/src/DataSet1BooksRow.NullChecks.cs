/*
 * Adds null tests to each Books row for several optional columns, each one a DataRow.IsNull check
 * against the column object cached on the owning Books table. It also has setters that store
 * DBNull in Location and Drive_Id, and a lookup of the row's child rows through the
 * "Books_Book_Author" relation.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    
    public partial class DataSet1 {
        public partial class BooksRow
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull()
            {
                // Gives true when the field holds DBNull, so callers can test a column before
                // reading a typed value that cannot represent null.
                return this.IsNull(this.tableBooks.LocationColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull()
            {
                // Convert.DBNull is DBNull.Value, so storing it marks the field as null and
                // IsLocationNull returns true afterwards.
                this[this.tableBooks.LocationColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSize_NatureNull()
            {
                return this.IsNull(this.tableBooks.Size_NatureColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrive_IdNull()
            {
                return this.IsNull(this.tableBooks.Drive_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDrive_IdNull()
            {
                // Clears Drive_Id the same way, so IsDrive_IdNull then reports true.
                this[this.tableBooks.Drive_IdColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDate_AddNull()
            {
                return this.IsNull(this.tableBooks.Date_AddColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsView_CountNull()
            {
                return this.IsNull(this.tableBooks.View_CountColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLast_AccessNull()
            {
                return this.IsNull(this.tableBooks.Last_AccessColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRatingNull()
            {
                return this.IsNull(this.tableBooks.RatingColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrefix_IdNull()
            {
                return this.IsNull(this.tableBooks.Prefix_IdColumn);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Book_AuthorRow[] GetBook_AuthorRows()
            {
                // The relation is looked up by name on each call. If the data set has no relation
                // of that name, an empty array is returned instead of passing null to
                // GetChildRows.
                if ((this.Table.ChildRelations["Books_Book_Author"] == null))
                {
                    return new Book_AuthorRow[0];
                }
                else
                {
                    // GetChildRows returns the child table's rows linked to this row. The cast to
                    // Book_AuthorRow[] depends on that table creating its row arrays with its
                    // typed row class.
                    return ((Book_AuthorRow[])(base.GetChildRows(this.Table.ChildRelations["Books_Book_Author"])));
                }
            }
        }
    }
}
