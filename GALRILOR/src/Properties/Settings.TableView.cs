namespace SoltaRia.GALRILOR.Properties {
    
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// The table view's columns in display order, each "ColumnName=Width", joined by ";".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TableView_Columns {
            get {
                return ((string)(this["TableView_Columns"]));
            }
            set {
                this["TableView_Columns"] = value;
            }
        }
    }
}
