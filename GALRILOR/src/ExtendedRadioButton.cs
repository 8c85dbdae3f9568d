namespace SoltaRia.GALRILOR
{
    using System.Windows.Controls;

    /// <summary>
    /// A radio button that a second click unchecks again, so a single one can stand for a check
    /// box (the options' "use by default" switches) while grouped ones still exclude each other.
    /// </summary>
    public class ExtendedRadioButton : RadioButton
    {
        protected override void OnToggle()
        {
            if (IsChecked == true)
                IsChecked = false;
            else
                base.OnToggle();
        }
    }
}
