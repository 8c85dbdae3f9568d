using System;
using System.Text;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// GALRILORBook under its old name, as the reports and exports use it: a full-access book with
    /// the forms they print (cover images as HTML, description and TOC as RTF or plain text).
    /// </summary>
    public class GetParametersBookReport : GALRILORBook
    {
        public GetParametersBookReport(DataSet1.BooksRow bookrow)
            : base(bookrow)
        {
        }

        public GetParametersBookReport(int id)
            : base(App.ds.Books.FindByBook_Id(id))
        {
        }

        public string FrontCoverHtml
        {
            get { return CoverHtml(FrontCover); }
        }

        public string BackCoverHtml
        {
            get { return CoverHtml(BackCover); }
        }

        public string Web_Links
        {
            get { return BookRow.IsWeb_LinksNull() ? string.Empty : BookRow.Web_Links; }
        }

        public string DescriptionRTF
        {
            get { return ToRTF(Description); }
        }

        public string TOCRTF
        {
            get { return ToRTF(TOC); }
        }

        public string DescriptionPlainText
        {
            get { return RtfToPlainText(Description); }
        }

        public string TOCPlainText
        {
            get { return RtfToPlainText(TOC); }
        }

        /// <summary>
        /// Text saved off the UI thread (web-update, scan, imports) is plain text or HTML, not RTF:
        /// it is turned into RTF here, on the UI thread; text that is RTF already stays as it is.
        /// </summary>
        private static string ToRTF(string text)
        {
            return string.IsNullOrEmpty(text) || text.Contains(@"{\rtf1\") ? text : ConvertToRTf(text);
        }

        private string CoverHtml(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;
            return string.Format("<img src=\"{0}\" alt=\"{1}\" />", System.Net.WebUtility.HtmlEncode(new Uri(path).AbsoluteUri),
                System.Net.WebUtility.HtmlEncode(Title));
        }

        /// <summary>
        /// The text of an RTF document without WPF (the exports run on worker threads): groups,
        /// control words and the font/colour/style/info tables dropped, \par and \line as new lines,
        /// \'hh and \uN as characters. Text that is not RTF is returned as it is.
        /// </summary>
        private static string RtfToPlainText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.StartsWith(@"{\rtf"))
                return rtf;
            StringBuilder sb = new StringBuilder();
            Encoding ansi = Encoding.GetEncoding(1252);
            int depth = 0, skipDepth = int.MaxValue;
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{')
                    depth++;
                else if (c == '}')
                {
                    if (depth-- == skipDepth)
                        skipDepth = int.MaxValue;
                }
                else if (c == '\\' && i + 1 < rtf.Length)
                {
                    char n = rtf[++i];
                    if (n == '\'' && i + 2 < rtf.Length)
                    {
                        if (depth < skipDepth)
                            sb.Append(ansi.GetString(new byte[] { Convert.ToByte(rtf.Substring(i + 1, 2), 16) }));
                        i += 2;
                    }
                    else if (!char.IsLetter(n))
                    {
                        if (n == '*')
                            skipDepth = Math.Min(skipDepth, depth);
                        else if (depth < skipDepth && n != '\r' && n != '\n')
                            sb.Append(n);
                    }
                    else
                    {
                        int start = i;
                        while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                        string word = rtf.Substring(start, i - start);
                        int numStart = i;
                        if (i < rtf.Length && rtf[i] == '-') i++;
                        while (i < rtf.Length && char.IsDigit(rtf[i])) i++;
                        string num = rtf.Substring(numStart, i - numStart);
                        if (i >= rtf.Length || rtf[i] != ' ') i--;
                        if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict")
                            skipDepth = Math.Min(skipDepth, depth);
                        else if (depth < skipDepth)
                        {
                            if (word == "par" || word == "line")
                                sb.AppendLine();
                            else if (word == "tab")
                                sb.Append('\t');
                            else if (word == "u" && num.Length > 0)
                            {
                                sb.Append((char)(short)int.Parse(num));
                                // The ANSI stand-in after \uN is skipped: one character or one \'hh.
                                i += i + 2 < rtf.Length && rtf[i + 1] == '\\' && rtf[i + 2] == '\'' ? 4 : 1;
                            }
                        }
                    }
                }
                else if (c != '\r' && c != '\n' && depth < skipDepth)
                    sb.Append(c);
            }
            return sb.ToString().Trim();
        }
    }
}
