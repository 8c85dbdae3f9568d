using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for TableView.xaml: the books of the main view as a table, one column
    /// per shown column of Books, in the order and widths saved in TableView_Columns.
    /// </summary>
    public partial class TableView : UserControl
    {
        private DataView dataview;

        public List<DataGridViewColumn> lstColumns = new List<DataGridViewColumn>();

        public TableView(DataView _dataview)
        {
            this.dataview = _dataview;
            InitializeComponent();
        }

        public void InitTableView()
        {
            List<string> saved = Settings.Default.TableView_Columns.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (DataColumn column in App.ds.Books.Columns)
            {
                // Ids, binary and long text columns are not shown.
                if (App.IGNORE_COLUMNS.Contains(column.ColumnName) || column.DataType == typeof(byte[]))
                {
                    continue;
                }
                DataGridViewColumn gc = new DataGridViewColumn();
                gc.ColumnName = column.ColumnName;
                gc.VisibleName = column.Caption;
                gc.Header = column.Caption;
                // Authors (an empty column) shows the row's authors, File Extension the extension of Location.
                if (column.ColumnName == "Authors")
                    gc.DisplayMemberBinding = new Binding { Converter = new AuthorsConverter() };
                else if (column.ColumnName == "FileExtension")
                    gc.DisplayMemberBinding = new Binding("Location") { Converter = new ExtensionConverter() };
                else
                    gc.DisplayMemberBinding = new Binding(column.ColumnName);
                string s = saved.FirstOrDefault(c => c.Split('=')[0] == column.ColumnName);
                double width;
                if (s != null && double.TryParse(s.Split('=')[1], NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                {
                    gc.Width = width;
                }
                // Saved columns keep their saved place; new ones follow them in table order.
                gc.Index = s != null ? saved.IndexOf(s) : saved.Count + lstColumns.Count;
                lstColumns.Add(gc);
            }
            foreach (DataGridViewColumn gc in lstColumns.OrderBy(c => c.Index))
            {
                gridView.Columns.Add(gc);
            }
            lvTableView.ItemsSource = dataview;
        }

        /// <summary>
        /// Keeps the columns' order and widths and saves the settings: MainWindow calls it on
        /// closing in place of Settings.Save.
        /// </summary>
        public void SaveColumnsProperties()
        {
            Settings.Default.TableView_Columns = string.Join(";", gridView.Columns.OfType<DataGridViewColumn>().Select(c => c.ColumnName + "=" + c.ActualWidth.ToString(CultureInfo.InvariantCulture)).ToArray());
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows the sort arrow on the column the view is sorted by, and on no other.
        /// </summary>
        public void SetColumnArrow(DataGridViewColumn column, ListSortDirection direction)
        {
            foreach (DataGridViewColumn gc in lstColumns)
            {
                gc.Header = gc.VisibleName;
            }
            column.Header = column.VisibleName + (direction == ListSortDirection.Ascending ? " \u25B2" : " \u25BC");
        }

        public void SetColumnArrowDefault()
        {
            ICollectionView vd = CollectionViewSource.GetDefaultView(lvTableView.ItemsSource);
            if (vd != null && vd.SortDescriptions.Count > 0)
            {
                SortDescription sort = vd.SortDescriptions[0];
                DataGridViewColumn column = lstColumns.FirstOrDefault(c => c.ColumnName == sort.PropertyName);
                if (column != null)
                {
                    SetColumnArrow(column, sort.Direction);
                }
            }
        }

        /// <summary>
        /// A click on a column header sorts the view by it, the second click on the same column the
        /// other way round.
        /// </summary>
        private void HeaderClick(DataGridViewColumn column)
        {
            ICollectionView vd = CollectionViewSource.GetDefaultView(lvTableView.ItemsSource);
            ListSortDirection direction = ListSortDirection.Ascending;
            if (vd.SortDescriptions.Count > 0 && vd.SortDescriptions[0].PropertyName == column.ColumnName && vd.SortDescriptions[0].Direction == ListSortDirection.Ascending)
            {
                direction = ListSortDirection.Descending;
            }
            vd.SortDescriptions.Clear();
            vd.SortDescriptions.Add(new SortDescription(column.ColumnName, direction));
            SetColumnArrow(column, direction);
        }

        private void Item_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GALRILORCommands.DoubleClickBook.Execute(null, sender as IInputElement);
        }

        private void lvTableView_Click(object sender, RoutedEventArgs e)
        {
            // Header clicks and the books' check boxes both come here as Button clicks.
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            if (header != null && header.Column is DataGridViewColumn)
            {
                HeaderClick(header.Column as DataGridViewColumn);
            }
            CheckBox cb = e.OriginalSource as CheckBox;
            DataRowView drv = cb != null ? cb.DataContext as DataRowView : null;
            if (drv != null)
            {
                WPFListView.MarkBook((int)drv["Book_Id"], cb.IsChecked.Value);
            }
        }
    }
}
