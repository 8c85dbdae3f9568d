namespace SoltaRia.GALRILOR {
    
    
    /// <summary>
    /// Формат графического файла TIFF
    /// </summary>
    public enum ImageFormat {
        
        /// <summary>
        /// Windows Bitmap
        /// </summary>
        Bmp = 0,
        
        /// <summary>
        /// Windows Icon
        /// </summary>
        Ico = 1,
        
        /// <summary>
        /// Graphics Interchange Format
        /// </summary>
        Gif = 2,
        
        /// <summary>
        /// Joint Photographic Experts Group
        /// </summary>
        Jpeg = 3,
        
        /// <summary>
        /// Portable Network Graphics
        /// </summary>
        Png = 4,
        
        /// <summary>
        /// Tagged Image File Format
        /// </summary>
        Tiff = 5,
        
        /// <summary>
        /// JPEG XR (HD Photo)
        /// </summary>
        Wmp = 6,
    }
}
