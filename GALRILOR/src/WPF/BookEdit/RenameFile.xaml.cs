/*
 * Renames the file at OldPath of the given RenameEditableBook within its folder, keeping the
 * extension. The new name is filled from the chosen template and refilled whenever the template
 * text changes. On OK, a different file with the target name is deleted once the user agrees, the
 * file is moved, and NewPath plus a true DialogResult tell the caller the rename happened.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR.WPF.BookEdit
{
    /// <summary>
    /// Renames the book file or a cover in its own folder, keeping its extension. The new name is
    /// proposed from a template of RenamingFiles_Templates and can be edited before OK.
    /// </summary>
    public partial class RenameFile : Window
    {
        private readonly RenameEditableBook book;

        public RenameFile(RenameEditableBook rename)
        {
            InitializeComponent();
            book = rename;
            txtOldName.Text = Path.GetFileName(book.OldPath);
            lblExtension.Text = Path.GetExtension(book.OldPath);
            cmbPattern.ItemsSource = Settings.Default.RenamingFiles_Templates;
            cmbPattern.SelectedItem = Settings.Default.RenamingFiles_Templates_default;
            txtNewName.Text = book.RenameByTemplate(cmbPattern.Text);
        }

        private void cmbPattern_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The check skips TextChanged events raised before the constructor has assigned book.
            if (book != null)
                txtNewName.Text = book.RenameByTemplate(cmbPattern.Text);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(book.OldPath) || !File.Exists(book.OldPath))
            {
                MessageBox.Show(StringResources.BookEdit_bookfilenotfound, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (string.IsNullOrEmpty(txtNewName.Text.Trim()))
                return;
            // For example, an old path of C:\Books\a.pdf and a typed name of "Title" give
            // C:\Books\Title.pdf.
            string newPath = Path.Combine(Path.GetDirectoryName(book.OldPath), txtNewName.Text.Trim() + lblExtension.Text);
            try
            {
                // The case-insensitive compare lets a rename that only changes letter case go
                // ahead without treating the file itself as a clash and deleting it.
                if (string.Compare(newPath, book.OldPath, true) != 0 && File.Exists(newPath))
                {
                    string detail = string.Format(StringResources.Books_Edit_file_exist, newPath);
                    if (MessageBox.Show(detail, StringResources.GALRILOR_title_mess, MessageBoxButton.OKCancel, MessageBoxImage.Information) != MessageBoxResult.OK)
                        return;
                    // The other file is removed first because File.Move fails when the target
                    // already exists.
                    File.Delete(newPath);
                }
                File.Move(book.OldPath, newPath);
                // NewPath is set only after the move succeeds; on an error the dialog stays open
                // so the user can try another name.
                book.NewPath = newPath;
                DialogResult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
