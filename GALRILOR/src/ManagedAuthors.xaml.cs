/*
 * Manages the authors table App.ds.Authors through a grid bound to its default view. New and Edit
 * open EditAuthor on an AuthorsRow; OK writes the row through BaseAccess, and Cancel rolls the
 * changes back. Delete marks only rows whose Used count is zero, then calls
 * BaseAccess.DeleteAuthors once for the batch. The filter box sets CustomFilter on the same
 * default view, and Window_Closing clears it again.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// The list of authors: new, edit (EditAuthor), delete of authors no book uses, a filter, and
    /// with btnOK shown, a picker for the edit form.
    /// </summary>
    public partial class ManagedAuthors : Window
    {
        BindingListCollectionView dataView;

        public ManagedAuthors()
        {
            InitializeComponent();
            lv.ItemsSource = App.ds.Authors.DefaultView;
            // The count label is built here and again after Delete, from the table's row count,
            // not from the filtered view.
            tslabelAuthors.Text = string.Format("{0}: {1}", StringResources.AuthorsManaged_authors, App.ds.Authors.Count);
            // Double-clicks are caught on the rows only, so the handler below still has to find
            // out whether the click came from a row.
            lv.AddHandler(Microsoft.Windows.Controls.DataGridRow.MouseDoubleClickEvent, new RoutedEventHandler(lv_MouseDoubleClick));
            lv.SelectedIndex = 0;
            lv.Focus();
            // The filter goes on the default view shared with the tree, so it is cleared on close.
            dataView = CollectionViewSource.GetDefaultView(lv.ItemsSource) as BindingListCollectionView;
        }

        private void lv_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            DependencyObject dep = e.OriginalSource as DependencyObject;
            // Walks up the visual tree from the clicked element to its DataGridRow, stopping at
            // the grid itself. A double-click on a header or empty space ends at lv and does not
            // open the editor.
            while ((dep != null) && (dep != lv) && !(dep is Microsoft.Windows.Controls.DataGridRow))
                dep = VisualTreeHelper.GetParent(dep);
            if (dep is Microsoft.Windows.Controls.DataGridRow)
                Edit();
        }

        private void AddNew()
        {
            DataSet1.AuthorsRow newrow = App.ds.Authors.NewAuthorsRow();
            EditAuthor dialog = new EditAuthor();
            dialog.DataContext = newrow;
            dialog.Owner = this;
            // The new row is only stored when the dialog returns true.
            if (dialog.ShowDialog().Value)
            {
                BaseAccess.AddAuthor(newrow);
                // After the refresh, the loop looks for the new row's DataRowView so it can be
                // selected and scrolled into sight.
                CollectionViewSource.GetDefaultView(lv.ItemsSource).Refresh();
                foreach (var item in lv.Items)
                {
                    DataRowView drv = item as DataRowView;
                    if (drv != null && drv.Row == newrow)
                    {
                        lv.SelectedItem = drv;
                        lv.ScrollIntoView(drv);
                        break;
                    }
                }
                lv.Focus();
            }
            else
            {
                // Rolls back every pending change in the Authors table, not just the dialog's.
                App.ds.Authors.RejectChanges();
            }
        }

        private void Edit()
        {
            if (lv.SelectedItem == null) return;
            DataSet1.AuthorsRow curauthor = (lv.SelectedItem as DataRowView).Row as DataSet1.AuthorsRow;
            if (curauthor == null) return;

            EditAuthor dialog = new EditAuthor();
            dialog.Owner = this;
            dialog.DataContext = curauthor;
            if (dialog.ShowDialog().Value)
                BaseAccess.UpdateAuthor(curauthor);
            else
                curauthor.RejectChanges();
            // Refreshes on both paths, so a sorted or filtered grid shows the saved or restored
            // values.
            CollectionViewSource.GetDefaultView(lv.ItemsSource).Refresh();
        }

        /// <summary>
        /// Deletes the selected authors that no book uses and names the others.
        /// </summary>
        private void Delete()
        {
            if (lv.SelectedItems == null || lv.SelectedItems.Count == 0) return;
            try
            {
                List<string> cantdelete = new List<string>();
                // Counts down through the selection, from the last selected item to the first.
                for (int i = lv.SelectedItems.Count; i > 0; i--)
                {
                    DataSet1.AuthorsRow currow = (lv.SelectedItems[i - 1] as DataRowView).Row as DataSet1.AuthorsRow;
                    // Used holds how many books refer to the author; zero means it can be deleted.
                    if (Convert.ToInt32(currow["Used"]) == 0)
                        currow.Delete();
                    else
                        cantdelete.Add(currow.Name);
                }
                // Called once, after every deletable row has been marked.
                BaseAccess.DeleteAuthors();
                if (cantdelete.Count > 0)
                {
                    StringBuilder sb = new StringBuilder(StringResources.ManagedAuthors_cantdel);
                    sb.AppendLine();
                    foreach (string s in cantdelete)
                        sb.AppendLine(s);
                    MessageBox.Show(sb.ToString(), StringResources.GALRILOR_exception_title,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // After a failure, the rows marked deleted are restored in the table.
                App.ds.Authors.RejectChanges();
            }
            tslabelAuthors.Text = string.Format("{0}: {1}", StringResources.AuthorsManaged_authors, App.ds.Authors.Count);
        }

        private void tsbtnNew_Click(object sender, RoutedEventArgs e)
        {
            AddNew();
        }
        private void tsbtnEdit_Click(object sender, RoutedEventArgs e)
        {
            Edit();
        }
        private void tsbtnDelete_Click(object sender, RoutedEventArgs e)
        {
            Delete();
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window; a caller using it as a picker then reads the
            // selection.
            DialogResult = true;
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (dataView == null) return;
            string filter = txtFilter.Text;
            // Item 0 filters by id, the other by a name substring: "12" gives "Author_Id = 12",
            // and "Ann" gives "Name LIKE '%Ann%'". An empty or non-numeric id makes a bad
            // expression, and the catch then drops the filter so all authors show.
            if (cmbFilter.SelectedIndex == 0)
                filter = string.Format("Author_Id = {0}", filter);
            else
                filter = string.Format("Name LIKE '%{0}%'", App.EscapeLikeValue(filter));
            try
            {
                dataView.CustomFilter = filter;
            }
            catch
            {
                dataView.CustomFilter = null;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (dataView != null)
                dataView.CustomFilter = null;
        }
    }
}
