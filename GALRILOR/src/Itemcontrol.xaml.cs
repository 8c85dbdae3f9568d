using System.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for Itemcontrol.xaml
    /// </summary>
    public partial class Itemcontrol : UserControl
    {
        public Itemcontrol()
        {
            InitializeComponent();
        }
    }
}
