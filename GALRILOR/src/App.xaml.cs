/*
 * Holds the application-wide state and the start-up logic. Static fields keep the shared dataset,
 * the marked and favourite book ids, the drive list and the ISBN patterns, so any window can read
 * them without passing them around. Start-up reads the first command-line argument, shows a splash
 * screen while the main window is built, and then shows that window. LoadDriveInfo rebuilds the
 * drive list, and ConvertDataBase adds a root genre. EscapeLikeValue prepares text for LIKE
 * filters, and a dispatcher handler reports exceptions that nothing else caught and keeps the app
 * running.
 */
using System;
using System.Text;
using System.Windows;
using SoltaRia.GALRILOR.Properties;
using System.Collections.ObjectModel;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// A single typed dataset shared by the whole application; the CSV export, for example,
        /// reads its Books table directly from here.
        /// </summary>
        public static DataSet1 ds = new DataSet1();
        public static DataSet1TableAdapters.BooksTableAdapter adapterBooks;
        /// <summary>
        /// Ids of books the user has marked; the CSV export writes only these when it is not
        /// exporting every book.
        /// </summary>
        public static ObservableCollection<Int32> MarkedBooks = new ObservableCollection<Int32>();
        public delegate void NodeTitleChanged();
        public static String[] IGNORE_COLUMNS = { "Book_Id", "Cover_Id", "File_Id", "Pub_Id", "Ser_Id", "Gen_Id", "Type_Id", "Sources", "Type_Id", "Drive_Front", "Drive_Back", "Type_File", "Drive_Id", "Prefix_Id", "TOC", "Description", "PubImage", "GenreImage", "SeriesImage" };
        public static string RENAME_TEMPLATE = String.Empty;
        public static List<LogicalDrives> LOGICAL_DRIVES = new List<LogicalDrives>();
        public static String DATABASE_PATH = String.Empty;
        public static ObservableCollection<Int32> favoritsBooks = new ObservableCollection<Int32>();
        public static System.Data.OleDb.OleDbConnectionStringBuilder CONNECTION_STRING;
        public static GALRILORView mainView;
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
        string PathName,
        StringBuilder VolumeNameBuffer,
        UInt32 VolumeNameSize,
        ref UInt32 VolumeSerialNumber,
        ref UInt32 MaximumComponentLength,
        ref UInt32 FileSystemFlags,
        StringBuilder FileSystemNameBuffer,
        UInt32 FileSystemNameSize);

        public static String EMPTY_ISBN = String.Empty;
        /// <summary>
        /// Thirteen capture groups, one per ISBN-13 position, each optionally followed by a hyphen
        /// or a space; the tenth position also accepts x or X. For example, "978-0-306-40615-7"
        /// matches.
        /// </summary>
        public static String REGEX_ISBN13 = @"(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?([0-9xX][- ]?)(\d)[- ]?(\d)[- ]?(\d)[- ]?";
        /// <summary>
        /// Ten capture groups with an optional hyphen or space between digits; only the last
        /// position may be x or X, so "0-306-40615-2" matches.
        /// </summary>
        public static String REGEX_ISBN10 = @"(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?([0-9xX])";

        public static bool IsGSMessageShow = false;
        /// <summary>
        /// Full path of apdf.exe in the folder the executable was started from.
        /// </summary>
        public static string APDF_PATH = Path.Combine(System.Windows.Forms.Application.StartupPath,"apdf.exe");
        public static bool IsAdmin = false;

        #region LoadDrivesInfo
        public static void LoadDriveInfo()
        {
            try
            {
                LOGICAL_DRIVES.Clear();
                // Skips the A: and B: roots and any drive that is not ready. For each remaining
                // drive it copies the volume label, the root name (such as "C:\") and the drive
                // type name. The query runs lazily inside the foreach below, so an error reading a
                // label is caught by the same try.
                IEnumerable<LogicalDrives> logdrives = System.IO.DriveInfo.GetDrives().Where(d => (d.Name != "A:\\" && d.Name != "B:\\") && d.IsReady == true).Select(d => new LogicalDrives() { Label = d.VolumeLabel, Letter = d.Name, DriveType = d.DriveType.ToString() });
                foreach (LogicalDrives dr in logdrives)
                {

                    uint serNum = 0;
                    uint maxCompLen = 0;
                    StringBuilder sysVolName = new StringBuilder(256);
                    uint sysFlags = 0;
                    StringBuilder fileSysType = new StringBuilder(256);
                    // The volume serial comes back as an unsigned number and is kept as its
                    // decimal string; the return value of the call is not checked.
                    GetVolumeInformation(dr.Letter, sysVolName, (uint)sysVolName.Capacity, ref serNum, ref maxCompLen, ref sysFlags, fileSysType, (uint)fileSysType.Capacity);
                    dr.Serial = serNum.ToString();

                    LOGICAL_DRIVES.Add(dr);
                }
            }
            catch (Exception xe)
            {
                // Because the list was cleared first, an error here leaves LOGICAL_DRIVES holding
                // only the drives added before the failure.
                System.Windows.Forms.MessageBox.Show(xe.Message);
            }
        }
        #endregion
        #region ConvertDataBase
        public static void ConvertDataBase()
        {
            // Runs only while no genre is named 'Genres', so a second call does nothing. It
            // creates that genre with Parent_Id -1 as a single root, then moves every genre that
            // had Parent_Id 0 under it.
            DataRow[] drs = ds.Genre.Select("Name = 'Genres'");
            if (drs.Length == 0)
            {
                DataSet1.GenreRow gr = ds.Genre.NewGenreRow();
                gr.Name = "Genres";
                gr.Parent_Id = -1;
                BaseAccess.AddGenre(gr);
                gr.Gen_Id = gr.Gen_Id;
                gr.AcceptChanges();

                var drz = ds.Genre.Select("Parent_Id = 0");
                foreach (DataRow dr1 in drz)
                {
                    // Uses gr.Gen_Id as it stands after AddGenre, and saves each re-parented row
                    // one at a time through UpdateGenres.
                    dr1["Parent_Id"] = gr.Gen_Id;

                    BaseAccess.UpdateGenres(dr1 as DataSet1.GenreRow);
                }
            }
        }
        #endregion

        /// <summary>
        /// Makes text usable inside a DataTable LIKE filter. Each of * % [ ] is wrapped in brackets
        /// so it is matched literally, and each single quote is doubled so it cannot end the quoted
        /// literal. For example, "50%'s" becomes "50[%]''s". A null argument throws, because Length
        /// is read.
        /// </summary>
        public static string EscapeLikeValue(string valueWithoutWildcards)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < valueWithoutWildcards.Length; i++)
            {
                char c = valueWithoutWildcards[i];
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append("[").Append(c).Append("]");
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            String Message = String.Format("An unhandled {0} exception was caught and ignored.{1}{2}", e.Exception.GetType().ToString(), System.Environment.NewLine, e.Exception.Message);
            MessageBox.Show(Message, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Error);
            // Marking the exception handled stops WPF from shutting the application down, so the
            // user sees the message and keeps working.
            e.Handled = true;
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args != null)
            {
                if (e.Args.Length > 0)
                {
                    // Only the first argument is checked, and only the exact text "-admin" turns
                    // on IsAdmin.
                    if (e.Args[0] == "-admin")
                        App.IsAdmin = true;
                }
            }

            String imgStart = "Images/splash.png";
            imgStart = "Images/splash_d.png";
            SplashScreen sp = new SplashScreen(imgStart);
            // The splash is shown with auto-close off, so it stays visible while the MainWindow
            // constructor runs. It is then closed with no fade before the main window appears.
            sp.Show(false);
            MainWindow wnd = new MainWindow();
            sp.Close(TimeSpan.FromSeconds(0.0));
            wnd.Show();
        }
    }
}
