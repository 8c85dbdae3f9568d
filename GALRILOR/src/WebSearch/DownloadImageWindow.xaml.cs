using System;
using System.ComponentModel;
using System.Net;
using System.Windows;

namespace SoltaRia.GALRILOR.WebSearch
{
    /// <summary>
    /// Downloads one image into the covers folder (Settings.Options_webfolder), showing the
    /// progress. FilePath is the saved file; bCanceled is set when no folder was chosen, the user
    /// cancelled or the download failed.
    /// </summary>
    public partial class DownloadImageWindow : Window
    {
        public string FilePath;
        public bool bCanceled;
        private readonly string _url;
        private readonly WebClient _client = new WebClient();

        /// <summary>
        /// The file is named fileName.jpg in the covers folder; the folder is asked for here when
        /// none is set.
        /// </summary>
        public DownloadImageWindow(string url, string fileName)
        {
            InitializeComponent();
            _url = url;
            lblUrl.Text = url;
            FilePath = ImageHelper.SelectCoversSavedPath(fileName);
            bCanceled = string.IsNullOrEmpty(FilePath);
            _client.DownloadProgressChanged += _client_DownloadProgressChanged;
            _client.DownloadFileCompleted += _client_DownloadFileCompleted;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (bCanceled)
            {
                DialogResult = false;
                return;
            }
            _client.DownloadFileAsync(new Uri(_url), FilePath);
        }

        private void _client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pb.Value = e.ProgressPercentage;
        }

        private void _client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null && !e.Cancelled)
                MessageBox.Show(e.Error.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            bCanceled = e.Cancelled || e.Error != null;
            if (IsVisible)
                DialogResult = !bCanceled;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            bCanceled = true;
            _client.CancelAsync();
        }
    }
}
