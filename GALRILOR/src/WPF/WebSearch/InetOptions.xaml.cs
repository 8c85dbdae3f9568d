/*
 * Edits application settings: the constructor saves the current values, Cancel reloads them, OK
 * saves the edits, and the two check buttons pass true or false to
 * WebSearchViewResultForm.CheckAllInetOprions.
 */
using System.Windows;
using System.Windows.Controls;
using SoltaRia.GALRILOR.WebSearch;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR.WPF.WebSearch
{
    /// <summary>
    /// Interaction logic for InetOptions.xaml
    /// </summary>
    public partial class InetOptions : Window
    {
        public InetOptions()
        {
            InitializeComponent();
            Settings.Default.Save();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reload returns to the values saved when the dialog opened, discarding any edits made
            // while it was shown.
            Settings.Default.Reload();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Settings.Default.Save();
        }

        private void btnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            WebSearchViewResultForm.CheckAllInetOprions(true);
        }

        private void btnUnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            WebSearchViewResultForm.CheckAllInetOprions(false);
        }
    }
}
