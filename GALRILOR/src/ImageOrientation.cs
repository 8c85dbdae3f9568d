namespace SoltaRia.GALRILOR {
    
    
    /// <summary>
    /// Ориентация страниц
    /// </summary>
    public enum ImageOrientation {
        
        /// <summary>
        /// Горизонтальная
        /// </summary>
        Landscape = 0,
        
        /// <summary>
        /// Вертикальная
        /// </summary>
        Portrait = 1,
    }
}
