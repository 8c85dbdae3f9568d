using System;
using System.Windows;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The modal window shown while a database loads. MainWindow sets the stage text and icon from
    /// its loading worker and closes it with DialogResult true when the load is complete.
    /// </summary>
    public partial class LoadDBWindow : Window
    {
        public static readonly DependencyProperty ProgressTextProperty = DependencyProperty.Register(
          "ProgressText",
          typeof(string),
          typeof(LoadDBWindow),
          new UIPropertyMetadata(string.Empty)
        );
        public static readonly DependencyProperty ProgressImageProperty = DependencyProperty.Register(
          "ProgressImage",
          typeof(Uri),
          typeof(LoadDBWindow),
          new UIPropertyMetadata(null)
        );

        public LoadDBWindow()
        {
            InitializeComponent();
        }

        public string ProgressText
        {
            get { return (string)GetValue(ProgressTextProperty); }
            set { SetValue(ProgressTextProperty, value); }
        }

        public Uri ProgressImage
        {
            get { return (Uri)GetValue(ProgressImageProperty); }
            set { SetValue(ProgressImageProperty, value); }
        }

        /// <summary>
        /// True when the user closed the window before the load completed; the load's result is
        /// then not shown.
        /// </summary>
        public bool IsCanceled { get; private set; }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult != true)
            {
                IsCanceled = true;
            }
        }
    }
}
