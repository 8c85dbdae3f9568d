/*
 * Lists the shared publishers table in a grid and lets the user add, edit, delete and filter its
 * rows. Each path opens an EditPublisher dialog bound straight to a row, then on OK hands the row
 * to BaseAccess, or on Cancel rolls it back with RejectChanges, and refreshes the grid's default
 * view. InitManagedPublisher must run before anything else, because it loads the XAML, binds lv
 * and caches dataView. The typed filter is applied through dataView and cleared again when the
 * window closes.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Linq;
    using System.ComponentModel;
    using System.Text;

    /// <summary>
    /// Interaction logic for ManagedPublishers.xaml
    /// </summary>
    public partial class ManagedPublishers : Window
    {
        public ManagedPublishers()
        {
            InitManagedPublisher();
        }
        public ManagedPublishers(DataRowView findingpublisher)
        {
            // Runs InitManagedPublisher first so that lv exists and is bound before the given row
            // is selected.
            InitManagedPublisher();

            // This replaces the first-row selection that InitManagedPublisher makes.
            lv.SelectedItem = findingpublisher;
            lv.ScrollIntoView(lv.SelectedItem);
        }
        private void InitManagedPublisher()
        {
            InitializeComponent();
            lv.ItemsSource = App.ds.Publishers.DefaultView;
            // DataTable.Select counts only the books whose Pub_Id is above zero, so books with no
            // publisher are left out of the label.
            tslabelBooksAuthors.Text = string.Format(StringResources.PublishersManaged_publishersbooks, App.ds.Publishers.Count, App.ds.Books.Select("Pub_Id > 0").Length);

            lv.AddHandler(DataGrid.MouseDoubleClickEvent, new RoutedEventHandler(lv_MouseDoubleClick));
            lv.SelectedIndex = 0;
            lv.Focus();

            // Fetched after ItemsSource is set so it is the same view the grid shows; it stays
            // null if the view is not a BindingListCollectionView, and the filter code then does
            // nothing.
            dataView = CollectionViewSource.GetDefaultView(lv.ItemsSource) as BindingListCollectionView;
        }
        BindingListCollectionView dataView;

        /// <summary>
        /// Редактирование при двойном клике по строке
        /// </summary>
        private void lv_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            // Walks up the visual tree from the clicked element to lv, so that a double-click on a
            // header or on empty grid space opens no dialog.
            DependencyObject parent = e.OriginalSource as DependencyObject;
            while (parent != null && parent != lv)
            {
                Microsoft.Windows.Controls.DataGridRow row = parent as Microsoft.Windows.Controls.DataGridRow;
                if (row != null)
                {
                    Edit();
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
        }
        private void AddNew()
        {
            EditPublisher dialog = new EditPublisher();
            // The new row is only created here, and the dialog's bindings fill it in while it is
            // still detached from the view.
            DataSet1.PublishersRow newrow = App.ds.Publishers.NewPublishersRow();
            dialog.DataContext = newrow;
            dialog.Owner = this;
            if (dialog.ShowDialog().Value)
            {
                // add row to DB
                BaseAccess.AddPublisher(newrow);

                ICollectionView view = CollectionViewSource.GetDefaultView(lv.ItemsSource);
                view.Refresh();
                // Finds the refreshed view item that wraps the new row, then selects it and
                // scrolls to it.
                foreach (var rowView in lv.Items)
                {
                    DataRowView drv = rowView as DataRowView;
                    if (drv != null && drv.Row != null && (drv.Row as DataSet1.PublishersRow) == newrow)
                    {
                        lv.Items.MoveCurrentTo(drv);
                        lv.SelectedItem = drv;
                        lv.ScrollIntoView(drv);
                        break;
                    }
                }
                lv.Focus();
            }
            else
            {
                // On Cancel this rolls back every pending change in the whole Publishers table,
                // not only the new row.
                App.ds.Publishers.RejectChanges();
                ICollectionView view = CollectionViewSource.GetDefaultView(lv.ItemsSource);
                view.Refresh();
            }
        }
        private void Edit()
        {
            if (lv.SelectedItem == null) return;

            DataSet1.PublishersRow curpub = (lv.SelectedItem as DataRowView).Row as DataSet1.PublishersRow;
            if (curpub == null) return;

            EditPublisher dialog = new EditPublisher();
            dialog.Owner = this;
            // The dialog edits curpub directly, so its values are already changed when ShowDialog
            // returns.
            dialog.DataContext = curpub;
            if (dialog.ShowDialog().Value)
            {
                BaseAccess.UpdatePublisher(curpub);
            }
            else
            {
                // Cancel restores the row's values from before the dialog opened.
                curpub.RejectChanges();
            }
            {
                // Refreshes on both OK and Cancel, so the grid shows either the saved or the
                // restored values.
                ICollectionView view = CollectionViewSource.GetDefaultView(lv.ItemsSource);
                view.Refresh();
            }
        }
        /// <summary>
        /// Удалить выбранное
        /// </summary>
        private void Delete()
        {
            try
            {
                var todelete = lv.SelectedItems;
                if (todelete == null || todelete.Count == 0)
                {
                    return;
                }

                List<string> cantdelete = new List<string>();

                // Walks the selection from its last index down, so rows that leave the view as
                // they are deleted do not shift the indices still to be visited.
                for (int i = lv.SelectedItems.Count; i > 0; i--)
                {
                    DataSet1.PublishersRow currow = (lv.SelectedItems[i - 1] as DataRowView).Row as DataSet1.PublishersRow;
                    // Publishers whose Used value is not zero are only marked for deletion when
                    // Used is 0; the rest are listed for the user.
                    if (Convert.ToInt32(currow["Used"]) == 0)
                    {
                        currow.Delete();
                    }
                    else
                    {
                        cantdelete.Add(currow.Name);
                    }
                }
                // Called once after all rows are marked, so every marked row goes in one call.
                BaseAccess.DeletePublishers();
                if (cantdelete.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat(StringResources.ManagedPublishers_cantdel, cantdelete.Count);
                    sb.AppendLine();
                    foreach (string s in cantdelete)
                    {
                        sb.Append(s);
                        sb.AppendLine();
                    }
                    MessageBox.Show(sb.ToString(), StringResources.GALRILOR_exception_title,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // If anything throws, every pending change in the Publishers table is rolled back,
                // including the rows marked above.
                App.ds.Publishers.RejectChanges();
            }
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
            DialogResult = true;
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            string filter = (sender as TextBox).Text;
            // The text of the selected combo item is used as the column name. For example, with
            // "Id" selected and "5" typed, index 0 builds "Id = 5".
            string FilterColumnName = (cmbFilter.SelectedItem as ComboBoxItem).Content.ToString();
            switch (cmbFilter.SelectedIndex)
            {
                case 0:
                    filter = String.Format("{1} = {0}", filter, FilterColumnName);
                    break;
                case 1:
                    // Index 1 always searches Name as a substring. For example, "abc" becomes
                    // "Name LIKE '%abc%'" after App.EscapeLikeValue; any other index uses the
                    // typed text as the filter unchanged.
                    filter = String.Format("Name LIKE '%{0}%'", App.EscapeLikeValue(filter));
                    break;
            }
            if (dataView != null)
            {
                try
                {
                    // A filter expression the view rejects, such as "Id = " from an empty box,
                    // throws here and the filter is removed instead.
                    dataView.CustomFilter = filter;
                }
                catch
                {
                    dataView.CustomFilter = null;
                }
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dataView != null)
            {
                // GetDefaultView returns one shared view per source, so a filter left on it would
                // still apply wherever App.ds.Publishers.DefaultView is shown later.
                dataView.CustomFilter = null;
            }
        }
    }
}
