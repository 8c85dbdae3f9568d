/*
 * Code-behind for the favourites list. Selecting an item executes Set3DBook, and double-clicking
 * one executes DoubleClickBook; each command targets the item's element so its handlers receive
 * that item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for WPFFavorits.xaml: the favourites pane under the main view.
    /// </summary>
    public partial class WPFFavorits : UserControl
    {
        public WPFFavorits()
        {
            InitializeComponent();
        }

        private void lbFavorits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection raises no command.
            if (lbFavorits.SelectedItem != null)
            {
                // ContainerFromItem gives null while the item has no generated container, leaving
                // no explicit target.
                GALRILORCommands.Set3DBook.Execute(null, lbFavorits.ItemContainerGenerator.ContainerFromItem(lbFavorits.SelectedItem) as IInputElement);
            }
        }

        private void Item_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GALRILORCommands.DoubleClickBook.Execute(null, sender as IInputElement);
        }
    }
}
