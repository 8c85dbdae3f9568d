/*
 * Roles a scanned file can take; an unassigned value is File.
 */
namespace SoltaRia.GALRILOR.Scan
{
    public enum FileState
    {
        File,
        Book,
        FrontCover,
        BackCover
    }
}
