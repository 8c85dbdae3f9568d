using System;
using System.Windows;
using System.Windows.Navigation;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The program's name, version and web site.
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            // Shows the AssemblyVersion value read at run time, not the file version.
            txtVersion.Text = string.Format("{0} ({1})", StringResources.About_version, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // The shell opens the URI. A failure to start it is shown, not thrown.
                System.Diagnostics.Process.Start(e.Uri.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
