/*
 * Describes one book record for XmlSerializer. Book_Id is written as an attribute, and every other
 * public field becomes a child element named after the field. Authors nests an XMLAuthors element
 * holding repeated Author elements. All values except Book_Id and Rating are kept as strings, so
 * dates, page counts, sizes and prices are stored and read back as typed text, not as parsed
 * numbers.
 */
using System.Windows;
using System.Xml.Serialization;

namespace SoltaRia.GALRILOR
{
    public class GALRILORBookXML
    {
        /// <summary>
        /// Written as a Book_Id attribute on the record element, not as a child element, and always
        /// present because an int cannot be null.
        /// </summary>
        [XmlAttribute("Book_Id")]
        public int Book_Id;                 // id книги

        /// <summary>
        /// Title has no XmlElement attribute, but the serializer still maps a public field to an
        /// element named Title by default.
        /// </summary>
        public string Title;                // название книги

        /// <summary>
        /// With IsNullable = false, a null value is left out of the output instead of being written
        /// as an empty element marked nil. The same applies to every field marked this way.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string Subtitle;             // под название кинги

        [XmlElement(IsNullable = false)]
        public XMLAuthors Authors;          // авторы

        [XmlElement(IsNullable = false)]
        public string Genre;                // жанр

        [XmlElement(IsNullable = false)]
        public string Publisher;            // издатели

        [XmlElement(IsNullable = false)]
        public string Series;               // серия

        /// <summary>
        /// ISBNs are strings so that leading zeros and a trailing X check character survive a round
        /// trip.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string Isbn_10;              // 10-ый editions

        [XmlElement(IsNullable = false)]
        public string Isbn_13;              // 13-ый editions

        [XmlElement(IsNullable = false)]
        public string Date;                 // год

        [XmlElement(IsNullable = false)]
        public string Pages;                // количество страниц

        [XmlElement(IsNullable = false)]
        public string Language;             // язык

        [XmlElement(IsNullable = false)]
        public string Paperback;            // переплет

        [XmlElement(IsNullable = false)]
        public string Edition;              // поколение

        [XmlElement(IsNullable = false)]
        public string Dimension;            // измерение

        [XmlElement(IsNullable = false)]
        public string Weight;               // вес

        [XmlElement(IsNullable = false)]
        public string Price;                // цена

        [XmlElement(IsNullable = false)]
        public string Description;          // описание издания

        [XmlElement(IsNullable = false)]
        public string Toc;                  // оглавление

        [XmlElement(IsNullable = false)]
        public string Front_cover;          // лицевая сторона обложки

        [XmlElement(IsNullable = false)]
        public string Back_cover;           // задняя сторона обложки

        [XmlElement(IsNullable = false)]
        public string Location;             // расположение

        [XmlElement(IsNullable = false)]
        public string Size_nature;          // размечено/сканировано

        /// <summary>
        /// Rating is a value type, so IsNullable has no effect here; the element is always written,
        /// as 0 when the rating was never set.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public int Rating;                  // рейтинг

        [XmlElement(IsNullable = false)]
        public string Web_links;            // ссылки

        /// <summary>
        /// XmlSerializer writes a byte array as base64 text inside the Thumbs element and decodes
        /// it back on reading.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public byte[] Thumbs;               // маленькая обложка

        [XmlElement(IsNullable = false)]
        public string Date_Add;             // дата добавления

    }
}
