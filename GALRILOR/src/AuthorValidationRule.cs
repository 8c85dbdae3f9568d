/*
 * Rejects an author name that is null or empty, or that matches an existing name in App.ds.Authors
 * ignoring case, with a message from string resources.
 */
using System.Linq;
using System.Windows.Controls;
using System.Globalization;

namespace SoltaRia.GALRILOR
{
    public class AuthorValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return new ValidationResult(false, StringResources.GALRILOR_nameempty);
            }

            // The comparison ignores case, so "smith" fails when "Smith" exists; any non-null
            // first match means a duplicate.
            string a = (from DataSet1.AuthorsRow row in App.ds.Authors
                        where string.Compare(row.Name, value.ToString(), true) == 0
                        select row.Name).FirstOrDefault<string>();

            if (a != null)
            {
                return new ValidationResult(false, string.Format(StringResources.EditAuthor_inlist, value));
            }

            return ValidationResult.ValidResult;
        }
    }
}
