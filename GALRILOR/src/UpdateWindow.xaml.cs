/*
 * Checks a web server for newer search plugins and downloads them into the Search_Dll folder
 * beside the running executable. On load the window reads the DLLs in that folder into pLocal,
 * fetches an XML catalogue on a background worker, parses it into pRemote, and lists each remote
 * plugin that is missing locally by name or has a higher version. Update then downloads the listed
 * plugins one at a time through a single shared WebClient. Each finished download starts the next,
 * while an error or Stop restores the replaced file from Backup and puts the plugin back at the
 * head of the list. A Create button writes the local plugins out as a catalogue in the same
 * format.
 */
namespace SoltaRia.GALRILOR
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Windows;
    using System.Xml.Linq;
    using System.Windows.Threading;

    public partial class UpdateWindow : Window
    {
        /// <summary>
        /// Plugins that need installing or updating; bound to the list view and consumed
        /// front-first as the download queue.
        /// </summary>
        private readonly ObservableCollection<UpdatePlugin> ExceptPlugins = new ObservableCollection<UpdatePlugin>();

        /// <summary>
        /// pLocal holds what is installed in Search_Dll and pRemote what the server catalogue
        /// lists; each is cleared and refilled whenever it is built.
        /// </summary>
        private readonly List<UpdatePlugin> pLocal = new List<UpdatePlugin>();
        private readonly List<UpdatePlugin> pRemote = new List<UpdatePlugin>();

        /// <summary>
        /// Everything but the message text stays hidden until the catalogue has loaded; the three
        /// folder paths are assigned only here, from the executable's location.
        /// </summary>
        public UpdateWindow()
        {
            this.InitializeComponent();

            txtTitle.Visibility = Visibility.Collapsed;
            lvPlugins.Visibility = Visibility.Hidden;
            statusbar.Visibility = Visibility.Collapsed;
            btnUpdate.Visibility = Visibility.Hidden;

            WorkedDirectory = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            SearchDllDirectory = Path.Combine(WorkedDirectory, "Search_Dll");
            BackupDirectory = Path.Combine(SearchDllDirectory, "Backup");
        }

        /// <summary>
        /// Write-only switch that lets the caller show or hide the catalogue-writing button.
        /// </summary>
        public Visibility IsCreateVisibility
        {
            set { btnCreate.Visibility = value; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs rea)
        {
            // The local list is built synchronously first, so it is complete before the completion
            // handler compares versions against it.
            this.CreateLocalPlugins();

            using (var bw = new BackgroundWorker())
            {
                // Runs on a worker thread; the WebClient created here is kept in the field and
                // reused for the plugin downloads, and a network exception surfaces as e.Error
                // instead of being thrown.
                bw.DoWork += (o, e) =>
                {
                    if (this.myWebClient == null)
                        this.myWebClient = new WebClient();
                    e.Result = this.myWebClient.DownloadData(new Uri(XmlUrl));
                };

                // Runs back on the UI thread, so it may touch controls.
                bw.RunWorkerCompleted += (o, e) =>
                 {
                     if (e.Error != null)
                     {
                         this.txtMessage.Text = e.Error.Message;
                         this.Title = "Torlafen Ebooks Manager Error";
                     }
                     else
                     {
                         this.txtTitle.Visibility = Visibility.Visible;
                         this.lvPlugins.Visibility = Visibility.Visible;
                         this.statusbar.Visibility = Visibility.Visible;
                         this.btnUpdate.Visibility = Visibility.Visible;
                         this.txtMessage.Visibility = Visibility.Hidden;

                         byte[] dt = e.Result as byte[];
                         if (dt != null)
                         {
                             string xml = Encoding.UTF8.GetString(dt);
                             this.ParseXml(xml);
                             this.ExceptPlugins.Clear();
                             foreach (var plugin in pRemote)
                             {
                                 UpdatePlugin localPlugin = this.pLocal.Where(p => p.Name == plugin.Name).FirstOrDefault();
                                 if ((localPlugin == null) || (localPlugin.Version < plugin.Version))
                                     this.ExceptPlugins.Add(plugin);
                             }

                             // The same collection serves as the download queue, so the view
                             // shrinks as downloads start.
                             this.lvPlugins.ItemsSource = this.ExceptPlugins;
                        }
                     }
                 };

                bw.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Only the top level of Search_Dll is scanned, so files moved into Backup are not read; a
        /// DLL whose UpdatePlugin constructor throws, for example because it has no type Stem.Stem
        /// for file Stem.dll, is skipped with a debug message.
        /// </summary>
        private void CreateLocalPlugins()
        {
            this.pLocal.Clear();

            if (!string.IsNullOrEmpty(SearchDllDirectory) && Directory.Exists(SearchDllDirectory))
            {
                string[] files = Directory.GetFiles(SearchDllDirectory, "*.dll");
                foreach (string file in files)
                {
                    try
                    {
                        this.pLocal.Add(new UpdatePlugin(file));
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
            }
        }

        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            CreateXML();
        }

        /// <summary>
        /// Entries are numbered from 1 in pLocal order and each Url is the server folder plus the
        /// file name, the layout ParseXml reads back; any failure is shown in a message box.
        /// </summary>
        private void CreateXML()
        {
            try
            {
                XDocument xdoc = new XDocument();
                XElement xplugins = new XElement("plugins");

                int id = 1;

                foreach (UpdatePlugin plugin in this.pLocal)
                {
                    XElement xplugin = new XElement("plugin", new XAttribute("id", id++),
                        new XAttribute("FileName", plugin.FileName),
                        new XElement("Name", plugin.Name),
                        new XElement("Site", plugin.Site),
                        new XElement("Version", plugin.Version),
                        new XElement("CreationTime", plugin.CreationTime),
                        new XElement("Size", plugin.Lenght),
                        new XElement("Url", "http://ebooks-manager.example/files/plugins/" + plugin.FileName)
                    );
                    xplugins.Add(xplugin);
                }

                xdoc.Add(xplugins);
                xdoc.Save(Path.Combine(WorkedDirectory, "plugins.xml"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ParseXml(string xml)
        {
            // The first character of the decoded text is dropped before parsing; a UTF-8
            // byte-order mark at the start of the data is decoded by GetString into such a leading
            // character. On an empty response Remove throws.
            xml = xml.Remove(0, 1);
            this.pRemote.Clear();
            using (TextReader textReader = new StringReader(xml))
            {
                XDocument xdoc = XDocument.Load(textReader);
                if (xdoc.Root != null)
                {
                    // Each child is read inside its own try, so a missing attribute or element, or
                    // an unparsable version, date or size, skips only that entry.
                    foreach (XElement xel in xdoc.Root.Elements())
                    {
                        try
                        {
                            var plugin = new UpdatePlugin();

                            if (xel != null)
                            {
                                string fileName = xel.Attribute("FileName").Value;
                                // Only a bare file name passes, which keeps the saved and backup
                                // paths inside their folders: for "..\\x.dll" GetFileName returns
                                // "x.dll", the two differ, and the entry is rejected.
                                if (string.IsNullOrEmpty(fileName) || fileName != Path.GetFileName(fileName) || fileName == "." || fileName == "..")
                                    throw new FormatException("Invalid plugin file name: " + fileName);
                                plugin.FileName = fileName;
                                plugin.Name = xel.Element("Name").Value;
                                plugin.Site = xel.Element("Site").Value;
                                plugin.Version = new Version(xel.Element("Version").Value);
                                plugin.CreationTime = DateTime.Parse(xel.Element("CreationTime").Value);
                                plugin.Lenght = double.Parse(xel.Element("Size").Value);
                                plugin.Url = xel.Element("Url").Value;
                            }
                            this.pRemote.Add(plugin);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button doubles as Stop: while the client is busy a click cancels the current
        /// transfer and its completed handler rolls back. The client exists here because the button
        /// becomes visible only after the catalogue fetch created it.
        /// </summary>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            if ((this.myWebClient != null) && this.myWebClient.IsBusy)
            {
                this.myWebClient.CancelAsync();
            }
            else
            {
                this.btnUpdate.Content = "Stop";

                // Removing before adding keeps exactly one subscription of each handler across
                // repeated Update clicks; removing a handler that is not attached does nothing.
                this.myWebClient.DownloadFileCompleted -= new AsyncCompletedEventHandler(myWebClient_DownloadFileCompleted);
                this.myWebClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(myWebClient_DownloadProgressChanged);
                this.myWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(myWebClient_DownloadFileCompleted);
                this.myWebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(myWebClient_DownloadProgressChanged);

                this.DownloadPlugins();
            }
        }

        /// <summary>
        /// Takes the head of the queue and removes it once DownloadPlugin returns; being called
        /// again from the completed handler makes the downloads run one after another, as the
        /// single WebClient handles one operation at a time.
        /// </summary>
        private void DownloadPlugins()
        {
            this.pbProgress.Visibility = System.Windows.Visibility.Visible;

            UpdatePlugin updatePlugin = ExceptPlugins.Select(pl => pl).FirstOrDefault();
            if (updatePlugin != null)
            {
                this.DownloadPlugin(updatePlugin);
                this.ExceptPlugins.Remove(updatePlugin);
            }
            else
            {
                // An empty queue ends the run.
                this.btnUpdate.Content = "Update";
                this.lblProgressFileName.Text = "Complete";
                this.pbProgress.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void myWebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs 0 to 100, matching the Maximum set in DownloadPlugin.
            this.pbProgress.Value = e.ProgressPercentage;
        }

        protected void DownloadPlugin(UpdatePlugin plugin)
        {
            try
            {
                string savedDirectory = this.SearchDllDirectory;

                if (!Directory.Exists(savedDirectory))
                    Directory.CreateDirectory(savedDirectory);

                // The catalogue's bare file name inside Search_Dll, so a new download replaces the
                // installed plugin of the same name.
                string savedFilePath = Path.Combine(savedDirectory, plugin.FileName);
                plugin.SavedFilePath = savedFilePath;

                Uri downloadUrl = new Uri(plugin.Url);

                this.lblProgressFileName.Text = string.Format("Downloading - {0}", downloadUrl);
                this.pbProgress.Value = 0;
                this.pbProgress.Maximum = 100;

                // Only an existing file is backed up; for a plugin new to the folder
                // BackupFilePath stays null.
                if (File.Exists(savedFilePath))
                {
                    if (!Directory.Exists(this.BackupDirectory))
                        Directory.CreateDirectory(this.BackupDirectory);

                    // The backup of an earlier update gives way to this one.
                    plugin.BackupFilePath = Path.Combine(this.BackupDirectory, plugin.FileName);
                    File.Delete(plugin.BackupFilePath);
                    File.Move(savedFilePath, plugin.BackupFilePath);
                }

                // The plugin travels as the user state so the completed handler knows which files
                // to roll back.
                this.myWebClient.DownloadFileAsync(downloadUrl, plugin.SavedFilePath, plugin);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void myWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A failed download ends the update as Stop does.
            if (e.Cancelled || e.Error != null)
            {
                this.btnUpdate.Content = "Update";
                this.lblProgressFileName.Text = e.Error != null ? e.Error.Message : "Abort";
                this.pbProgress.Visibility = System.Windows.Visibility.Hidden;

                try
                {
                    UpdatePlugin plugin = e.UserState as UpdatePlugin;
                    if ((plugin != null) && !string.IsNullOrEmpty(plugin.SavedFilePath))
                    {
                        // The partial file is deleted first because File.Move fails when the
                        // destination already exists.
                        File.Delete(plugin.SavedFilePath);
                        // The plugin it was replacing comes back from the backup and stays listed.
                        if (plugin.BackupFilePath != null)
                            File.Move(plugin.BackupFilePath, plugin.SavedFilePath);
                        // Putting it back at index 0 makes the next Update click retry it first;
                        // the rest of the queue is left as it was.
                        this.ExceptPlugins.Insert(0, plugin);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Success fills the bar and starts the next queued plugin.
                this.pbProgress.Value = this.pbProgress.Maximum;
                this.DownloadPlugins();
            }
        }

        /// <summary>
        /// Catalogue fetched on load; CreateXML writes plugin URLs under the same folder.
        /// </summary>
        private const string XmlUrl = "http://ebooks-manager.example/files/plugins/plugins.xml";

        /// <summary>
        /// Single client shared by the catalogue fetch and every plugin download; its IsBusy flag
        /// tells Update whether to act as Stop.
        /// </summary>
        private WebClient myWebClient;

        /// <summary>
        /// Folder of the running executable, where plugins.xml is written.
        /// </summary>
        private readonly string WorkedDirectory;

        private string SearchDllDirectory;

        /// <summary>
        /// Holds the previous copy of each replaced plugin, one per file name.
        /// </summary>
        private string BackupDirectory;

    }
}
