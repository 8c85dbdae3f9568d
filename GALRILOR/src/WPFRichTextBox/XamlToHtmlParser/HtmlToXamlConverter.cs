/*
 * Converts HTML or plain text to FlowDocument XAML in two stages joined by an iterator. Tokenize
 * scans the string into text and tag-name tokens, and Builder consumes each token as it is
 * yielded, keeping a stack of open block containers, at most one open Paragraph and counters for
 * inline styles. ConvertHtmlToXaml picks plain-text mode once, by whether the input has any '<',
 * then closes the last paragraph and serializes the tree.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SoltaRia.GALRILOR.WPFRichTextBox.XamlToHtmlParser
{
    /// <summary>
    /// Turns HTML, or plain text, into FlowDocument XAML: a Section, or a whole FlowDocument.
    /// Paragraphs, line breaks, bold, italic, underline, headings and lists are kept; any other
    /// tag keeps only its text, and the content of script, style, head and title is dropped.
    /// Text without any tag is taken line by line, one paragraph a line.
    /// </summary>
    public static class HtmlToXamlConverter
    {
        /// <summary>
        /// Every element is created in the WPF presentation namespace, so the output parses as WPF
        /// XAML.
        /// </summary>
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            XElement root = new XElement(Xaml + (asFlowDocument ? "FlowDocument" : "Section"));
            // The input must not be null. Example: 'a &amp; b' has no '<' and is read as plain
            // text, while 'a < b' has one and is read as HTML.
            Builder builder = new Builder(root, htmlString.IndexOf('<') < 0);
            foreach (KeyValuePair<HtmlTokenType, string> token in Tokenize(htmlString))
            {
                builder.Add(token.Key, token.Value);
            }
            // Closes the final paragraph so that a trailing empty one is removed.
            builder.EndParagraph();
            // DisableFormatting adds no indentation whitespace between the elements.
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Yields Text (the raw text), OpeningTagStart, ClosingTagStart or EmptyTagEnd (the tag
        /// name in lower case) and Comment. Attributes are skipped; a "&lt;" that starts no tag is text.
        /// </summary>
        private static IEnumerable<KeyValuePair<HtmlTokenType, string>> Tokenize(string html)
        {
            int i = 0;
            while (i < html.Length)
            {
                int lt = html.IndexOf('<', i);
                if (lt < 0) lt = html.Length;
                // Text before the next '<', or up to the end, is yielded raw; Builder decodes
                // entities later.
                if (lt > i) yield return Token(HtmlTokenType.Text, html.Substring(i, lt - i));
                if (lt >= html.Length) yield break;

                if (string.CompareOrdinal(html, lt, "<!--", 0, 4) == 0)
                {
                    int end = html.IndexOf("-->", lt + 4);
                    // An unclosed comment swallows the rest of the input; Builder ignores Comment
                    // tokens.
                    i = end < 0 ? html.Length : end + 3;
                    yield return Token(HtmlTokenType.Comment, string.Empty);
                    continue;
                }
                int gt = html.IndexOf('>', lt + 1);
                char next = lt + 1 < html.Length ? html[lt + 1] : ' ';
                // Example: in 'a < b' the '<' is followed by a space, so it is yielded as text and
                // scanning resumes right after it. A '<' with no later '>' is handled the same
                // way.
                if (gt < 0 || !(char.IsLetter(next) || next == '/' || next == '!' || next == '?'))
                {
                    yield return Token(HtmlTokenType.Text, "<");
                    i = lt + 1;
                    continue;
                }
                string tag = html.Substring(lt + 1, gt - lt - 1).Trim();
                i = gt + 1;
                bool closing = tag.StartsWith("/");
                // The name is the leading run of letters and digits after any '/': 'h2 class=x'
                // gives 'h2', and '/li' gives 'li'.
                int start = closing ? 1 : 0, len = 0;
                while (start + len < tag.Length && char.IsLetterOrDigit(tag[start + len])) len++;
                // <!DOCTYPE ...> and <?xml ...?> give no name and are skipped.
                if (len == 0) continue;
                string name = tag.Substring(start, len).ToLowerInvariant();
                // A trimmed tag ending in '/', such as 'br /', is an empty tag, so Builder opens
                // it without expecting a close.
                yield return Token(closing ? HtmlTokenType.ClosingTagStart : tag.EndsWith("/") ? HtmlTokenType.EmptyTagEnd : HtmlTokenType.OpeningTagStart, name);
            }
        }

        private static KeyValuePair<HtmlTokenType, string> Token(HtmlTokenType type, string value)
        {
            return new KeyValuePair<HtmlTokenType, string>(type, value);
        }

        private sealed class Builder
        {
            /// <summary>
            /// The root always sits at the bottom of the stack; Top and the list-closing loop never
            /// pop it.
            /// </summary>
            private readonly Stack<XElement> containers = new Stack<XElement>();
            private readonly bool plainText;
            private XElement paragraph;
            /// <summary>
            /// These are counts rather than flags, so '&lt;b&gt;&lt;b&gt;x&lt;/b&gt;y&lt;/b&gt;'
            /// keeps y bold. A close never takes a count below zero, so stray end tags are ignored.
            /// </summary>
            private int bold, italic, underline, skip, pre;

            public Builder(XElement root, bool plainText)
            {
                containers.Push(root);
                this.plainText = plainText;
            }

            public void Add(HtmlTokenType type, string value)
            {
                if (type == HtmlTokenType.Text) Text(value);
                else if (type == HtmlTokenType.OpeningTagStart || type == HtmlTokenType.EmptyTagEnd) Open(value, type == HtmlTokenType.EmptyTagEnd);
                else if (type == HtmlTokenType.ClosingTagStart) Close(value);
            }

            private void Open(string name, bool empty)
            {
                switch (name)
                {
                    case "script": case "style": case "head": case "title":
                        // A self-closed tag gets no closing token, so it must not raise the
                        // counter.
                        if (!empty) skip++;
                        break;
                    case "b": case "strong":
                        if (!empty) bold++;
                        break;
                    case "i": case "em": case "cite":
                        if (!empty) italic++;
                        break;
                    case "u": case "ins":
                        if (!empty) underline++;
                        break;
                    case "br":
                        Paragraph().Add(new XElement(Xaml + "LineBreak"));
                        break;
                    case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
                        EndParagraph();
                        Paragraph().Add(new XAttribute("FontWeight", "Bold"),
                            new XAttribute("FontSize", new[] { 24, 20, 17, 15, 13, 12 }[name[1] - '1']));
                        break;
                    case "ul": case "ol":
                        EndParagraph();
                        PushList(name == "ol" ? "Decimal" : "Disc");
                        break;
                    case "li":
                        EndParagraph();
                        // A new li closes an unclosed previous item, and an li outside any list
                        // gets an implicit disc list.
                        if (Top("ListItem")) containers.Pop();
                        if (!Top("List")) PushList("Disc");
                        XElement item = new XElement(Xaml + "ListItem");
                        containers.Peek().Add(item);
                        containers.Push(item);
                        break;
                    case "pre":
                        EndParagraph();
                        if (!empty) pre++;
                        break;
                    default:
                        // Other block tags only break the paragraph. Inline tags such as span or a
                        // are ignored, and their text flows on.
                        if (IsBlock(name)) EndParagraph();
                        break;
                }
            }

            private void Close(string name)
            {
                switch (name)
                {
                    case "script": case "style": case "head": case "title":
                        if (skip > 0) skip--;
                        break;
                    case "b": case "strong":
                        if (bold > 0) bold--;
                        break;
                    case "i": case "em": case "cite":
                        if (italic > 0) italic--;
                        break;
                    case "u": case "ins":
                        if (underline > 0) underline--;
                        break;
                    case "ul": case "ol":
                        EndParagraph();
                        // Pops up to and including the nearest List, dropping any open ListItem on
                        // the way; with no List it stops at the root.
                        while (containers.Count > 1)
                        {
                            if (containers.Pop().Name == Xaml + "List") break;
                        }
                        break;
                    case "li":
                        EndParagraph();
                        if (Top("ListItem")) containers.Pop();
                        break;
                    case "pre":
                        if (pre > 0) pre--;
                        EndParagraph();
                        break;
                    default:
                        // && binds tighter than ||, so this matches h1 to h6 or any block tag.
                        // Ending the paragraph keeps the heading's bold and size off the following
                        // text.
                        if (name.Length == 2 && name[0] == 'h' && name[1] >= '1' && name[1] <= '6' || IsBlock(name)) EndParagraph();
                        break;
                }
            }

            private static bool IsBlock(string name)
            {
                switch (name)
                {
                    case "p": case "div": case "blockquote": case "center": case "address": case "hr":
                    case "table": case "tr": case "dl": case "dt": case "dd": case "body":
                        return true;
                }
                return false;
            }

            private void Text(string raw)
            {
                if (skip > 0) return;
                if (plainText || pre > 0)
                {
                    // Example: plain 'a\r\nb' becomes two paragraphs, while the same text inside
                    // pre becomes one paragraph with a LineBreak. Spaces are kept in both cases.
                    string[] lines = raw.Replace("\r\n", "\n").Split('\n');
                    for (int k = 0; k < lines.Length; k++)
                    {
                        if (k > 0)
                        {
                            if (plainText) EndParagraph();
                            else Paragraph().Add(new XElement(Xaml + "LineBreak"));
                        }
                        AddRun(WebUtility.HtmlDecode(lines[k]));
                    }
                    return;
                }
                // HTML white space collapses to one space, and none is kept at the start of a line.
                string text = Regex.Replace(raw, "[ \t\r\n\f]+", " ");
                // Example: '<p>   hello</p>' yields the run 'hello'.
                if (AtLineStart()) text = text.TrimStart(' ');
                // Decoding after collapsing keeps &nbsp; as a non-breaking space, which the
                // pattern does not match.
                AddRun(WebUtility.HtmlDecode(text));
            }

            private bool AtLineStart()
            {
                XElement last = paragraph == null ? null : paragraph.LastNode as XElement;
                // A line starts in an empty paragraph, after a LineBreak, or after a run ending in
                // a space. In 'a <b> b</b>' the second run is trimmed to 'b', so no double space
                // appears.
                if (last == null || last.Name == Xaml + "LineBreak") return true;
                XAttribute text = last.Attribute("Text");
                return text != null && text.Value.EndsWith(" ");
            }

            private void AddRun(string text)
            {
                // No empty runs are made, so a paragraph that held only collapsed white space
                // stays empty and EndParagraph removes it.
                if (text.Length == 0) return;
                XElement run = new XElement(Xaml + "Run", new XAttribute("Text", text));
                if (bold > 0) run.Add(new XAttribute("FontWeight", "Bold"));
                if (italic > 0) run.Add(new XAttribute("FontStyle", "Italic"));
                if (underline > 0) run.Add(new XAttribute("TextDecorations", "Underline"));
                Paragraph().Add(run);
            }

            /// <summary>
            /// The open paragraph, made on first use; text straight inside a list gets its own item.
            /// </summary>
            private XElement Paragraph()
            {
                if (paragraph == null)
                {
                    // Example: non-blank text after '</li>' but before the next '<li>' gets a
                    // fresh ListItem, which stays on the stack until the next li or list close.
                    if (Top("List"))
                    {
                        XElement item = new XElement(Xaml + "ListItem");
                        containers.Peek().Add(item);
                        containers.Push(item);
                    }
                    paragraph = new XElement(Xaml + "Paragraph");
                    containers.Peek().Add(paragraph);
                }
                return paragraph;
            }

            /// <summary>
            /// Closes the open paragraph; one that got no content is removed.
            /// </summary>
            public void EndParagraph()
            {
                // HasElements counts a LineBreak, so a paragraph holding only breaks is kept. A
                // heading paragraph with attributes but no runs is removed.
                if (paragraph != null && !paragraph.HasElements) paragraph.Remove();
                paragraph = null;
            }

            private void PushList(string markerStyle)
            {
                XElement list = new XElement(Xaml + "List", new XAttribute("MarkerStyle", markerStyle));
                // A list opened inside an item nests in that ListItem, since it attaches to the
                // top container.
                containers.Peek().Add(list);
                containers.Push(list);
            }

            private bool Top(string name)
            {
                // Count > 1 keeps the root from ever matching, so it is never popped.
                return containers.Count > 1 && containers.Peek().Name == Xaml + name;
            }
        }
    }
}
