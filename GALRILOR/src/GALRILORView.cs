namespace SoltaRia.GALRILOR {
    
    
    /// <summary>
    /// Режим отображения контента GALRILOR
    /// </summary>
    public enum GALRILORView {
        
        /// <summary>
        /// Отображение в режиме плиток
        /// </summary>
        Thumbnail = 0,
        
        /// <summary>
        /// Отображение в виде списка
        /// </summary>
        ListView = 1,
        
        /// <summary>
        /// Отображение в виде фотостены
        /// </summary>
        Wall = 2,
        
        /// <summary>
        /// Отображение в виде таблицы
        /// </summary>
        TableView = 3,
    }
}
