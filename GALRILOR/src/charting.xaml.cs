/*
 * Shows book statistics from the shared App.ds.Books table as a data point series in a chart
 * window. The constructor points the series at the Used and Pub members and binds five statistic
 * commands to handlers on this window. Each handler groups the books by one field and projects
 * each group to its count (Used) and key (Pub). When any group is left, the handler sets the chart
 * and series titles, shows the chart and swaps in the new items. Loading the window runs the genre
 * statistic first.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    public partial class Chart : Window
    {
        public Chart()
        {
            // Must run first: pub, chart and slider are elements created from the markup, and the
            // casts below need pub to exist.
            this.InitializeComponent();
            (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).DependentValuePath = "Used";
            (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).IndependentValuePath = "Pub";

            // The bindings sit on the window, so a command executed with this window as target, or
            // routed through it, reaches these handlers.
            CommandBinding bindingstatisticgenres = new CommandBinding(GALRILORCommands.StatisticGenres);
            bindingstatisticgenres.Executed += new ExecutedRoutedEventHandler(bindingstatisticgenres_Executed);
            this.CommandBindings.Add(bindingstatisticgenres);

            CommandBinding bindingstatisticpublishers = new CommandBinding(GALRILORCommands.StatisticPublishers);
            bindingstatisticpublishers.Executed += new ExecutedRoutedEventHandler(bindingstatisticpublishers_Executed);
            this.CommandBindings.Add(bindingstatisticpublishers);

            CommandBinding bindingstatisticseries = new CommandBinding(GALRILORCommands.StatisticSeries);
            bindingstatisticseries.Executed += new ExecutedRoutedEventHandler(bindingstatisticseries_Executed);
            this.CommandBindings.Add(bindingstatisticseries);

            CommandBinding bindingstatisticdateofadd = new CommandBinding(GALRILORCommands.StatisticDateofAdd);
            bindingstatisticdateofadd.Executed += new ExecutedRoutedEventHandler(bindingstatisticdateofadd_Executed);
            this.CommandBindings.Add(bindingstatisticdateofadd);

            CommandBinding bindingstatisticpubdate = new CommandBinding(GALRILORCommands.StatisticPublishedDate);
            bindingstatisticpubdate.Executed += new ExecutedRoutedEventHandler(bindingstatisticpubdate_Executed);
            this.CommandBindings.Add(bindingstatisticpubdate);
        }
        private void bindingstatisticdateofadd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A floor of zero keeps every month, since any group has at least one book.
            int gcount = 0;
            // Books are sorted newest first before grouping, and grouping keeps the order in which
            // keys first appear, so months come out newest first. Keys are formatted month and
            // year strings, so the month name follows the current culture.
            var p = (from b in App.ds.Books.ToList().OrderByDescending(b => b.Date_Add) group b by b.Date_Add.ToString("MMMM, yyyy") into g where g.Count() >= gcount select new { Used = g.Count(), Pub = g.Key }).ToList();
            if (p != null)
            {
                int pcount = p.Count();
                if (pcount > 0)
                {
                    // Only large results change the slider: 40 groups set it to 40 * 25.8 = 1032,
                    // while with 30 or fewer groups it keeps its earlier value.
                    if (pcount > 30)
                    {
                        slider.Value = pcount * 25.8;
                    }
                    chart.Title = StringResources.WPF_MainForm_ToolBar_statisticdateofadd;
                    pub.Title = "Month";
                    // The chart is shown only when there is data; with no groups the previous
                    // title and items stay as they were.
                    chart.Visibility = Visibility.Visible;                    
                    (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).ItemsSource = p;
                }
            }
        }
        private void bindingstatisticpubdate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int gcount = 0;
            // Years are int keys ordered newest first, and every year is kept. Books without a date are left out.
            var p = (from b in App.ds.Books where !b.IsDateNull() group b by b.Date.Year into g where g.Count() >= gcount orderby g.Key descending select new { Used = g.Count(), Pub = g.Key }).ToList();
            if (p != null)
            {
                int pcount = p.Count();
                if (pcount > 0)
                {
                    if (pcount > 30)
                    {
                        slider.Value = pcount * 25.8;
                    }
                    chart.Title = StringResources.WPF_MainForm_ToolBar_statisticpubdate;
                    pub.Title = "Year";
                    chart.Visibility = Visibility.Visible;                    
                    (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).ItemsSource = p;
                }
            }
        }
        private void bindingstatisticseries_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Only series shared by at least two books are charted.
            int gcount = 2;
            // The DataRow indexer returns DBNull for an empty field and its ToString gives an
            // empty string, so books without a series form one empty key, which the IsNullOrEmpty
            // test drops. Largest groups come first.
            var p = (from b in App.ds.Books group b by b["Series"].ToString() into g where g.Count() >= gcount && !string.IsNullOrEmpty(g.Key) orderby g.Count() descending select new { Used = g.Count(), Pub = g.Key }).ToList();
            if (p != null)
            {
                int pcount = p.Count();
                if (pcount > 0)
                {
                    if (pcount > 30)
                    {
                        slider.Value = pcount*25.8;
                    }
                    // Unlike the date views, the titles here are fixed English text rather than
                    // resources.
                    chart.Title = "Series Statistic";
                    pub.Title = "Series";
                    chart.Visibility = Visibility.Visible;
                    (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).ItemsSource = p;
                }
            }
        }
        private void bindingstatisticpublishers_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Same rule as the series view: a publisher needs two or more books, so a publisher
            // with one book is left off.
            int gcount = 2;
            var p = (from b in App.ds.Books group b by b["Publisher"].ToString() into g where g.Count() >= gcount && !string.IsNullOrEmpty(g.Key) orderby g.Count() descending select new { Used = g.Count(), Pub = g.Key }).ToList();
            if (p != null)
            {
                int pcount = p.Count();
                if (pcount > 0)
                {
                    if (pcount > 30)
                    {
                        slider.Value = pcount * 25.8;
                    }
                    chart.Title = "Publishers Statistic";
                    pub.Title = "Publisher";
                    chart.Visibility = Visibility.Visible;
                    (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).ItemsSource = p;
                }
            }
        }
        private void bindingstatisticgenres_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int gcount = 2;
            // Genre statistic, the view the window opens on: groups of two or more books with a
            // non-empty genre, largest first.
            var p = (from b in App.ds.Books group b by b["Genre"].ToString() into g where g.Count() >= gcount && !string.IsNullOrEmpty(g.Key) orderby g.Count() descending select new { Used = g.Count(), Pub = g.Key }).ToList();
            if (p != null)
            {
                int pcount = p.Count();
                if (pcount > 0)
                {
                    if (pcount > 30)
                    {
                        slider.Value = pcount * 25.8;
                    }
                    chart.Title = "Genres Statistic";
                    pub.Title = "Genres";
                    chart.Visibility = Visibility.Visible;
                    (this.pub as System.Windows.Controls.DataVisualization.Charting.DataPointSeries).ItemsSource = p;
                }
            }
        }
        private void chartwindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The window opens on the genre view. The command goes to the window itself: on
            // opening no element of it has the keyboard focus a null target would route from.
            GALRILORCommands.StatisticGenres.Execute(null, this);
        }
    }
}
