using System.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The main toolbar. MainWindow adds its command bindings to the toolbars and fills and
    /// follows the sort combos.
    /// </summary>
    public partial class WPFMainToolBar : UserControl
    {
        public WPFMainToolBar()
        {
            InitializeComponent();
        }
    }
}
