// Stand-in for the WPF Toolkit's charting, which no registry serves: a plain chart that draws one column
// per item of each series, its height from DependentValuePath and its label from IndependentValuePath.
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Only X is defined here, while the toolkit's AxisOrientation also has Y and None.
    /// </summary>
    public enum AxisOrientation { X }

    public class CategoryAxis : FrameworkElement
    {
        /// <summary>
        /// Orientation is only stored and nothing in this stub reads it, so the axis draws nothing,
        /// unlike the toolkit's CategoryAxis, which lays out and labels the categories.
        /// </summary>
        public AxisOrientation Orientation { get; set; }
    }

    public class DataPointSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
            typeof(IEnumerable), typeof(DataPointSeries), new PropertyMetadata(null, (d, e) => ((DataPointSeries)d).Redraw()));

        internal Chart Owner;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object Title { get; set; }

        public string DependentValuePath { get; set; }

        public string IndependentValuePath { get; set; }

        private void Redraw()
        {
            if (Owner != null) Owner.InvalidateVisual();
        }

        /// <summary>
        /// Only a single property name is followed, by reflection, and a dotted path or a name the
        /// item lacks gives the item itself, unlike the toolkit, whose bindings follow full
        /// property paths.
        /// </summary>
        internal static object ValueOf(object item, string path)
        {
            var property = string.IsNullOrEmpty(path) ? null : item.GetType().GetProperty(path);
            return property == null ? item : property.GetValue(item, null);
        }
    }

    public class ColumnSeries : DataPointSeries
    {
        public CategoryAxis IndependentAxis { get; set; }
    }

    public class Chart : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
            typeof(object), typeof(Chart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private readonly ObservableCollection<DataPointSeries> series = new ObservableCollection<DataPointSeries>();

        public Chart()
        {
            series.CollectionChanged += (s, e) =>
            {
                foreach (DataPointSeries one in series) one.Owner = this;
                InvalidateVisual();
            };
        }

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Collection<DataPointSeries> Series
        {
            get { return series; }
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.White, null, new Rect(RenderSize));
            double top = 4;
            if (Title != null)
            {
                FormattedText title = Text(Title.ToString(), 16);
                dc.DrawText(title, new Point(Math.Max(0, (RenderSize.Width - title.Width) / 2), top));
                top += title.Height + 8;
            }
            foreach (DataPointSeries one in series.Where(s => s.ItemsSource != null))
            {
                var items = one.ItemsSource.Cast<object>().ToList();
                if (items.Count == 0) continue;
                var values = items.Select(i => Convert.ToDouble(DataPointSeries.ValueOf(i, one.DependentValuePath), CultureInfo.InvariantCulture)).ToList();
                double max = Math.Max(1, values.Max());
                double slot = RenderSize.Width / items.Count;
                double bottom = RenderSize.Height - 20;
                for (int i = 0; i < items.Count; i++)
                {
                    double height = Math.Max(0, (bottom - top - 16) * values[i] / max);
                    var bar = new Rect(i * slot + slot * 0.15, bottom - height, slot * 0.7, height);
                    dc.DrawRectangle(Brushes.SteelBlue, null, bar);
                    dc.DrawText(Text(values[i].ToString(CultureInfo.CurrentCulture), 10), new Point(bar.X, bar.Y - 14));
                    object label = DataPointSeries.ValueOf(items[i], one.IndependentValuePath);
                    dc.DrawText(Text(Convert.ToString(label, CultureInfo.CurrentCulture), 10), new Point(bar.X, bottom + 2));
                }
            }
        }

        private FormattedText Text(string text, double size)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), size, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }
    }
}
