/*
 * A window that lists the rows of App.ds.Series in the grid lv and lets the user add, edit, delete
 * and filter them. Add and Edit open an EditSeries dialog bound straight to a SeriesRow. On OK the
 * row goes to BaseAccess, and on cancel its changes are undone with RejectChanges. Either way the
 * grid's view is refreshed afterwards. Delete marks only rows whose Used value is zero and lists
 * the others in a message. The filter sets CustomFilter on dataView, and closing clears it,
 * because CollectionViewSource hands every consumer of the same DataView the same default view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Microsoft.Windows.Controls;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for ManagedSeries.xaml
    /// </summary>
    public partial class ManagedSeries : Window
    {
        /// <summary>
        /// The default view over lv's source, captured at the end of InitManagedSeries. It is null
        /// when that view is not a BindingListCollectionView, and the filter and close handlers
        /// check for that.
        /// </summary>
        BindingListCollectionView dataView;

        public ManagedSeries()
        {
            InitManagedSeries();
        }

        /// <summary>
        /// The selection is set after InitManagedSeries, so it replaces the SelectedIndex = 0
        /// chosen there.
        /// </summary>
        public ManagedSeries(DataRowView findingseries)
        {
            InitManagedSeries();
            lv.SelectedItem = findingseries;
            lv.ScrollIntoView(lv.SelectedItem);
        }

        private void InitManagedSeries()
        {
            InitializeComponent();
            var view = App.ds.Series.DefaultView;
            lv.ItemsSource = view;

            // The first count covers every series row. The second counts books whose Ser_Id is
            // above zero, using a DataTable.Select filter expression.
            tslabelBooksAuthors.Text = string.Format(
                StringResources.SeriesManaged_seriesbooks, App.ds.Series.Count,
                App.ds.Books.Select("Ser_Id > 0").Length);

            // The handler is attached for DataGridRow's double-click event on the grid, so it
            // receives double-clicks from any row.
            lv.AddHandler(DataGridRow.MouseDoubleClickEvent,
                        new RoutedEventHandler(lv_MouseDoubleClick));

            lv.SelectedIndex = 0;
            lv.Focus();

            dataView = CollectionViewSource.GetDefaultView(lv.ItemsSource) as BindingListCollectionView;
        }
        private void lv_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            // Walk up the visual tree from the clicked element. The loop stops at a row, at the
            // grid itself, or at the root. A double-click on a header or on empty grid space ends
            // at lv and does not start an edit.
            DependencyObject dep = e.OriginalSource as DependencyObject;
            while ((dep != null) && (dep != lv) && !(dep is DataGridRow))
                dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);

            if (dep == null)
                return;

            if (dep is DataGridRow)
            {
                Edit();
            }
        }

        private void AddNew()
        {
            EditSeries editSeries = new EditSeries();
            // NewSeriesRow creates the row without adding it to the table. It is handed to
            // BaseAccess.AddSeries only if the dialog returns true.
            DataSet1.SeriesRow newSeriesRow = App.ds.Series.NewSeriesRow();
            editSeries.DataContext = newSeriesRow;
            editSeries.Owner = this;
            if (editSeries.ShowDialog().Value)
            {
                BaseAccess.AddSeries(newSeriesRow);

                ICollectionView newLView = CollectionViewSource.GetDefaultView(lv.ItemsSource);
                // Refresh first so the new row is in lv.Items before the loop looks for it by
                // reference.
                newLView.Refresh();
                foreach (object item in lv.Items)
                {
                    DataRowView rowview = item as DataRowView;
                    if (rowview != null && rowview.Row != null && rowview.Row is DataSet1.SeriesRow && ((DataSet1.SeriesRow)rowview.Row) == newSeriesRow)
                    {
                        lv.Items.MoveCurrentTo(rowview);
                        lv.SelectedItem = rowview;
                        lv.ScrollIntoView(rowview);
                        break;
                    }
                }
                lv.Focus();
            }
            else
            {
                // This rolls back every pending change in the Series table, not just the unsaved
                // row.
                App.ds.Series.RejectChanges();

                ICollectionView newLView = CollectionViewSource.GetDefaultView(lv.ItemsSource);
                newLView.Refresh();
            }
        }

        private void Edit()
        {
            if (lv.SelectedItem != null)
            {
                // The as cast yields null for rows that are not SeriesRow, and those are skipped.
                DataSet1.SeriesRow editSeriesRow = (((DataRowView)lv.SelectedItem).Row as DataSet1.SeriesRow);

                if (editSeriesRow != null)
                {
                    EditSeries editSeries = new EditSeries();

                    editSeries.DataContext = editSeriesRow;
                    editSeries.Owner = this;
                    if (editSeries.ShowDialog().Value)
                    {
                        BaseAccess.UpdateSeries(editSeriesRow);
                    }
                    else
                    {
                        // The dialog edits the row through bindings, so a row-level RejectChanges
                        // is what restores its earlier values.
                        editSeriesRow.RejectChanges();
                    }
                    // The view is refreshed after both outcomes, so the grid shows the saved or
                    // restored values.
                    ICollectionView newLView = CollectionViewSource.GetDefaultView(lv.ItemsSource);
                    newLView.Refresh();
                }
            }
        }

        private void Delete()
        {
            try
            {
                var selectedRows = lv.SelectedItems;
                if (selectedRows == null || selectedRows.Count == 0)
                    return;

                List<string> lstUsed = new List<string>();
                // The loop counts down from the last selected item. A deleted row can drop out of
                // the view and out of SelectedItems, and counting down keeps the indexes still to
                // be visited valid.
                for (int i = lv.SelectedItems.Count; i != 0; i--)
                {
                    DataSet1.SeriesRow delitem = ((DataRowView)lv.SelectedItems[i - 1]).Row as DataSet1.SeriesRow;

                    // Rows with Used equal to 0 are marked deleted. The names of all others are
                    // collected for the message.
                    if (Convert.ToInt32(delitem["Used"]) == 0)
                        delitem.Delete();
                    else
                        lstUsed.Add(delitem.Name);
                }
                // This is called once, after all deletions are marked, even when none were.
                BaseAccess.DeleteSeries();
                if (lstUsed.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    // For example, two series still in use give the resource text formatted with
                    // 2, followed by the two names, one per line.
                    sb.AppendFormat(StringResources.ManagedSeries_cantdel, lstUsed.Count);
                    sb.AppendLine();
                    foreach (var item in lstUsed)
                    {
                        sb.Append(item);
                        sb.AppendLine();
                    }
                    MessageBox.Show(sb.ToString(), StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {

                // Any failure rolls back all pending Series changes, including deletions already
                // marked in the loop.
                App.ds.Series.RejectChanges();
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Hand);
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
            // Setting DialogResult on a modal window also closes it.
            this.DialogResult = true;
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            string filtertext = (sender as TextBox).Text;
            // The column name is the text shown in the selected combo item.
            string columnName = (cmbFilter.SelectedItem as ComboBoxItem).Content.ToString();

            switch (cmbFilter.SelectedIndex)
            {
                case 0:
                    // For column X and text 5 this yields "X = 5". Empty text yields "X = ", which
                    // is not a valid expression and ends in the catch below.
                    filtertext = string.Format("{1} = {0}", filtertext, columnName);
                    break;
                case 1:
                    // This produces Name LIKE '%text%' after EscapeLikeValue. Any other index uses
                    // the typed text itself as the filter expression.
                    filtertext = string.Format("Name LIKE '%{0}%'",
                        App.EscapeLikeValue(filtertext));
                    break;
                default:
                    break;
            }

            if (dataView != null)
            {
                try
                {
                    // An expression that cannot be parsed throws here. Clearing the filter then
                    // shows every row again.
                    dataView.CustomFilter = filtertext;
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
                dataView.CustomFilter = null;
            }
        }
    }
}
