/*
 * Asks the user where to save a new database file and writes the application's embedded Core
 * resource bytes there. It returns the new path on success. It returns an empty string if the user
 * cancels, picks the database that is open now, or the write throws; a thrown error is also shown
 * in a message box.
 */
using System;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR {

    internal class CreateNewBase {

        #region Create new Base

        /// <summary>
        /// Create new Data Base
        /// </summary>
        /// <returns>path for Base</returns>
        public static string Create() {

            try {

                var sfd = new SaveFileDialog {
                    AddExtension = true,
                    CheckPathExists = true,
                    DefaultExt = ".mdb",
                    Filter = StringResources.Main_openfilter,
                    FileName = "MyBase.mdb"
                };

                // ShowDialog returns a nullable bool; cancelling gives false and falls through to
                // the empty-string return at the end.
                if (sfd.ShowDialog().Value) {
                    string path = sfd.FileName;
                    // Refuses to overwrite the open database, matched by exact string comparison
                    // with App.DATABASE_PATH.
                    if (path.CompareTo(App.DATABASE_PATH) == 0) {
                        MessageBox.Show("The DataBase with this name is open now. Can't rewrite", StringResources.GALRILOR_exception_title,
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        return string.Empty;
                    }

                    byte[] b = Resources.Core;

                    File.WriteAllBytes(path, b);
                    return path;
                }

            }
            catch (Exception ex) {
                string s = string.Format(StringResources.CreateNewBase_error, ex.Message);
                MessageBox.Show(s, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return string.Empty;
        }

        #endregion Create new Base

    }
}
