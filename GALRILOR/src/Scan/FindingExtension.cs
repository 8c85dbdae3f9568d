/*
 * Pairs one file extension with a checked flag for a selectable list.
 */
namespace SoltaRia.GALRILOR.Scan
{
    public class FindingExtension
    {
        public bool IsChecked { get; set; }
        public string Extension { get; set; }
    }
}
