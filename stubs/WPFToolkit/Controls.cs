// Stand-in for the WPF Toolkit's DataGrid and DatePicker (namespace Microsoft.Windows.Controls), which no
// registry serves. Each class hands the work on to the framework's own control of the same name; the
// DataGrid makes rows of this assembly's DataGridRow, the type GALRILOR's code and styles name.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]

namespace Microsoft.Windows.Controls
{
    public class DataGrid : System.Windows.Controls.DataGrid
    {
        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRow();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DataGridRow;
        }
    }

    public class DataGridRow : System.Windows.Controls.DataGridRow
    {
    }

    public class DataGridTextColumn : System.Windows.Controls.DataGridTextColumn
    {
    }

    public class DataGridTemplateColumn : System.Windows.Controls.DataGridTemplateColumn
    {
    }

    public class DataGridCheckBoxColumn : System.Windows.Controls.DataGridCheckBoxColumn
    {
    }

    public class DatePicker : System.Windows.Controls.DatePicker
    {
    }
}
