namespace SoltaRia.GALRILOR {
    
    
    /// <summary>
    /// Тип узла каталога
    /// </summary>
    public enum NodeType {
        
        /// <summary>
        /// По жанрам
        /// </summary>
        Genre = 0,
        
        /// <summary>
        /// По издательствам
        /// </summary>
        Publishers = 1,
        
        /// <summary>
        /// По сериям
        /// </summary>
        Series = 2,
        
        /// <summary>
        /// По авторам
        /// </summary>
        Authors = 3,
        
        /// <summary>
        /// По годам
        /// </summary>
        Years = 4,
        
        /// <summary>
        /// В домашнем каталоге
        /// </summary>
        DataBaseName = 5,
        
        /// <summary>
        /// В каталоге загрузок
        /// </summary>
        Location = 6,
        
        /// <summary>
        /// Все книги
        /// </summary>
        Books = 7,
        
        /// <summary>
        /// История
        /// </summary>
        History = 8,
        
        /// <summary>
        /// Папки
        /// </summary>
        Directory = 9,
        
        /// <summary>
        /// Отмечено
        /// </summary>
        Marked = 10,
        
        /// <summary>
        /// Не отмечено
        /// </summary>
        Unmarked = 11,
        
        /// <summary>
        /// Отмеченные книги
        /// </summary>
        MarkedBooks = 12,
        
        /// <summary>
        /// Сегодня
        /// </summary>
        Today = 13,
        
        /// <summary>
        /// Вчера
        /// </summary>
        Yesterday = 14,
        
        /// <summary>
        /// За последнюю неделю
        /// </summary>
        LastWeek = 15,
        
        /// <summary>
        /// За последний месяц
        /// </summary>
        LastMonth = 16,
        
        /// <summary>
        /// За последний год
        /// </summary>
        LastYear = 17,
        
        /// <summary>
        /// С датой
        /// </summary>
        Select = 18,
        
        /// <summary>
        /// Рейтинг
        /// </summary>
        Rating = 19,
    }
}
