/*
 * Holds the options for one picture search and turns them into a URL query string. The
 * constructor's defaults are empty terms, small result size, English host language, no API key,
 * start index 0 and every filter at All. ToQueryString always emits q, v, rsz and hl. It adds key,
 * start, image size, colour, type, file type and site parameters only when they differ from those
 * defaults.
 */
using System;
using System.Globalization;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    public class PictureSearchArgs 
    {
        /// <summary>
        /// Fixed version sent as the v parameter. Version has no setter, so callers cannot change
        /// it.
        /// </summary>
        private const string _ver = "1.0";

        public PictureSearchArgs()
        {
            Terms="";
            ResultSize=SearchResultSize.Small;
            ApiKey="";
            StartIndex=0;
            HostLang=SearchHostLang.English;
            ImageSize=SearchImageSize.All;
            Color=SearchImageColor.All;
            ImageType=SearchImageType.All;
            FileType=SearchImageFileType.All;
            SearchDomain="";
        }

        public SearchImageSize ImageSize { get; set; }
        public SearchImageColor Color { get; set; }
        public SearchImageType ImageType { get; set; }
        public SearchImageFileType FileType { get; set; }
        public string SearchDomain { get; set; }
        public string Terms { get; set; }
        public string Version
        {
            get { return _ver; }
        }
        public SearchResultSize ResultSize { get; set; }
        public SearchHostLang HostLang { get; set; }
        public string ApiKey { get; set; }

        public int StartIndex { get; set; }

        /// <summary>
        /// converts SearchArgs to an HTTP query string, 
        /// including '?' prefix and partial URL encoding
        /// </summary>
        public string ToQueryString()
        {
            // EscapeDataString also escapes reserved characters such as '&' and '#', so terms
            // containing them stay within the q parameter.
            string retval ="?q=" + Uri.EscapeDataString(Terms);
            retval += "&v=" + Version; 
            // Each enum's integer value is used as a position in its ArgStrings map, so the map
            // order must follow the enum's declared order.
            retval += "&rsz=" + ArgStrings.rsmap[Convert.ToInt32(ResultSize)];
            retval +="&hl=" + ArgStrings.hlmap[Convert.ToInt32(HostLang)];
            
            if (!string.IsNullOrEmpty(ApiKey))
                retval+="&key=" + ApiKey;

            // Example: StartIndex 8 adds &start=8. The number is formatted with the invariant
            // culture whatever the current culture is.
            if (StartIndex!=0)
                retval+="&start=" + StartIndex.ToString(CultureInfo.InvariantCulture.NumberFormat);

            if (SearchImageSize.All!=ImageSize) 
                retval+="&imgsz=" + ArgStrings.ismap[Convert.ToInt32(ImageSize)];

            if (SearchImageColor.All!=Color)
                retval+="&imgc=" + ArgStrings.cmap[Convert.ToInt32(Color)];

            if (SearchImageType.All!=ImageType)
                retval+="&imgtype=" + ArgStrings.itmap[Convert.ToInt32(ImageType)];

            if (SearchImageFileType.All!=FileType)
                retval+="&as_filetype=" + ArgStrings.ftmap[Convert.ToInt32(FileType)];

            // The domain goes through EscapeUriString, which, unlike EscapeDataString used for the
            // terms, leaves reserved characters such as '&' as they are.
            if (""!=SearchDomain)
                retval+="&as_sitesearch=" + Uri.EscapeUriString(SearchDomain);
            
            return retval;
        }
    } //End Class
} //End Namespace
