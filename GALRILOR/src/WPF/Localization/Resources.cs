/*
 * Supplies fixed English captions as getter-only static properties. The AEMDBimport_ ones label
 * the import window's groups, check boxes and fields, and the GALRILOR_ ones caption its buttons.
 */
namespace SoltaRia.GALRILOR.WPF.Localization
{
    /// <summary>
    /// The texts of the import window, read by XAML through x:Static.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Every getter returns the same literal on each read, and no culture or resource file is
        /// consulted, so changing a caption means editing its literal here.
        /// </summary>
        public static string AEMDBimport_btn_save { get { return "Save to database"; } }
        public static string AEMDBimport_chbx_all { get { return "Check all"; } }
        public static string AEMDBimport_chbx_dublicates { get { return "Add duplicates"; } }
        public static string AEMDBimport_chbx_genre { get { return "Genre"; } }
        public static string AEMDBimport_chbx_publishers { get { return "Publisher"; } }
        public static string AEMDBimport_chbx_series { get { return "Series"; } }
        public static string AEMDBimport_grp_1_header { get { return "Database to import"; } }
        public static string AEMDBimport_grp_2_header { get { return "Books"; } }
        public static string AEMDBimport_lbl_filter { get { return "Filter:"; } }
        public static string AEMDBimport_lbl_path { get { return "Database:"; } }
        public static string GALRILOR_btn_cancel { get { return "Cancel"; } }
        public static string GALRILOR_btn_load { get { return "Load"; } }
        public static string GALRILOR_btn_open { get { return "..."; } }
        public static string GALRILOR_btn_stop { get { return "Stop"; } }
    }
}
