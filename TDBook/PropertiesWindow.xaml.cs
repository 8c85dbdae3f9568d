/*
 * Dialog window that returns true from OK and false from Cancel; setting DialogResult on a window
 * opened with ShowDialog closes it and hands that value back.
 */
using System.Windows;
using System.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for PropertiesWindow.xaml
    /// </summary>
    public partial class PropertiesWindow : Window
    {
        public PropertiesWindow()
        {
            InitializeComponent();
        }
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
