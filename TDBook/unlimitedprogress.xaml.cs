/*
 * Shows a progress window whose message and cancel-button visibility are set at construction, and
 * lets the user move it by dragging with the left mouse button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SoltaRia.GALRILOR.TDBook
{
    public partial class UnlimitedProgress : Window
    {
        public UnlimitedProgress()
        {
            InitializeComponent();
        }
        public UnlimitedProgress(string text, bool IsCancelVisible)
        {
            InitializeComponent();
           
            this.lblText.Text = text;
            this.lblText.Visibility = System.Windows.Visibility.Visible;
            // Hidden, unlike Collapsed, keeps the button's layout space, so the window's layout
            // stays the same.
            if (IsCancelVisible)
                this.btnCancel.Visibility = System.Windows.Visibility.Visible;
            else
                this.btnCancel.Visibility = System.Windows.Visibility.Hidden;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }
    }
}
