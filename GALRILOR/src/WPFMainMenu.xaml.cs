/*
 * After loading its XAML, the menu adds a "Buy Online" item with a 24-pixel icon to menuHelp whose
 * click calls WPFD.Buy, and it saves application settings when MenuItem_Checked fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using SoltaRia.GALRILOR.WPF;

namespace SoltaRia.GALRILOR
{
    public partial class WPFMainMenu : Menu
    {
        public WPFMainMenu()
        {
            InitializeComponent();
            MenuItem mi = new MenuItem();
            mi.Header = "Buy Online";
            Image icon = new Image();
            BitmapImage b = new BitmapImage();
            b.BeginInit();
            // The pack URI points to the PNG compiled as a resource into the GALRILOR assembly.
            b.UriSource = new Uri(@"Pack://application:,,,/GALRILOR;Component/Images/32/32buy.png", UriKind.Absolute);
            b.EndInit();
            // Freezing makes the bitmap read-only, so it needs no change tracking and can be used
            // from other threads.
            b.Freeze();
            icon.Source = b;
            icon.Width = 24;
            icon.Height = 24;
            mi.Icon = icon;
            mi.Margin = new Thickness(0, 3, 0, 3);
            mi.Click += new RoutedEventHandler(mi_Click);
            menuHelp.Items.Add(mi);
        }

        private void mi_Click(object sender, RoutedEventArgs e)
        {
            WPFD.Buy();
        }

        private void MenuItem_Checked(object sender, RoutedEventArgs e)
        {
            // Each check writes the current settings to storage at once.
            Properties.Settings.Default.Save();
        }
    }
}
