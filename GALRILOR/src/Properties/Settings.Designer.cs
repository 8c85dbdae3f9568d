namespace SoltaRia.GALRILOR.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AEMDBImport_importDB {
            get {
                return ((string)(this["AEMDBImport_importDB"]));
            }
            set {
                this["AEMDBImport_importDB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool b_IsMenuEnabled {
            get {
                return ((bool)(this["b_IsMenuEnabled"]));
            }
            set {
                this["b_IsMenuEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool b_miFavorits {
            get {
                return ((bool)(this["b_miFavorits"]));
            }
            set {
                this["b_miFavorits"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bArchSame {
            get {
                return ((bool)(this["bArchSame"]));
            }
            set {
                this["bArchSame"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bAutoload {
            get {
                return ((bool)(this["bAutoload"]));
            }
            set {
                this["bAutoload"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bRar {
            get {
                return ((bool)(this["bRar"]));
            }
            set {
                this["bRar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bZip {
            get {
                return ((bool)(this["bZip"]));
            }
            set {
                this["bZip"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF8B0000")]
        public global::System.Windows.Media.SolidColorBrush colorSpineBackColor {
            get {
                return ((global::System.Windows.Media.SolidColorBrush)(this["colorSpineBackColor"]));
            }
            set {
                this["colorSpineBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FFFFFFFF")]
        public global::System.Windows.Media.SolidColorBrush colorSpineForeColor {
            get {
                return ((global::System.Windows.Media.SolidColorBrush)(this["colorSpineForeColor"]));
            }
            set {
                this["colorSpineForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fAddTimeBackup {
            get {
                return ((bool)(this["fAddTimeBackup"]));
            }
            set {
                this["fAddTimeBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fAuthors {
            get {
                return ((bool)(this["fAuthors"]));
            }
            set {
                this["fAuthors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fBackCover {
            get {
                return ((bool)(this["fBackCover"]));
            }
            set {
                this["fBackCover"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fBinding {
            get {
                return ((bool)(this["fBinding"]));
            }
            set {
                this["fBinding"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fDate {
            get {
                return ((bool)(this["fDate"]));
            }
            set {
                this["fDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fDimension {
            get {
                return ((bool)(this["fDimension"]));
            }
            set {
                this["fDimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fEdition {
            get {
                return ((bool)(this["fEdition"]));
            }
            set {
                this["fEdition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fFrontCover {
            get {
                return ((bool)(this["fFrontCover"]));
            }
            set {
                this["fFrontCover"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fGenres {
            get {
                return ((bool)(this["fGenres"]));
            }
            set {
                this["fGenres"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fISBN_10 {
            get {
                return ((bool)(this["fISBN_10"]));
            }
            set {
                this["fISBN_10"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fISBN_13 {
            get {
                return ((bool)(this["fISBN_13"]));
            }
            set {
                this["fISBN_13"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fPages {
            get {
                return ((bool)(this["fPages"]));
            }
            set {
                this["fPages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fPrice {
            get {
                return ((bool)(this["fPrice"]));
            }
            set {
                this["fPrice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fPublishers {
            get {
                return ((bool)(this["fPublishers"]));
            }
            set {
                this["fPublishers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fSeries {
            get {
                return ((bool)(this["fSeries"]));
            }
            set {
                this["fSeries"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fSynopsis {
            get {
                return ((bool)(this["fSynopsis"]));
            }
            set {
                this["fSynopsis"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fThumbs {
            get {
                return ((bool)(this["fThumbs"]));
            }
            set {
                this["fThumbs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fTitle {
            get {
                return ((bool)(this["fTitle"]));
            }
            set {
                this["fTitle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fTOC {
            get {
                return ((bool)(this["fTOC"]));
            }
            set {
                this["fTOC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fWebLinls {
            get {
                return ((bool)(this["fWebLinls"]));
            }
            set {
                this["fWebLinls"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fWeight {
            get {
                return ((bool)(this["fWeight"]));
            }
            set {
                this["fWeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GLibraryImport_AddExist {
            get {
                return ((bool)(this["GLibraryImport_AddExist"]));
            }
            set {
                this["GLibraryImport_AddExist"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GLibraryImport_IsDownFronCover {
            get {
                return ((bool)(this["GLibraryImport_IsDownFronCover"]));
            }
            set {
                this["GLibraryImport_IsDownFronCover"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GLibraryImport_xmlfile {
            get {
                return ((string)(this["GLibraryImport_xmlfile"]));
            }
            set {
                this["GLibraryImport_xmlfile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GPictureSearch_chbAutoSearch {
            get {
                return ((bool)(this["GPictureSearch_chbAutoSearch"]));
            }
            set {
                this["GPictureSearch_chbAutoSearch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HTMLExport_txtFolder {
            get {
                return ((string)(this["HTMLExport_txtFolder"]));
            }
            set {
                this["HTMLExport_txtFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        public global::System.Globalization.CultureInfo language {
            get {
                return ((global::System.Globalization.CultureInfo)(this["language"]));
            }
            set {
                this["language"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        public global::System.Windows.GridLength Main_columnListView_ {
            get {
                return ((global::System.Windows.GridLength)(this["Main_columnListView_"]));
            }
            set {
                this["Main_columnListView_"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public global::System.Windows.GridLength Main_columnTreeView_ {
            get {
                return ((global::System.Windows.GridLength)(this["Main_columnTreeView_"]));
            }
            set {
                this["Main_columnTreeView_"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Main_DoubleClickBook {
            get {
                return ((int)(this["Main_DoubleClickBook"]));
            }
            set {
                this["Main_DoubleClickBook"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::System.Windows.GridLength Main_rowHeightFavorits {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowHeightFavorits"]));
            }
            set {
                this["Main_rowHeightFavorits"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30*")]
        public global::System.Windows.GridLength Main_rowHeightFavorits_ {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowHeightFavorits_"]));
            }
            set {
                this["Main_rowHeightFavorits_"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        public global::System.Windows.GridLength Main_rowHeightListView {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowHeightListView"]));
            }
            set {
                this["Main_rowHeightListView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70*")]
        public global::System.Windows.GridLength Main_rowHeightListView_ {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowHeightListView_"]));
            }
            set {
                this["Main_rowHeightListView_"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::System.Windows.GridLength Main_rowHeightTDBook {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowHeightTDBook"]));
            }
            set {
                this["Main_rowHeightTDBook"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        public global::System.Windows.GridLength Main_rowHeightTreeView {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowHeightTreeView"]));
            }
            set {
                this["Main_rowHeightTreeView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        public global::System.Windows.GridLength Main_rowTreeView_ {
            get {
                return ((global::System.Windows.GridLength)(this["Main_rowTreeView_"]));
            }
            set {
                this["Main_rowTreeView_"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Default")]
        public string Main_Skin {
            get {
                return ((string)(this["Main_Skin"]));
            }
            set {
                this["Main_Skin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Main_TDBook_IsMaximize {
            get {
                return ((bool)(this["Main_TDBook_IsMaximize"]));
            }
            set {
                this["Main_TDBook_IsMaximize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        public global::System.Windows.GridLength Main_TDBookRow_ {
            get {
                return ((global::System.Windows.GridLength)(this["Main_TDBookRow_"]));
            }
            set {
                this["Main_TDBookRow_"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2010-01-01")]
        public global::System.DateTime MainWindow_dtHSelect_From {
            get {
                return ((global::System.DateTime)(this["MainWindow_dtHSelect_From"]));
            }
            set {
                this["MainWindow_dtHSelect_From"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2010-01-01")]
        public global::System.DateTime MainWindow_dtHSelect_To {
            get {
                return ((global::System.DateTime)(this["MainWindow_dtHSelect_To"]));
            }
            set {
                this["MainWindow_dtHSelect_To"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Options_webfolder {
            get {
                return ((string)(this["Options_webfolder"]));
            }
            set {
                this["Options_webfolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool prop_b_AmazonJumbo {
            get {
                return ((bool)(this["prop_b_AmazonJumbo"]));
            }
            set {
                this["prop_b_AmazonJumbo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Thumbnail")]
        public string prop_mainview {
            get {
                return ((string)(this["prop_mainview"]));
            }
            set {
                this["prop_mainview"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public int Properties_thumb_height {
            get {
                return ((int)(this["Properties_thumb_height"]));
            }
            set {
                this["Properties_thumb_height"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>&lt;Title&gt;</string>\r\n  <string>&lt;Authors&gt; - &lt;Title&gt;</string>\r\n  <string>&lt;ISBN-13&gt;</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection RenamingFiles_Templates {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RenamingFiles_Templates"]));
            }
            set {
                this["RenamingFiles_Templates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<Authors> - <Title>")]
        public string RenamingFiles_Templates_default {
            get {
                return ((string)(this["RenamingFiles_Templates_default"]));
            }
            set {
                this["RenamingFiles_Templates_default"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ScanWindow_IsVisibleThumbs {
            get {
                return ((bool)(this["ScanWindow_IsVisibleThumbs"]));
            }
            set {
                this["ScanWindow_IsVisibleThumbs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sDatabasepath {
            get {
                return ((string)(this["sDatabasepath"]));
            }
            set {
                this["sDatabasepath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StartUp_run {
            get {
                return ((bool)(this["StartUp_run"]));
            }
            set {
                this["StartUp_run"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOpenedDB1 {
            get {
                return ((string)(this["strOpenedDB1"]));
            }
            set {
                this["strOpenedDB1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOpenedDB2 {
            get {
                return ((string)(this["strOpenedDB2"]));
            }
            set {
                this["strOpenedDB2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOpenedDB3 {
            get {
                return ((string)(this["strOpenedDB3"]));
            }
            set {
                this["strOpenedDB3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOpenedDB4 {
            get {
                return ((string)(this["strOpenedDB4"]));
            }
            set {
                this["strOpenedDB4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOpenedDB5 {
            get {
                return ((string)(this["strOpenedDB5"]));
            }
            set {
                this["strOpenedDB5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strRarPath {
            get {
                return ((string)(this["strRarPath"]));
            }
            set {
                this["strRarPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool strUseArch {
            get {
                return ((bool)(this["strUseArch"]));
            }
            set {
                this["strUseArch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strZipPath {
            get {
                return ((string)(this["strZipPath"]));
            }
            set {
                this["strZipPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TableView_RenameFiles_Folder {
            get {
                return ((string)(this["TableView_RenameFiles_Folder"]));
            }
            set {
                this["TableView_RenameFiles_Folder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TableView_RenameFiles_IsIncludeCovers {
            get {
                return ((bool)(this["TableView_RenameFiles_IsIncludeCovers"]));
            }
            set {
                this["TableView_RenameFiles_IsIncludeCovers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TableView_RenameFiles_IsOverwriteFiles {
            get {
                return ((bool)(this["TableView_RenameFiles_IsOverwriteFiles"]));
            }
            set {
                this["TableView_RenameFiles_IsOverwriteFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TableView_RenameFiles_IsUpdatePath {
            get {
                return ((bool)(this["TableView_RenameFiles_IsUpdatePath"]));
            }
            set {
                this["TableView_RenameFiles_IsUpdatePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TableView_RenameFiles_NumberOperation {
            get {
                return ((int)(this["TableView_RenameFiles_NumberOperation"]));
            }
            set {
                this["TableView_RenameFiles_NumberOperation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TableView_RetrieveISBN_IsCheckedAll {
            get {
                return ((bool)(this["TableView_RetrieveISBN_IsCheckedAll"]));
            }
            set {
                this["TableView_RetrieveISBN_IsCheckedAll"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TableView_RetrieveISBN_IsThumbnail {
            get {
                return ((bool)(this["TableView_RetrieveISBN_IsThumbnail"]));
            }
            set {
                this["TableView_RetrieveISBN_IsThumbnail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int tbNumberColumns {
            get {
                return ((int)(this["tbNumberColumns"]));
            }
            set {
                this["tbNumberColumns"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TDBookVisible {
            get {
                return ((bool)(this["TDBookVisible"]));
            }
            set {
                this["TDBookVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("yyyy")]
        public string TextExport_DateFormat {
            get {
                return ((string)(this["TextExport_DateFormat"]));
            }
            set {
                this["TextExport_DateFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TextExport_rbAllBooks_IsChecked {
            get {
                return ((bool)(this["TextExport_rbAllBooks_IsChecked"]));
            }
            set {
                this["TextExport_rbAllBooks_IsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>&lt;Number&gt;. &lt;Title&gt; - &lt;Authors&gt;</string>\r\n  <string>&lt;Title&gt;; &lt;Authors&gt;; &lt;Publisher&gt;; &lt;Date&gt;</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection TextExport_Templates {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["TextExport_Templates"]));
            }
            set {
                this["TextExport_Templates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string txtBackup {
            get {
                return ((string)(this["txtBackup"]));
            }
            set {
                this["txtBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Date_Add DESC")]
        public string txtSort {
            get {
                return ((string)(this["txtSort"]));
            }
            set {
                this["txtSort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WebUpdateBooks_IsDownFrontCover {
            get {
                return ((bool)(this["WebUpdateBooks_IsDownFrontCover"]));
            }
            set {
                this["WebUpdateBooks_IsDownFrontCover"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int WPF3DWall_rowscount {
            get {
                return ((int)(this["WPF3DWall_rowscount"]));
            }
            set {
                this["WPF3DWall_rowscount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WPFListView_SelectedTemplate {
            get {
                return ((int)(this["WPFListView_SelectedTemplate"]));
            }
            set {
                this["WPFListView_SelectedTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WPFThumbView_SelectedTemplate {
            get {
                return ((int)(this["WPFThumbView_SelectedTemplate"]));
            }
            set {
                this["WPFThumbView_SelectedTemplate"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\books.mdb")]
        public string abcConnectionString {
            get {
                return ((string)(this["abcConnectionString"]));
            }
        }
    }
}
