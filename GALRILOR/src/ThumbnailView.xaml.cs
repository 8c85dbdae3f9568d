/*
 * Shows the books of a DataView as a grid of thumbnails. The book ids are split into rows of a
 * configured column count: each row is a List<int> shown in the outer ListView, and its ids are
 * shown in an inner ListBox from the row template. Fields x and y are the row and column of a grid
 * cursor, shared by the key handlers, the selection command and the selection routines. Each move
 * changes x or y and queues SelectAction, which selects the row; SelectListBoxItem then selects
 * the cell, wraps or clamps the cursor, and makes that book current in the view's default
 * collection view. CreateThumbs must run first, since it builds lsts and queues the first
 * selection once the row containers exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using SoltaRia.GALRILOR;
using System.ComponentModel;

namespace SoltaRia.GALRILOR
{
	/// <summary>
	/// Interaction logic for ThumbnailView.xaml
	/// </summary>
	public partial class ThumbnailView : UserControl
	{
		/// <summary>
		/// Source rows, each read as a DataSet1.BooksRow with a Book_Id; its default collection
		/// view carries the current book.
		/// </summary>
		public DataView dataview;
		/// <summary>
		/// Grid cursor: x indexes lsts (row), y indexes the ids in that row (column); -1 means
		/// unset.
		/// </summary>
		int x = -1, y = -1;
		/// <summary>
		/// Row object last handled by SelectAction; SelectListBoxItem looks up the inner ListBox of
		/// this row.
		/// </summary>
		object lvi;
		/// <summary>
		/// Rows of Book_Ids bound to lvThumbs; rebuilt on each CreateThumbs.
		/// </summary>
		List<List<int>> lsts;
		/// <summary>
		/// While set, CreateThumbs keeps selectedBook_Id instead of reading it from the collection
		/// view's current item.
		/// </summary>
		bool IsRefresh;
		/// <summary>
		/// Set while lvThumbs_SelectionChanged clears an inner list, so SelectionChanged and
		/// slideColumns_ValueChanged ignore events raised meanwhile.
		/// </summary>
		bool IsBlockedSelection;
		public bool IsNotSetFocus;
		/// <summary>
		/// Set by MoveCurrentToLast; SelectListBoxItem clears it after moving y to the row's last
		/// index.
		/// </summary>
		bool IsLast;
		bool IsNext;

		int selectedBook_Id = -1;
		/// <summary>
		/// Anchor of a shift-click range in lvThumbs_Click; -1 until a checkbox has been clicked.
		/// </summary>
		int FirstBookId = -1;

		public ImageSource BackgroundImage
		{
			get { return (ImageSource)GetValue(BackgroundImageProperty); }
			set { SetValue(BackgroundImageProperty, value); }
		}
		// Using a DependencyProperty as the backing store for BackgroundImage.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty BackgroundImageProperty =
			DependencyProperty.Register("BackgroundImage", typeof(ImageSource), typeof(ThumbnailView), new UIPropertyMetadata(null));

		public int CurrentRow
		{
			get { return x; }
		}

		public int CurrentColumn
		{
			get { return y; }
		}

		/// <summary>
		/// ExtendSelectionUp serves as an internal routed message: ListBoxItem_Selected raises it
		/// from an inner item and it bubbles to this binding.
		/// </summary>
		public ThumbnailView(DataView _dataview)
		{
			this.dataview = _dataview;
			this.InitializeComponent();
			this.CommandBindings.Add(new CommandBinding(ComponentCommands.ExtendSelectionUp, new ExecutedRoutedEventHandler(SelectionChanged)));
			
		}

		/// <summary>
		/// Rebuilds the grid but keeps the book last selected here, rather than the view's current
		/// item.
		/// </summary>
		public void Refresh()
		{
			IsRefresh = true;
			CreateThumbs();
			IsRefresh = false;
		}

		public void CreateThumbnailView()
		{
			CreateThumbs();
		}

		/// <summary>
		/// Returns without work when called off the UI thread or before lvThumbs is initialised.
		/// </summary>
		private void CreateThumbs()
		{
			if (!CheckAccess())
			{
				return;
			}
			if (!lvThumbs.IsInitialized)
			{
				return;
			}

			// Stays disabled until SelectListBoxItem completes a selection.
			slideColumns.IsEnabled = false;
			// A column setting of 0 is treated as 1, so the modulo arithmetic below never divides
			// by zero.
			int cols = Properties.Settings.Default.tbNumberColumns == 0 ? 1 : Properties.Settings.Default.tbNumberColumns;
			int rows = 0;
			int count = dataview.Count;
			int k = 0;
			int j = 0;
			lsts = new List<List<int>>();
			// Adds one list per started row: 7 books with 3 columns give 3 lists.
			for (int i = 0; i < count; i++)
			{
				if (i % cols == 0)
				{
					lsts.Add(new List<int>());
					rows++;
				}
			}

			// With fewer than 5 rows, five empty rows are appended (3 become 8). MoveCurrentToLast
			// skips them, and SelectAction steps back up when the cursor lands on one.
			if (lsts.Count < 5)
			{
				lsts.Add(new List<int>());
				lsts.Add(new List<int>());
				lsts.Add(new List<int>());
				lsts.Add(new List<int>());
				lsts.Add(new List<int>());
			}

			x = -1;
			y = -1;
			if (!IsRefresh)
			{
				ICollectionView collectionView = CollectionViewSource.GetDefaultView(dataview);
				object currentItem = collectionView.CurrentItem;
				if (currentItem != null)
				{
					DataRowView r = currentItem as DataRowView;
					if (r != null)
					{
						var row = r.Row as DataSet1.BooksRow;
						if (row != null)
						{
							if (row.RowState != DataRowState.Deleted)
							{
								selectedBook_Id = row.Book_Id;
							}
						}
					}
				}
			}
			// Exactly one i matches, i = j mod cols, so the book goes to row k; k advances after
			// the last column. With 3 columns, j = 0..2 fill row 0 and j = 3 starts row 1.
			foreach (DataRowView item in dataview)
			{
				for (int i = 0; i < cols; i++)
				{
					if ((j - i) % cols == 0)
					{
						int book_id = (item.Row as DataSet1.BooksRow).Book_Id;
						lsts[k].Add(book_id);
						if (book_id == selectedBook_Id)
						{
							x = k;
							y = lsts[k].IndexOf(book_id);
						}
						if ((j - (cols - 1)) % cols == 0)
						{
							k++;
						}
					}
				}
				j++;
			}
			lvThumbs.ItemsSource = lsts;

			// If the remembered book is absent, the cursor starts at the first cell.
			if (x == -1 || y == -1)
			{
				x = 0;
				y = 0;
			}

			// Selection must wait for the new row containers; the handler removes itself after one
			// use.
			lvThumbs.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
		}

		/// <summary>
		/// Runs for the command raised by ListBoxItem_Selected. It makes the book current and moves
		/// the cursor and outer selection to the row holding it. The event is always marked
		/// handled.
		/// </summary>
		private void SelectionChanged(object sender, ExecutedRoutedEventArgs e)
		{
			ListBoxItem item = e.OriginalSource as ListBoxItem;
			if (item != null && item.IsSelected && !IsBlockedSelection && e.Parameter != null)
			{
				int book_id = int.Parse(e.Parameter.ToString());
				Set3DBook(book_id);
				foreach (List<int> row in lsts)
				{
					if (row.Contains(book_id))
					{
						x = lsts.IndexOf(row);
						y = row.IndexOf(book_id);
						lvThumbs.SelectedItem = lvThumbs.Items[x];
						e.Handled = true;
						return;
					}
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Only the outer ListView's own changes count, since inner ListBoxes bubble
		/// SelectionChanged too. It clears the cell selection left in the row just deselected.
		/// </summary>
		private void lvThumbs_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.OriginalSource is ListView)
			{
				if (e.RemovedItems != null && e.RemovedItems.Count > 0)
				{
					var v = SelectedItemListBox(e.RemovedItems[0]);
					if (v != null)
					{
						IsBlockedSelection = true;
						v.SelectedItem = null;
						IsBlockedSelection = false;
					}
				}
			}
		}

		/// <summary>
		/// Records the book so Refresh can find it again, then makes it current.
		/// </summary>
		private void Set3DBook( int book_id)
		{
			selectedBook_Id = book_id;
			SetCurrentItem(book_id);
		}

		/// <summary>
		/// Linear search of the view. If no row has the id, the current item stays unchanged.
		/// </summary>
		private void SetCurrentItem(int book_id)
		{
			foreach (DataRowView item in dataview)
			{
				if ((int)item.Row["Book_Id"] == book_id)
				{
					ICollectionView dv = CollectionViewSource.GetDefaultView(dataview);
					dv.MoveCurrentTo(item);
					return;
				}
			}
		}

		/// <summary>
		/// Background priority lets the queued selection run after the generated rows have been
		/// laid out.
		/// </summary>
		void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
		{
			if (lvThumbs.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
			{
				try
				{
					{
						lvThumbs.ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
						Dispatcher.BeginInvoke(DispatcherPriority.Background, new SelectDelegate(SelectAction));
					}
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		private delegate void SelectDelegate();
		/// <summary>
		/// When x is outside the rows, the else branch pulls it back one step instead of selecting
		/// anything.
		/// </summary>
		private void SelectAction()
		{
			if (x > -1 && x < lvThumbs.Items.Count)
			{
				lvi = lvThumbs.Items[x];
				List<int> lst = lvi as List<int>;
				// IsLast and IsNext let y run past the row length, so SelectListBoxItem can clamp
				// y or wrap to the next row.
				if (y < lst.Count || IsLast || IsNext)
				{
					IsNext = false;
					lvThumbs.SelectedItem = lst;
					lvThumbs.ScrollIntoView(lst);
					// Fails while the row's inner ListBox is not yet realised; the row's Loaded
					// event then retries once.
					if (!SelectListBoxItem())
					{
						System.Windows.Controls.ListViewItem lvSelected = (System.Windows.Controls.ListViewItem)this.lvThumbs.ItemContainerGenerator.ContainerFromItem(lst);
						if (lvSelected != null)
						{
							lvSelected.Loaded += new RoutedEventHandler(lvSelectedItem_Loaded);
						}
					}
				}
				else
				{
					// The target row is shorter than y, for example pressing Down from column 2
					// onto a one-book or empty row. x returns to the previous row and the
					// selection stays where it was.
					x--;
					return;
				}
			}
			else
			{
				if (x < 0)
				{
					x++;
				}
				if (x > lvThumbs.Items.Count - 1)
				{
					x--;
				}
			}
		}

		private void lvSelectedItem_Loaded(object sender, RoutedEventArgs e)
		{
			ListViewItem li = sender as ListViewItem;
			li.Loaded -= new RoutedEventHandler(lvSelectedItem_Loaded);
			SelectListBoxItem();
		}

		/// <summary>
		/// Returns true once a cell is selected or a wrap has been handed back to SelectAction.
		/// Exceptions leave the result false.
		/// </summary>
		private bool SelectListBoxItem()
		{
			bool result = false;
			try
			{
				ListBox list = SelectedItemListBox(lvi);
				if (list != null)
				{
					if (IsLast)
					{
						y = list.Items.Count - 1;
						IsLast = false;
					}
					// Stepping left past column 0 moves to the previous row at column
					// tbNumberColumns - 1 and reselects.
					if (y < 0 && x - 1 > -1)
					{
						x--;
						y = Properties.Settings.Default.tbNumberColumns - 1;
						SelectAction();
						return true;
					}
					else if (y >= list.Items.Count && x + 1 < lvThumbs.Items.Count)
					{
						// Stepping right past the row end moves to the next row at column 0 and
						// reselects.
						x++;
						y = 0;
						SelectAction();
						return true;
					}
					else if (y > -1 && y < list.Items.Count)
					{
						if (list.Items[y] != null)
						{
							list.SelectedItem = list.Items[y];

							// Callers can set IsNotSetFocus to select without moving keyboard
							// focus.
							if (!IsNotSetFocus)
							{
								IInputElement ie = list.ItemContainerGenerator.ContainerFromItem(list.Items[y]) as IInputElement;
								if (ie != null)
								{
									Keyboard.Focus(ie);
									IsNotSetFocus = false;
								}
							}
							list.ScrollIntoView(list.SelectedItem);
							result = true;
							// The inner items are the Book_Ids themselves, so their text parses
							// back to the id.
							Set3DBook(int.Parse(list.Items[y].ToString()));

							slideColumns.IsEnabled = true;
						}
					}
					else
					{
						// Out of range with no row to wrap to: y is pulled back one step toward
						// the row.
						if (y < 0)
						{
							y++;
						}
						if (y > list.Items.Count - 1)
						{
							y--;
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Walks from the row's container to its ContentPresenter and looks up the template element
		/// named "list". Returns null while the container is not generated.
		/// </summary>
		private ListBox SelectedItemListBox(object currentItem)
		{
			ListBox list = null;
			System.Windows.Controls.ListViewItem lvSelected = (System.Windows.Controls.ListViewItem)this.lvThumbs.ItemContainerGenerator.ContainerFromItem(currentItem);
			if (lvSelected != null)
			{
				ContentPresenter cp = DispatcherHelper.FindVisualChild<ContentPresenter>(lvSelected);
				if (cp != null)
				{
					DataTemplate dataTemplate = cp.ContentTemplate;
					if (dataTemplate != null)
					{
						list = (ListBox)dataTemplate.FindName("list", cp);
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Arrow, Home and End keys are taken here so the lists don't run their own navigation;
		/// each move is applied through SelectAction.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Left:
					this.MoveCurrentToPrevious();
					e.Handled = true;
					break;
				case Key.Right:
					this.MoveCurrentToNext();
					e.Handled = true;
					break;
				case Key.Up:
					this.MoveCurrentToUp();
					e.Handled = true;
					break;
				case Key.Down:
					this.MoveCurrentToDown();
					e.Handled = true;
					break;
				case Key.Home:
					this.MoveCurrentToFirst();
					e.Handled = true;
					break;
				case Key.End:
					this.MoveCurrentToLast();
					e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// Input priority queues the selection behind pending input. x may go out of range;
		/// SelectAction clamps it.
		/// </summary>
		public bool MoveCurrentToUp()
		{
			x--;
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new SelectDelegate(SelectAction));
			return true;
		}
		public bool MoveCurrentToDown()
		{
			x++;
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new SelectDelegate(SelectAction));
			return true;
		}

		public bool MoveCurrentToFirst()
		{
			x = 0;
			y = 0;
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new SelectDelegate(SelectAction));
			return true;
		}
		/// <summary>
		/// x is the last non-empty row, so padding rows are skipped; with no lsts it is -1 and
		/// SelectAction raises it to 0. IsLast lets y exceed a short last row until
		/// SelectListBoxItem replaces it.
		/// </summary>
		public bool MoveCurrentToLast()
		{
			x = lsts == null ? -1 : lsts.FindLastIndex(l => l.Count > 0);
			y = Properties.Settings.Default.tbNumberColumns - 1;
			IsLast = true;
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new SelectDelegate(SelectAction));
			return true;
		}

		/// <summary>
		/// At column 0, y becomes -1 and SelectListBoxItem wraps to the previous row's end; on the
		/// first row it restores y to 0.
		/// </summary>
		public bool MoveCurrentToPrevious()
		{
			y--;
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new SelectDelegate(SelectAction));
			return true;
		}

		/// <summary>
		/// IsNext lets SelectAction pass a y past the row end, so the move can wrap to the next
		/// row.
		/// </summary>
		public bool MoveCurrentToNext()
		{
			y++;
			IsNext = true;
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new SelectDelegate(SelectAction));
			return true;
		}

		public void Remove(int book_id)
		{ }

		/// <summary>
		/// Attached property, default 1.0; a change subscribes the target to the wheel handler
		/// below.
		/// </summary>
		public static readonly DependencyProperty ScrollSpeedProperty = DependencyProperty.RegisterAttached(
			"ScrollSpeed", typeof(double), typeof(ThumbnailView),
			new FrameworkPropertyMetadata((double)1.0f, FrameworkPropertyMetadataOptions.None, OnScrollSpeedChanged));

		static public double GetScrollSpeed(DependencyObject obj)
		{
			return (double)obj.GetValue(ScrollSpeedProperty);
		}

		static public void SetScrollSpeed(DependencyObject obj, double value)
		{
			obj.SetValue(ScrollSpeedProperty, value);
		}

		// recursive lookup for the ScrollViewer
		static public DependencyObject GetScrollViewer(DependencyObject o)
		{
			// return the ScrollViewer as-is
			if (o is ScrollViewer)
			{ return o; }

			// Depth-first search of the visual tree; the first ScrollViewer found wins.
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(o); i++)
			{
				var child = VisualTreeHelper.GetChild(o, i);
				var result = GetScrollViewer(child);
				if (result == null)
				{
					continue;
				}
				else
				{
					return result;
				}
			}

			return null;
		}

		static void OnScrollSpeedChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			// we don't do anything to the target except subscribing to
			// the PreviewMouseWheel event. Here the dependency object
			// is the StackPanel the ScrollViewer contents
			var element = o as UIElement;
			element.PreviewMouseWheel += OnPreviewMouseWheelScrolled;
		}

		static void OnPreviewMouseWheelScrolled(object sender, MouseWheelEventArgs e)
		{
			var element = sender as DependencyObject;

			// read ScrollSpeed from the StackPanel that has the handler attached
			double speed = (double)element.GetValue(ScrollSpeedProperty);

			// find the ScrollViewer and set the offset ourselves
			var scrollViewer = GetScrollViewer(element) as ScrollViewer;

			if (scrollViewer != null)
			{
				// One notch with Delta 120 at speed 1 moves the offset 120 * 1 / 6 = 20 units; a
				// positive Delta scrolls up. The result is clamped to between 0 and ExtentHeight.
				double movement = scrollViewer.VerticalOffset - e.Delta * speed / 6f;

				if (movement < 0f)
				{ scrollViewer.ScrollToVerticalOffset(0f); }
				else if (movement > scrollViewer.ExtentHeight)
				{ scrollViewer.ScrollToVerticalOffset(scrollViewer.ExtentHeight); }
				else
				{ scrollViewer.ScrollToVerticalOffset(movement); }

				// mark scroll wheel event as handled
				e.Handled = true;
			}
			else
			{
				// Thrown when the property is attached to an element with no ScrollViewer below
				// it.
				throw new NotSupportedException("ScrollSpeed Attached Property is not attached to an element containing a ScrollViewer.");
			}
		}

		private void chb_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
		{
			// Stops the request from bubbling to the ScrollViewer, so clicking a checkbox doesn't
			// scroll its item into view.
			e.Handled = true;
		}

		/// <summary>
		/// The menu opens only for clicks inside a ListViewItem or GridViewColumnHeader; elsewhere
		/// under lvThumbs it is suppressed.
		/// </summary>
		private void lvThumbs_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			DependencyObject obj = e.OriginalSource as DependencyObject;
			while (obj != null && obj != this.lvThumbs)
			{
				if (obj is ListViewItem || obj is GridViewColumnHeader)
				{
					e.Handled = false;
					return;
				}

				// A Run is not a Visual, so VisualTreeHelper.GetParent can't climb from it; the
				// walk stops there, leaving the menu suppressed.
				e.Handled = true;

				if (!(obj is System.Windows.Documents.Run))
					obj = VisualTreeHelper.GetParent(obj);
				else
					obj = null;
			}
		}

		/// <summary>
		/// Sets the end value before removing the animation, so the slider keeps that value and can
		/// be moved again.
		/// </summary>
		private void DoubleAnimation_Completed(object sender, EventArgs e)
		{
			slZoom.Value = slZoom.Minimum;
			slZoom.BeginAnimation(RangeBase.ValueProperty, null);
		}

		// Handles the Completed event of the DoubleAnimation control.
		private void DoubleAnimation_Completed_1(object sender, EventArgs e)
		{
			slZoom.Value = slZoom.Maximum;
			slZoom.BeginAnimation(RangeBase.ValueProperty, null);
		}

		private void DoubleAnimation_Completed_2(object sender, EventArgs e)
		{
			slZoom.Value = 1;
			slZoom.BeginAnimation(RangeBase.ValueProperty, null);
		}

		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems != null && e.AddedItems.Count > 0)
			{
				string item = (e.AddedItems[0] as ComboBoxItem).Content.ToString();

				if (item == "Bookshelf" || item == "Bookshelf Large")
				{
					// OnLoad reads the image fully at EndInit, and Freeze makes it read-only and
					// shareable.
					BitmapImage imageBitmap = new BitmapImage();
					imageBitmap.BeginInit();
					imageBitmap.UriSource = new Uri("Pack://application:,,,/GALRILOR;Component/Images/bookshelf.png", UriKind.Absolute);
					imageBitmap.CacheOption = BitmapCacheOption.OnLoad;
					imageBitmap.EndInit();
					imageBitmap.Freeze();
					this.BackgroundImage = imageBitmap;
				}
				else
				{
					this.BackgroundImage = null;
				}
				if (lvThumbs != null)
				{
					// Regenerates the rows so their templates pick up the new background.
					lvThumbs.Items.Refresh();
				}
			}
		}

		/// <summary>
		/// Handles checkbox clicks on thumbnails; each checkbox's DataContext is its Book_Id, and
		/// marks go to App.MarkedBooks.
		/// </summary>
		private void lvThumbs_Click(object sender, RoutedEventArgs e)
		{
			CheckBox cb = e.OriginalSource as CheckBox;
			int book_id = -1;
			if (cb != null && cb.DataContext != null && int.TryParse(cb.DataContext.ToString(), out book_id))
			{
				if (Keyboard.IsKeyDown(Key.LeftShift) && FirstBookId != -1)
				{
					bool first = false, last = false;

					// Marks every row between anchor and clicked book in view order, in either
					// direction: with ids 10, 11, 12, 13, anchor 11 and click 13 mark 11, 12 and
					// 13, then stop at 13. If the anchor is missing, marking runs from the clicked
					// book to the end.
					foreach (DataRowView r in dataview)
					{
						int _book_id = (int)r["Book_Id"];
						if (!first)
						{
							first = FirstBookId == _book_id;
						}
						if (!last)
						{
							last = _book_id == book_id;
						}
						if (first || last)
						{
							if (cb.IsChecked.Value)
							{
								if (!App.MarkedBooks.Contains(_book_id))
								{
									App.MarkedBooks.Add(_book_id);
								}
							}
							else
							{
								App.MarkedBooks.Remove(_book_id);
							}
						}
						if (first && _book_id == book_id || (last && _book_id == FirstBookId))
						{
							break;
						}
					}
					// Rebuilds the grid so the other checkboxes show the new marks.
					Refresh();
				}
				else if (cb.IsChecked.Value)
				{
					if (!App.MarkedBooks.Contains(book_id))
					{
						App.MarkedBooks.Add(book_id);
					}
				}
				else
				{
					App.MarkedBooks.Remove(book_id);
				}
				// The clicked book becomes the anchor for the next shift-click.
				FirstBookId = book_id;
			}
		}

		/// <summary>
		/// A thumbnail picked by mouse or keys raises ExtendSelectionUp on its item with its Book_Id,
		/// so SelectionChanged moves the grid cursor and the current book to it.
		/// </summary>
		private void ListBoxItem_Selected(object sender, RoutedEventArgs e)
		{
			ListBoxItem item = sender as ListBoxItem;
			ComponentCommands.ExtendSelectionUp.Execute(item.Content, item);
		}

		private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Raises the application's double-click command from the clicked item, with no
			// parameter.
			GALRILORCommands.DoubleClickBook.Execute(null, sender as IInputElement);
		}

		/// <summary>
		/// Rebuilding re-reads tbNumberColumns; nothing happens before the first CreateThumbs has
		/// set ItemsSource, and errors are ignored.
		/// </summary>
		private void slideColumns_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			try
			{
				if (this.lvThumbs != null && !IsBlockedSelection)
				{
					if (lvThumbs.ItemsSource != null)
					{
						Refresh();
					}
				}
			}
			catch (Exception)
			{
			}
		}

	}
}
