namespace SoltaRia.GALRILOR {
    
    
    /// <summary>
    /// One mounted drive, as App.LoadDriveInfo reads it and the Drives table stores it.
    /// </summary>
    public class LogicalDrives {
        
        /// <summary>
        /// Volume label.
        /// </summary>
        public string Label { get; set; }
        
        /// <summary>
        /// Root, e.g. "C:\".
        /// </summary>
        public string Letter { get; set; }
        
        /// <summary>
        /// DriveInfo.DriveType as text, e.g. "Fixed" or "CDRom".
        /// </summary>
        public string DriveType { get; set; }
        
        /// <summary>
        /// Volume serial number in decimal.
        /// </summary>
        public string Serial { get; set; }
    }
}
