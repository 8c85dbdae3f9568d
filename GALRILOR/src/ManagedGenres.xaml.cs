/*
 * A WPF window for browsing and editing the genre hierarchy held in App.ds.Genre. Construction
 * finds the row named "Genres", binds its direct children to the tree's top node sorted by Name,
 * and fills two status labels with counts. Toolbar buttons and double-clicks route to AddNew, Edit
 * and Delete. Each opens an EditGenre dialog bound to a GenreRow, then either saves through
 * BaseAccess or rolls back the in-memory change. After loading, filtering or editing, the matching
 * genre is selected through TreeViewHelper.SelectItem, and the expand and collapse commands walk
 * the generated item containers.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Threading;

namespace SoltaRia.GALRILOR
{
    public partial class ManagedGenres : Window
    {
        /// <summary>
        /// Stays -1 when no "Genres" row exists, and AddNew then uses -1 as the parent of genres
        /// created without a selection.
        /// </summary>
        public int GenreRoot_Id = -1;
        /// <summary>
        /// Set only by the second constructor and read only in Window_Loaded to preselect a genre.
        /// </summary>
        readonly DataRowView findinggenre;

        #region Constructor
        public ManagedGenres()
        {
            InitManagedGenre();
        }

        public ManagedGenres(DataRowView _drvgenre)
        {
            InitManagedGenre();
            findinggenre = _drvgenre;
        }

        private void InitManagedGenre()
        {
            InitializeComponent();

            // The root is matched by exact, case-sensitive name, and when several rows match, the
            // first one in table order wins.
            var rtgenre = App.ds.Genre.Where(g => g.Name == "Genres").FirstOrDefault();
            if (rtgenre != null)
            {
                GenreRoot_Id = rtgenre.Gen_Id;
                // Only rows whose Parent_Id equals the root's id are bound here, so the root row
                // itself never appears as an item.
                var genres = App.ds.Genre.Where(genre => genre.Parent_Id == GenreRoot_Id);

                nodeGenre.ItemsSource = genres.AsDataView();
                // The sort goes on the default view, so the later Refresh calls in AddNew and Edit
                // reuse this view and keep the Name ordering.
                ICollectionView view = CollectionViewSource.GetDefaultView(nodeGenre.ItemsSource);
                if (view != null)
                {
                    view.SortDescriptions.Add(new SortDescription("Name",
                                                ListSortDirection.Ascending));
                }
            }

            tslabelAuthors.Text = App.ds.Genre.Rows.Count.ToString();
            // The second figure counts book rows whose Gen_Id is above zero, next to the total
            // genre row count.
            tslabelBooksAuthors.Text = string.Format(StringResources.GenreManagedTreeView_genresbookscount, App.ds.Genre.Rows.Count, App.ds.Books.Select("Gen_Id > 0").Length);

            // Registering on the TreeView catches double-clicks bubbling up from any element
            // inside it.
            tv.AddHandler(Control.MouseDoubleClickEvent, new RoutedEventHandler(tv_MouseDoubleClick));
        }

        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (findinggenre != null)
            {
                // The genre is looked up by case-insensitive name rather than by row identity, and
                // only the first match is selected.
                string genrename = (findinggenre.Row as DataSet1.GenreRow).Name;
                var genres = App.ds.Genre.Where(g => String.Compare(g.Name, genrename, true) == 0);
                var found = genres.AsDataView();
                if (found != null && found.Count > 0)
                {
                    TreeViewHelper.SelectItem(tv, found[0]);
                }
            }
        }

        private void tv_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            DependencyObject dep = e.OriginalSource as DependencyObject;
            // Walks from the clicked element up toward tv. Edit runs only if a TreeViewItem lies
            // on that path, so double-clicks on empty tree space do nothing.
            while (dep != null && dep != tv)
            {
                if (dep is TreeViewItem)
                {
                    Edit();
                    break;
                }

                dep = VisualTreeHelper.GetParent(dep);
            }
        }

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            string filtergenrename = (sender as TextBox).Text;
            // Case-insensitive substring match, so "rock" finds "Hard Rock". Empty text matches
            // every genre and selects the first row, while text with no match leaves the selection
            // unchanged.
            var found = App.ds.Genre.Where(g => g.Name.ToLower().Contains(filtergenrename.ToLower())).AsDataView();
            if (found != null && found.Count > 0)
            {
                TreeViewHelper.SelectItem(tv, found[0]);
            }
        }

        #region Expand Collapse
        private void tsbtnExpandAll_Click(object sender, RoutedEventArgs e)
        {
            ExpandAll();
        }

        private void tsbtnCollapseAll_Click(object sender, RoutedEventArgs e)
        {
            CollapseAll();
        }

        private void tsbtnCollapseRoot_Click(object sender, RoutedEventArgs e)
        {
            CollapseTopLevel();
        }

        private void ExpandAll()
        {
            ApplyActionToAllTreeViewItems(itemsControl =>
            {
                if (itemsControl != null)
                {
                    // Expand treeview item
                    itemsControl.IsExpanded = true;

                    // Waiting for ContextIdle lets the freshly expanded item generate its child
                    // containers before the traversal looks them up. Without it those lookups
                    // return null and deeper levels stay collapsed.
                    DispatcherHelper.WaitForPriority(DispatcherPriority.ContextIdle);
                }
            }, tv);
        }

        private void CollapseAll()
        {
            ApplyActionToAllTreeViewItems(itemsControl =>
            {
                if (itemsControl != null)
                {
                    // Collapse treeview item
                    itemsControl.IsExpanded = false;
                }
            }, tv);
        }

        /// <summary>
        /// Only the containers of nodeGenre's direct items are collapsed, so deeper items keep
        /// their expanded state.
        /// </summary>
        private void CollapseTopLevel()
        {
            foreach (object item in nodeGenre.Items)
            {
                TreeViewItem element = nodeGenre.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (element != null)
                {
                    element.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Depth-first traversal with an explicit stack. The action is applied to a node before its
        /// children are read, which is what lets ExpandAll reach every level. The starting TreeView
        /// is not a TreeViewItem, so the action never runs on it.
        /// </summary>
        private void ApplyActionToAllTreeViewItems(Action<TreeViewItem> itemAction, ItemsControl itemsControl)
        {
            Stack<ItemsControl> itemsControls = new Stack<ItemsControl>();
            itemsControls.Push(itemsControl);
            while (itemsControls.Count != 0)
            {
                ItemsControl current = itemsControls.Pop();
                TreeViewItem treeViewItem = current as TreeViewItem;
                if (treeViewItem != null)
                {
                    itemAction(treeViewItem);
                }
                if (current != null)
                {
                    foreach (object childItem in current.Items)
                    {
                        // ContainerFromItem yields null for items whose container is not
                        // generated. Such nulls are pushed, then skipped when popped.
                        ItemsControl childControl = (ItemsControl)current.ItemContainerGenerator.ContainerFromItem(childItem);
                        itemsControls.Push(childControl);
                    }
                }
            }
        }

        #endregion

        private void tsbtnNew_Click(object sender, RoutedEventArgs e)
        {
            AddNew();
        }

        private void tsbtnEdit_Click(object sender, RoutedEventArgs e)
        {
            Edit();
        }

        private void AddNew()
        {
            EditGenre dlg = new EditGenre();
            // The new row is not added to the table here. It gets its parent and values before
            // AddGenre is called.
            DataSet1.GenreRow newgenre = App.ds.Genre.NewGenreRow();

            if (tv.SelectedItem != null)
            {
                DataRowView drv = (tv.SelectedItem) as DataRowView;
                if (drv != null)
                {
                    DataSet1.GenreRow row = drv.Row as DataSet1.GenreRow;
                    // With a genre selected, the new genre becomes its child.
                    if (row != null) newgenre.Parent_Id = row.Gen_Id;
                }
            }
            // With no usable selection, the new genre goes directly under the root.
            if (newgenre.IsParent_IdNull()) newgenre.Parent_Id = GenreRoot_Id;
            dlg.DataContext = newgenre;
            dlg.Owner = this;

            bool? result = dlg.ShowDialog();
            if (result.Value)
            {
                BaseAccess.AddGenre(newgenre);
                ICollectionView view = CollectionViewSource.GetDefaultView(nodeGenre.ItemsSource);
                if (view != null) view.Refresh();

                // The new row is found by Equals so it can be selected once the view has
                // refreshed.
                var genres = App.ds.Genre.Where(g => g.Equals(newgenre));
                var found = genres.AsDataView();
                if (found != null && found.Count > 0)
                {
                    TreeViewHelper.SelectItem(tv, found[0]);
                }
            }
            else
            {
                // Cancelling rolls back every pending change in the Genre table, not only this
                // row.
                App.ds.Genre.RejectChanges();
            }
        }

        private void Edit()
        {
            DataRowView drv = tv.SelectedItem as DataRowView;
            if (tv.SelectedItem != null && drv != null)
            {

                DataSet1.GenreRow genre = drv.Row as DataSet1.GenreRow;
                if (genre != null)
                {
                    EditGenre dlg = new EditGenre();
                    dlg.DataContext = genre;
                    dlg.Owner = this;

                    bool? result = dlg.ShowDialog();
                    // Confirmation saves this row, and cancellation undoes only the dialog's edits
                    // to it.
                    if (result.Value) BaseAccess.UpdateGenres(genre);
                    else genre.RejectChanges();

                    // The selection is captured before Refresh so it can be reselected after the
                    // view rebuilds.
                    object item = tv.SelectedItem;

                    ICollectionView view = CollectionViewSource.GetDefaultView(nodeGenre.ItemsSource);
                    if (view != null) view.Refresh();
                    if (item != null) TreeViewHelper.SelectItem(tv, item);
                }
            }
        }

        private void Delete()
        {
            try
            {
                DataRowView drv = tv.SelectedItem as DataRowView;
                if (tv.SelectedItem != null && drv != null)
                {
                    DataSet1.GenreRow genre = drv.Row as DataSet1.GenreRow;

                    //Books using
                    int cnt = App.ds.Books.Count(b => b.Gen_Id == genre.Gen_Id);
                    // A genre used by any book cannot be deleted, so a message is shown and
                    // nothing changes.
                    if (cnt != 0)
                    {
                        // The resource text holds literal backslash-r-backslash-n sequences, which
                        // become real line breaks before the genre name is inserted. The same
                        // message serves both blocking cases.
                        string capt = string.Format(StringResources.Managed_genreused.Replace("\\r\\n", "\r\n"), genre.Name);

                        MessageBox.Show(capt,
                            StringResources.GALRILOR_exception_title,
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        return;
                    }

                    //Parent genre using
                    var childgenre = App.ds.Genre.Where(g => g.Parent_Id == genre.Gen_Id).FirstOrDefault();
                    // A genre that is the parent of another genre is also kept, so no child is
                    // left without its parent.
                    if (childgenre != null)
                    {
                        string capt = string.Format(StringResources.Managed_genreused.Replace("\\r\\n", "\r\n"), genre.Name);

                        MessageBox.Show(capt,
                            StringResources.GALRILOR_exception_title,
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        return;
                    }

                    if (genre != null)
                    {
                        // Delete only marks the row as deleted, and UpdateGenres is then handed
                        // that row to save the removal.
                        genre.Delete();
                        BaseAccess.UpdateGenres(genre);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, pending Genre changes are rolled back, which restores a row
                // marked as deleted.
                App.ds.Genre.RejectChanges();

                MessageBox.Show(ex.Message,
                    StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }

        private void tsbtnDelete_Click(object sender, RoutedEventArgs e)
        {
            Delete();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and returns this value to
            // the caller.
            this.DialogResult = true;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

    }
}
