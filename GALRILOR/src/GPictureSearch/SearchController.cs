/*
 * Declares the enumerations that describe a picture search and its progress: the search state, the
 * kind of search, how results are ordered, the result size, the language of results and the
 * language of the host interface. No member has an explicit value, so each member's number is its
 * position counted from zero. Inserting or reordering members changes the number of every member
 * after it.
 */
namespace SoltaRia.GALRILOR.GPictureSearch
{
    public enum SearchStatus
    {
        Connecting,
        ResultsReceived,
        Complete,
        Error
    }

    /// <summary>
    /// An unassigned SearchType holds Web, because Web is member 0.
    /// </summary>
    public enum SearchType
    {
        Web,
        Image,
        Video,
        Book,
        Local,
        News,
        Blog,
        Patent
    }

    /// <summary>
    /// Date and DateAscending are separate members, so the sort direction is part of the value
    /// itself and not a separate flag.
    /// </summary>
    public enum SearchScoring
    {
        Relevance,
        Date,
        DateAscending
    }

    public enum SearchResultSize
    {
        Small,
        Large
    }

    /// <summary>
    /// All is member 0, so an unassigned field of this type holds All.
    /// </summary>
    public enum SearchResultLang
    {
        All,
        Arabic,
        Bulgarian,
        Catalan,
        ChineseSimplified,
        ChineseTraditional,
        Croatian,
        Czech,
        Danish,
        Dutch,
        English,
        Estonian,
        Finnish,
        French,
        German,
        Greek,
        Hebrew,
        Hungarian,
        Icelandic,
        Indonesian,
        Italian,
        Japanese,
        Korean,
        Latvian,
        Lithuanian,
        Norwegian,
        Polish,
        Portuguese,
        Romanian,
        Russian,
        Serbian,
        Slovak,
        Slovenian,
        Spanish,
        Swedish,
        Turkish
    }

    /// <summary>
    /// Unlike SearchResultLang, this enum has no All member, so an unassigned value is Afrikaans,
    /// member 0.
    /// </summary>
    public enum SearchHostLang
    {
        Afrikaans,
        Albanian,
        Amharic,
        Arabic,
        Azerbaijani,
        Basque,
        Belarusian,
        Bengali,
        Bihari,
        Bosnian,
        Bulgarian,
        Catalan,
        ChineseSimplified,
        ChineseTraditional,
        Croatian,
        Czech,
        Danish,
        Dutch,
        English,
        Esperanto,
        Estonian,
        Faroese,
        Finnish,
        French,
        Frisian,
        Galician,
        Georgian,
        German,
        Greek,
        Gujarati,
        Hebrew,
        Hindi,
        Hungarian,
        Icelandic,
        Indonesian,
        Interlingua,
        Irish,
        Italian,
        Japanese,
        Javanese,
        Kannada,
        Korean,
        Latin,
        Latvian,
        Lithuanian,
        Macedonian,
        Malay,
        Malayam,
        Maltese,
        Marathi,
        Nepali,
        Norwegian,
        NorwegianNynorsk,
        Occitan,
        Persian,
        Polish,
        PortugueseBrazil,
        PortuguesePortugal,
        Punjabi,
        Romanian,
        Russian,
        Scots_Gaelic,
        Serbian,
        Sinhalese,
        Slovak,
        Slovenian,
        Spanish,
        Sudanese,
        Swahili,
        Swedish,
        Tagalog,
        Tamil,
        Telugu,
        Thai,
        Tigrinya,
        Turkish,
        Ukrainian,
        Urdu,
        Uzbek,
        Vietnamese,
        Welsh,
        Xhosa,
        Zulu
    }
}
