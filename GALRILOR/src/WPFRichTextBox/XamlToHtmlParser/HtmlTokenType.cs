/*
 * Token kinds the HTML tokenizer tells apart, with EOF marking the end of input.
 */
namespace SoltaRia.GALRILOR.WPFRichTextBox.XamlToHtmlParser
{
    internal enum HtmlTokenType
    {
        OpeningTagStart,
        ClosingTagStart,
        TagEnd,
        EmptyTagEnd,
        EqualSign,
        Name,
        Atom,
        Text,
        Comment,
        EOF
    }
}
