/*
 * Runs the application's options window, where controls bind to or write straight into
 * Settings.Default. The constructor saves the settings when the window opens, so Cancel can reload
 * that state and OK can save the edits. The theme section keeps a list of two skins and a
 * CurrentSkin dependency property; its change callback stores the skin name and asks for a
 * restart. A thumbnail resize walks the book rows on a BackgroundWorker while a modal
 * ExportProgress dialog shows progress, and the worker's completion closes that dialog and sets
 * IsNeedRefresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using SoltaRia.GALRILOR.Themes;
using SoltaRia.GALRILOR.Properties;
using System.ComponentModel;
using SoltaRia.GALRILOR.WPF.WebSearch;

namespace SoltaRia.GALRILOR.WPF
{
    public partial class GALRILORProperties : Window
    {
        /// <summary>
        /// Set by ChangeThumbsSize and shared with the cancel, progress and completion handlers
        /// below.
        /// </summary>
        BackgroundWorker bw;
        /// <summary>
        /// The modal dialog for the current resize; the worker's completion handler closes it
        /// through DialogResult.
        /// </summary>
        ExportProgress progress;
        /// <summary>
        /// Set once a thumbnail resize finishes, including a cancelled one, so the code that opened
        /// this window can tell the book display needs reloading.
        /// </summary>
        public bool IsNeedRefresh = false;
        #region Theme
        /// <summary>
        /// Defaults to Skin.Null; the coerce callback also turns a null assignment into Skin.Null.
        /// </summary>
        public static readonly DependencyProperty CurrentSkinProperty = DependencyProperty.Register(
            "CurrentSkin",
            typeof(Skin),
            typeof(GALRILORProperties),
            new UIPropertyMetadata(Skin.Null, OnCurrentSkinChanged, OnCoerceSkinValue));

        public Skin CurrentSkin
        {
            get { return (Skin)GetValue(CurrentSkinProperty); }
            set { SetValue(CurrentSkinProperty, value); }
        }

        /// <summary>
        /// Writes the new skin name to settings only when it differs from the stored one. When the
        /// constructor selects the skin matching the saved "Dark" or "Default", no restart prompt
        /// appears; any other saved name makes it pick Default, which differs and does show the
        /// prompt. Any exception is swallowed.
        /// </summary>
        static private void OnCurrentSkinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                Skin skin = e.NewValue as Skin;
                if (skin != null)
                {
                    if (Settings.Default.Main_Skin != skin.Name)
                    {
                        Settings.Default.Main_Skin = skin.Name;
                        MessageBox.Show("Please restart the software to load the new theme", StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces null with Skin.Null so the property and the change callback never get a null
        /// value, for example when FirstOrDefault finds no match.
        /// </summary>
        static private object OnCoerceSkinValue(DependencyObject d, object baseValue)
        {
            try
            {
                if (baseValue == null)
                {
                    return Skin.Null;
                }
                return baseValue;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Filled with two entries in the constructor and used as the skin combo box's items.
        /// </summary>
        List<Skin> ListSkins = new List<Skin>();
        #endregion
        public GALRILORProperties()
        {
            InitializeComponent();

            // Saving here fixes the baseline that Settings.Default.Reload returns to when the
            // window is cancelled.
            Settings.Default.Save();
            // The items are added in this order because SelectedIndex is bound to
            // Main_DoubleClickBook, so a stored 0, 1 or 2 selects view properties, open file or
            // open in 3D.
            cmbDoubleClick.Items.Add(GALRILORCommands.ViewBookProperties.Text);
            cmbDoubleClick.Items.Add(GALRILORCommands.OpenBookFile.Text);
            cmbDoubleClick.Items.Add(GALRILORCommands.OpenBookin3D.Text);
            cmbDoubleClick.SetBinding(ComboBox.SelectedIndexProperty, new System.Windows.Data.Binding("Main_DoubleClickBook") { Source = Settings.Default });
            #region Theme
            ListSkins.Add(new ReferencedAssemblySkin("Default", new Uri("MainTheme.xaml", UriKind.Relative)));
            ListSkins.Add(new ReferencedAssemblySkin("Dark", new Uri("Themes/ExpressionDark.xaml", UriKind.Relative)));
           
            // Only "Dark" picks the dark skin; any other stored value, including an empty one,
            // falls back to Default.
            switch (Settings.Default.Main_Skin)
            {
                case "Dark":
                    CurrentSkin = ListSkins.Where(s => s.Name == "Dark").FirstOrDefault<Skin>();
                    break;
                default:
                    CurrentSkin = ListSkins.Where(s => s.Name == "Default").FirstOrDefault<Skin>();
                    break;
            }
            cmbSkins.ItemsSource = ListSkins;
            #endregion
        }

        #region Control functions
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reload drops every setting changed since the constructor's Save, including a skin
            // name written by the change callback.
            Settings.Default.Reload();
            Close();
        }
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // strUseArch must be set from the checkboxes before Save so it is stored with the
            // other edits; setting DialogResult also closes the window.
            CheckArchState();
            Settings.Default.Save();
            this.DialogResult = true;
        }

        private void btnOpenRar_Click(object sender, RoutedEventArgs e)
        {
            // OpenFile returns an empty string when the dialog is dismissed, so the stored path is
            // kept.
            string p = OpenFile();
            if (!string.IsNullOrEmpty(p))
            {
                // Writes the path to the setting and the text box together.
                this.txtRarPath.Text = Settings.Default.strRarPath = p;
            }
        }

        private void btnOpenZip_Click(object sender, RoutedEventArgs e)
        {
            string p = OpenFile();
            if (!string.IsNullOrEmpty(p))
            {
                this.txtZipPath.Text = Settings.Default.strZipPath = p;
            }
        }

        void CheckArchState()
        {
            // Archiving counts as in use when either the RAR or the ZIP default box is checked.
            if (this.chkDefaultRar.IsChecked.Value || this.chkDefaultZip.IsChecked.Value)
            {
                Settings.Default.strUseArch = true;
            }
            else
            {
                Settings.Default.strUseArch = false;
            }
        }

        /// <summary>
        /// Shows a file dialog limited to executables and returns the chosen path, or string.Empty
        /// if the user does not confirm.
        /// </summary>
        string OpenFile()
        {
            System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
            fd.CheckFileExists = true;
            fd.CheckPathExists = true;
            fd.Filter = "Executable files (*.exe) | *.exe";
            if (System.Windows.Forms.DialogResult.OK == fd.ShowDialog())
            {
                return fd.FileName;
            }
            return string.Empty;
        }
        #region Backup
        private void btnChangePathDataBase_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "DataBases (.*mdb)|*.mdb";
            dlg.CheckFileExists = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.Default.sDatabasepath = dlg.FileName;
            }
        }

        private void btnChangeBackupPath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbdlg = new System.Windows.Forms.FolderBrowserDialog();
            if (fbdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.Default.txtBackup = fbdlg.SelectedPath;
            }
        }
        #endregion
        private void linkLabel1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://sourceforge.net/projects/ghostscript/");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnWebFolder_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fdlg = new System.Windows.Forms.FolderBrowserDialog();
            fdlg.Description = "Please select the folder for book covers";
            if (fdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.Default.Options_webfolder = fdlg.SelectedPath;
            }
        }

        private void btnChangeThumbsSize_Click(object sender, RoutedEventArgs e)
        {
            ChangeThumbsSize();
        }

        void ChangeThumbsSize()
        {
            // Builds a new worker on each call, so the handlers always see the worker for the
            // current run.
            bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);

            progress = new ExportProgress();
            progress.Owner = this;
            // The same stored height is used for both sides, so a height of 120 gives "Changing
            // Size to 120x120".
            progress.lblTitle.Text = string.Format("Changing Size to {0}x{0}", Settings.Default.Properties_thumb_height);
            // The bar's maximum is the row count because the worker reports the row index, not a
            // percentage.
            progress.pb.Maximum = App.ds.Books.Count;
            progress.btnCancel.Click += new RoutedEventHandler(btnCancel_Click2);
            // The worker starts before ShowDialog, which blocks here until the completion handler
            // sets the dialog's DialogResult.
            bw.RunWorkerAsync();
            progress.ShowDialog();
        }
              
        /// <summary>
        /// Only asks the worker to stop; bw_DoWork checks the flag before each row, so the row in
        /// progress finishes first.
        /// </summary>
        void btnCancel_Click2(object sender, RoutedEventArgs e)
        {
            if (bw != null && bw.IsBusy)
            {
                bw.CancelAsync();
            }
        }

        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (progress != null)
            {
                progress.pb.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Index p counts every row, but progress is reported only for rows with a front cover.
        /// With five rows where only rows 0 and 3 have covers, the bar moves to 0 and then 3.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int p = 0;
            foreach (DataSet1.BooksRow row in App.ds.Books)
            {
                if (bw.CancellationPending)
                {
                    // Returning early still raises RunWorkerCompleted, which closes the progress
                    // dialog.
                    return;
                }
                if (!string.IsNullOrEmpty(row.Front))
                {
                    // Each row with a cover is loaded into a book object, its thumbnail is resized
                    // and the book is saved again.
                    GALRILORBook book = new GALRILORBook(false, row);
                    book.ResizeThumb();
                    book.Save(false);
                    bw.ReportProgress(p);
                }
                p++;
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the modal progress dialog so ChangeThumbsSize can return.
            progress.DialogResult = true;
            IsNeedRefresh = true;
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Reset options to default?", StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // Keeps the current b_IsMenuEnabled value across Reset, so only the other options
                // go back to their defaults before saving.
                bool b = Settings.Default.b_IsMenuEnabled;
                Settings.Default.Reset();
                Settings.Default.b_IsMenuEnabled = b;
                Settings.Default.Save();
            }
        }

        private void btnupdateOptions_Click(object sender, RoutedEventArgs e)
        {
            InetOptions iopts = new InetOptions();
            iopts.Owner = this;
            iopts.ShowDialog();
        }
        #endregion
    }
}
