/*
 * Builds one text line per book by filling a user-editable pattern of placeholders such as <Title>
 * or <Authors>, and either shows the first lines as a preview or writes every line to a file
 * chosen by the user. The save runs on a BackgroundWorker whose DoWork calls the same line builder
 * used by the preview. Progress goes to a modal ExportProgress window through the shared
 * progrssfileHtml field and the row counter. The pattern field must be copied from the combo box
 * before building lines, and the worker is created in the Load handler, so that handler must run
 * before a preview or a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;


namespace SoltaRia.GALRILOR.WPF.Export
{
    /// <summary>
    /// Interaction logic for TextExport.xaml
    /// </summary>
    public partial class TextExport : Window
    {
        /// <summary>
        /// Caret index inside the pattern combo box, captured when it loses focus; placeholder
        /// buttons insert their text here.
        /// </summary>
        int pos;
        ExportProgress expProgForm;  //Progress window. Before clicking on the Save button set its properties

        string progrssfileHtml;      //String for displaing progress. During the progress the string is changing.
        bool IsPreview = false;      //For previewing in the text box
        BackgroundWorker bwExport;   //BackgroundWorkern for exporting
        System.Windows.Forms.SaveFileDialog saveFileDialog;
        string pattern;              //String with signs for replacing authors, title, etc
        /// <summary>
        /// Set by the Save handler before the worker starts, then read by DoWork to write the file
        /// and by the completion handler to open it.
        /// </summary>
        string savefilename;
      public  TextExport()
        {
            InitializeComponent();
        }

      #region Events
      private void ExporttoText_Load(object sender, RoutedEventArgs e)
      {
          // The worker allows cancellation and reports progress; its ProgressChanged and
          // RunWorkerCompleted handlers touch window controls.
          bwExport = new BackgroundWorker();
          bwExport.WorkerSupportsCancellation = true;
          bwExport.WorkerReportsProgress = true;
          bwExport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwExport_RunWorkerCompleted);
          bwExport.DoWork += new DoWorkEventHandler(bwExport_DoWork);
          bwExport.ProgressChanged += new ProgressChangedEventHandler(bwExport_ProgressChanged);
          //
          saveFileDialog = new System.Windows.Forms.SaveFileDialog();
          saveFileDialog.FileName = "outtext.txt";
          saveFileDialog.Filter = "Text Files (*.txt)|*txt";

          this.cmbPattern.ItemsSource = Properties.Settings.Default.TextExport_Templates;
          // Index 0 needs at least one saved template in the settings list.
          this.cmbPattern.SelectedIndex = 0;
          // The radio labels get the book counts appended, for example "(42)".
          this.rbAllBooks.Content += String.Format("({0})", App.ds.Books.Rows.Count);
          this.rbSelectedBooks.Content += String.Format("({0})", App.MarkedBooks.Count);
      }

      private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
          // On close the typed pattern is added to the saved templates if it is new, and the
          // settings are saved in either case.
          string pattern = this.cmbPattern.Text;
          if (!Properties.Settings.Default.TextExport_Templates.Contains(pattern)) {
              Properties.Settings.Default.TextExport_Templates.Add(pattern);
          }
          Properties.Settings.Default.Save();
      }

      private void Button_Click(object sender, RoutedEventArgs e)
      {
          Button bn = e.OriginalSource as Button;
          if (bn != null)
          {
              string str = this.cmbPattern.Text;
              // Any selected text in the pattern is removed first, so a placeholder button
              // replaces the selection.
              if (cmbPattern.SelectionLenght != 0)
              {
                  str = str.Remove(cmbPattern.SelectionStart, cmbPattern.SelectionLenght);
              }

              // Uses the caret index saved on lost focus. For example, text "A - " with pos 4 and
              // a button labelled "<Title>" becomes "A - <Title>".
              this.cmbPattern.Text = str.Insert(pos, bn.Content.ToString());
          }
      }

      private void cmbPattern_LostFocus(object sender, RoutedEventArgs e)
      {
          pos = this.cmbPattern.SelectionStart;
      }

      private void nudAuthors_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
      {
          // Rejects typed input unless every character is numeric; Char.IsNumber also accepts
          // non-ASCII digits.
          e.Handled = !AreAllValidNumericChars(e.Text);
      }

      private bool AreAllValidNumericChars(string str)
      {
          foreach (char c in str)
          {
              if (!Char.IsNumber(c))
                  return false;
          }

          return true;
      }

      private void btnPreview_Click(object sender, RoutedEventArgs e)
      {
          // The flag limits the output to 20 lines and turns off progress reporting while the
          // preview list is built.
          IsPreview = true;
          this.pattern = this.cmbPattern.Text;
          this.lbExport.Clear();
          this.lbExport.Text = string.Empty;
          string[] lines = this.CreateAlistString();
          foreach (string item in lines)
          { 
              this.lbExport.AppendText(item);
              this.lbExport.AppendText(Environment.NewLine);
          }
          IsPreview = false;
      }

      private string[] CreateAlistString()
      {
          int i = 1;
          List<string> s = new List<string>();
          if (Properties.Settings.Default.TextExport_rbAllBooks_IsChecked)
          {
              // Only rows with Book_Id above zero are exported, sorted by title.
              foreach (DataSet1.BooksRow row in App.ds.Books.Select("Book_Id > 0", "Title ASC"))
              {
                  try
                  {
                      // On cancel the loop stops, and the lines built so far are still returned
                      // and written.
                      if (bwExport.CancellationPending)
                          break;
                      // Uses continue, not break, so later rows are still visited but skipped.
                      // Only rows 1 to 20 reach the preview.
                      if (IsPreview && i > 20)
                          continue;
                      if(!IsPreview){
                      progrssfileHtml = String.Format(StringResources.TextExport_progress_mes, row.Title);
                      // The percentage stays 0; the running counter goes in UserState, and the
                      // progress handler uses it as the bar value.
                      bwExport.ReportProgress(0, i);
                      }
                      s.Add(CreateLinefromGPB(row.Book_Id, i));
                      i++;
                  }
                  catch (Exception ex)
                  {
                      // A failing row shows a message and the loop goes on. The counter is not
                      // advanced, so numbering stays continuous.
                      MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                  }
              }
          }
          else
          {
              foreach (int book in App.MarkedBooks)
              {
                  try
                  {
                      // Marked ids with no matching row are skipped without using a number.
                      DataSet1.BooksRow row = App.ds.Books.FindByBook_Id(book);
                      if (row != null)
                      {
                          if (bwExport.CancellationPending)
                              break;
                          if (IsPreview && i > 20 )
                              continue;
                          if (!IsPreview)
                          {
                              progrssfileHtml = String.Format(StringResources.TextExport_progress_mes, row.Title);
                              bwExport.ReportProgress(0, i);
                          }
                          s.Add(CreateLinefromGPB(row.Book_Id, i));
                          i++;
                      }
                  }
                  catch (Exception ex)
                  {
                      MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                  }
              }
          }
          string[] ar=new string[s.Count];
          s.CopyTo(ar);
          return ar;
      }

      private string CreateLinefromGPB(int book_id,int i)
      {
          // One line per call: each placeholder found in the pattern is replaced by that book's
          // value, and text outside placeholders is kept as is.
          GetParametersBookReport gpb = new GetParametersBookReport(book_id);

          StringBuilder sb = new StringBuilder();
          sb.Append(this.pattern);
          sb.Replace("<Title>", gpb.Title)
          .Replace("<Publisher>", gpb.Publisher)
          .Replace("<Genre>", gpb.Genre)
          .Replace("<Series>", gpb.Series)
          .Replace("<Edition>", gpb.BookRow.Edition.ToString())
          .Replace("<Lang>", gpb.BookRow.Lang)
          .Replace("<ISBN-10>", gpb.BookRow.ISBN_10)
          .Replace("<ISBN-13>", gpb.BookRow.ISBN_13)
          .Replace("<Subtitle>", gpb.Subtitle);

          // <Number> is the 1-based position in the export, so the third exported book gets "3".
          sb.Replace("<Number>", i.ToString());
          sb = sb.Replace("<Authors>", RenameBook.GetAuthors(gpb.ListAuthors));
          // A null date becomes an empty string; otherwise it is formatted with the date format
          // from the settings.
          sb =  sb.Replace("<Date>", gpb.BookRow.IsDateNull() ? string.Empty : gpb.BookRow.Date.ToString(Properties.Settings.Default.TextExport_DateFormat));
          return sb.ToString();
      }
      #endregion

      
      #region Button Events    
      private void bntSave_Click(object sender, RoutedEventArgs e)
      {
          expProgForm = new ExportProgress();
          expProgForm.Owner = this;
          this.pattern = this.cmbPattern.Text;
          // The bar maximum comes from the radio button and counts every row, not only those the
          // filter keeps.
          if (rbAllBooks.IsChecked.Value)
          {
              expProgForm.pb.Maximum = App.ds.Books.Rows.Count;
          }
          else
          {
              expProgForm.pb.Maximum = App.MarkedBooks.Count;
          }
          expProgForm.pb.Minimum = 0;
          // The progress window's Cancel button is wired to ask the worker to stop.
          expProgForm.btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
          saveFileDialog.InitialDirectory = Properties.Settings.Default.HTMLExport_txtFolder;
          if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
          {
             savefilename =  saveFileDialog.FileName;
             bwExport.RunWorkerAsync();
             // ShowDialog blocks this handler until the completion handler sets DialogResult.
             expProgForm.ShowDialog();
          }
      }
      #endregion
      #region Background Events
      private void bwExport_DoWork(object sender, DoWorkEventArgs e)
      {
              // Builds every line on the worker thread, then writes them all in one call.
              File.WriteAllLines(savefilename, CreateAlistString());
      }

      void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
          // Values above the bar maximum are ignored, while the status text is still updated.
          int val = Convert.ToInt32(e.UserState);
          if (val <= expProgForm.pb.Maximum)
              expProgForm.pb.Value = val;
          expProgForm.lblProgress.Text = progrssfileHtml;
      }

      void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
          // Setting DialogResult closes the modal progress window, even when an error follows.
          expProgForm.DialogResult = true;
          if (e.Error != null)
          {
              MessageBox.Show(e.Error.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
              return;
          }
          // Opens the written file with the default program for its type when the checkbox is
          // ticked; a failure to start is only reported.
          if (chbOpenExportingPage.IsChecked.Value)
          {
              try
              {
                  Process.Start(savefilename);
              }
              catch (Exception ex)
              {
                  MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
              }
          }

      }
      #endregion
      #region Exporting Progress Events
      private void btnCancel_Click(object sender, RoutedEventArgs e)
      {
          if (bwExport.IsBusy)
          {
              // CancelAsync only sets CancellationPending, which the line builder checks before
              // each row.
              bwExport.CancelAsync();
          }
      }
      #endregion
    }
}
