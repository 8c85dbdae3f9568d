using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The welcome window: a new database, the open dialog or one of the five databases opened
    /// last (strOpenedDB1..5, newest first). Its owner, the main window, does the work.
    /// </summary>
    public partial class StartUp : Window
    {
        public StartUp()
        {
            InitializeComponent();
            icRecent.ItemsSource = new string[] { Settings.Default.strOpenedDB1, Settings.Default.strOpenedDB2, Settings.Default.strOpenedDB3, Settings.Default.strOpenedDB4, Settings.Default.strOpenedDB5 }.Where(db => !string.IsNullOrEmpty(db)).ToList();
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            Window main = Owner;
            Close();
            ApplicationCommands.New.Execute(null, main);
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            Window main = Owner;
            Close();
            ApplicationCommands.Open.Execute(null, main);
        }

        private void btnRecent_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)Owner;
            Close();
            main.LoadDataBase((string)((Button)sender).Content);
        }
    }
}
