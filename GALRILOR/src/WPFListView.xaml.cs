using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for WPFListView.xaml: the books of the main view as a list, in the
    /// template chosen by WPFListView_SelectedTemplate.
    /// </summary>
    public partial class WPFListView : UserControl
    {
        private DataView dataview;

        public WPFListView(DataView _dataview)
        {
            this.dataview = _dataview;
            InitializeComponent();
        }

        public void InitListView()
        {
            listview.ItemsSource = dataview;
        }

        private void cmbTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The items are regenerated so the selector picks the new template.
            if (listview != null)
            {
                listview.Items.Refresh();
            }
        }

        private void Item_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GALRILORCommands.DoubleClickBook.Execute(null, sender as IInputElement);
        }

        /// <summary>
        /// A book's check box marks or unmarks it.
        /// </summary>
        private void listview_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = e.OriginalSource as CheckBox;
            DataRowView drv = cb != null ? cb.DataContext as DataRowView : null;
            if (drv != null)
            {
                MarkBook((int)drv["Book_Id"], cb.IsChecked.Value);
            }
        }

        internal static void MarkBook(int book_id, bool IsMark)
        {
            if (!IsMark)
            {
                App.MarkedBooks.Remove(book_id);
            }
            else if (!App.MarkedBooks.Contains(book_id))
            {
                App.MarkedBooks.Add(book_id);
            }
        }
    }
}
