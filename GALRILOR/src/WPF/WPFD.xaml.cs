/*
 * Keeps the dialog open until a one-second timer has counted down, then lets Continue close it
 * with a false dialog result. Buy opens the purchase page in the browser, and dragging with the
 * left button moves the window.
 */
#region Using Directives

using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using SoltaRia.GALRILOR.Objects.Collections;

#endregion

namespace SoltaRia.GALRILOR.WPF
{
    public partial class WPFD : Window
    {
        double seconds = 4;
        private bool IsComplete = true;

        #region " Constructors "

        public WPFD()
        {
            InitializeComponent();
            // Continue stays disabled, and the dialog open, until the countdown has run out.
            IsComplete = false;
            btnContinue.IsEnabled = false;
            DispatcherTimer _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromSeconds(1);
            _timer.Tick += _timer_Tick;
            _timer.Start();
        }

        #endregion

        #region " Methods "

        void _timer_Tick(object sender, EventArgs e)
        {
            // The label shows the value before it is decremented, so the ticks show 4, 3, 2 and 1.
            // On the fourth tick seconds reaches 0, which unlocks Continue about four seconds
            // after the dialog opens.
            btnContinue.Content = string.Format("Continue ({0})", seconds);
            seconds--;
            if (seconds == 0)
            {
                btnContinue.IsEnabled = true;
                IsComplete = true;
                (sender as DispatcherTimer).Stop();
                btnContinue.Content = "Continue Trial";
            }
        }

        private void btnContinue_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a dialog shown with ShowDialog, and Window_Closing
            // allows this because IsComplete is already true.
            this.DialogResult = false;
        }

        private void btnBuy_Click(object sender, RoutedEventArgs e)
        {
            Buy();
        }

        #endregion

        /// <summary>
        /// Static, so callers can start a purchase without an instance of this dialog.
        /// </summary>
        public static void Buy()
        {
            try
            {
                System.Diagnostics.Process.Start("http://shop.example/products/bookmanager/buy");
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling while the countdown runs blocks every attempt to close the window,
            // including the system close command.
            if (IsComplete)
                e.Cancel = false;
            else
                e.Cancel = true;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove only works while the left button is held down, hence the check.
                this.DragMove();
            }
        }
        

    }
}
