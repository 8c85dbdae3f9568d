using System.Windows;

namespace SoltaRia.GALRILOR.WPF
{
    /// <summary>
    /// Interaction logic for ExportProgress.xaml. The modal progress of an export or a batch job:
    /// the caller sets lblTitle and pb, hooks btnCancel to cancel its worker, moves pb and
    /// lblProgress as it reports, and closes the window by setting DialogResult.
    /// </summary>
    public partial class ExportProgress : Window
    {
        public ExportProgress()
        {
            InitializeComponent();
        }
    }
}
