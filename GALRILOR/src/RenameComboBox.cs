namespace SoltaRia.GALRILOR
{
    using System.Windows.Controls;

    /// <summary>
    /// An editable combo box of templates that tells where the caret and the selection stand in
    /// its text, so a template field can be inserted there.
    /// </summary>
    public class RenameComboBox : ComboBox
    {
        private TextBox EditableTextBox
        {
            get { return GetTemplateChild("PART_EditableTextBox") as TextBox; }
        }

        public int SelectionStart
        {
            get { return EditableTextBox == null ? Text.Length : EditableTextBox.SelectionStart; }
        }

        public int SelectionLenght
        {
            get { return EditableTextBox == null ? 0 : EditableTextBox.SelectionLength; }
        }
    }
}
