namespace SoltaRia.GALRILOR.GPictureSearch
{
    /// <summary>
    /// The query string values of the search options, indexed by the int value of their enums:
    /// rsmap SearchResultSize, hlmap SearchHostLang, ismap SearchImageSize, cmap SearchImageColor,
    /// itmap SearchImageType, ftmap SearchImageFileType.
    /// </summary>
    public static class ArgStrings
    {
        public static readonly string[] rsmap = { "small", "large" };

        public static readonly string[] hlmap = {
            "af", "sq", "am", "ar", "az", "eu", "be", "bn", "bh", "bs", "bg", "ca", "zh-CN", "zh-TW", "hr", "cs", "da", "nl",
            "en", "eo", "et", "fo", "fi", "fr", "fy", "gl", "ka", "de", "el", "gu", "iw", "hi", "hu", "is", "id", "ia", "ga",
            "it", "ja", "jw", "kn", "ko", "la", "lv", "lt", "mk", "ms", "ml", "mt", "mr", "ne", "no", "nn", "oc", "fa", "pl",
            "pt-BR", "pt-PT", "pa", "ro", "ru", "gd", "sr", "si", "sk", "sl", "es", "su", "sw", "sv", "tl", "ta", "te", "th",
            "ti", "tr", "uk", "ur", "uz", "vi", "cy", "xh", "zu" };

        public static readonly string[] ismap = { "", "icon", "small", "medium", "large", "xlarge", "xxlarge", "huge" };

        public static readonly string[] cmap = { "", "mono", "gray", "color" };

        public static readonly string[] itmap = { "", "face", "news", "photo", "clipart" };

        public static readonly string[] ftmap = { "", "jpg", "png", "gif", "bmp" };
    }
}
