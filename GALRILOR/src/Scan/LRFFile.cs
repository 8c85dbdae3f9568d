/*
 * Reads an LRF book file's binary header with a little-endian BinaryReader and inflates the
 * zlib-compressed info XML that follows it. Metadata is pulled out of that XML with regular
 * expressions, and a thumbnail stored after the XML is kept as raw bytes. The constructor runs the
 * whole parse at once, so the metadata properties are filled, or left unset, before any getter is
 * called. Parse handles the binary layout and hands the XML text to SetMetaData, which assigns
 * title, authors, publisher, language, genre, date, description, both ISBN forms and pages.
 * GetISBNFromLRF and GetByteImagefromLRF only read back what parsing stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using zlib;
using SoltaRia.GALRILOR.FileFormats;
using System.Windows;
using System.Xml;
using System.Text;
using SoltaRia.GALRILOR.Scan;
using System.Text.RegularExpressions;

namespace SoltaRia.GALRILOR.Scan
{
    public class LRFFile : FileFormat
    {
        /// <summary>
        /// Parse catches its own exceptions, so a constructed object may hold partial metadata or
        /// none at all.
        /// </summary>
        public LRFFile(string lrffile)
        {
            Parse(lrffile);
        }

        /// <summary>
        /// A valid ISBN_13 is added, then a valid ISBN_10 is converted to 13 digits and added only
        /// if it is not already present. SetMetaData fills both forms from one value, so both paths
        /// normally give the same number and ids ends with one entry; with neither valid, ids stays
        /// empty.
        /// </summary>
        public FileGetISBNsResult GetISBNFromLRF()
        {
            List<string> ids = new List<string>();
            FileGetISBNsResult results = new FileGetISBNsResult(string.Empty, string.Empty, ids);

            if (!string.IsNullOrEmpty(ISBN_13)&&ISBN.CheckISBN13(ISBN_13))
                ids.Add(ISBN_13);

            if (!string.IsNullOrEmpty(ISBN_10) && ISBN.CheckISBN10(ISBN_10))
            {
                string isbn_13 = ISBN.ConvertISBN10toISBN13(ISBN_10);
                if (!ids.Contains(isbn_13)) //otherwise already added above
                    ids.Add(isbn_13);
            }

            return results;
        }

        /// <summary>
        /// Returns the raw thumbnail bytes in whatever image format the file stored; Thumb is not
        /// assigned when the version is 800 or less or the thumbnail does not fit in the file.
        /// </summary>
        public byte[] GetByteImagefromLRF()
        {
            return Thumb;
        }

        /// <summary>
        /// The header fields are read in fixed order, so each read depends on the ones before it,
        /// and adding or dropping a read shifts every later field. Any exception, from opening the
        /// file to a short read, is caught at the end and keeps whatever properties were already
        /// set.
        /// </summary>
        void Parse(string lrffile)
        {
            try
            {
                using (FileStream fs = new FileStream(lrffile, FileMode.Open, FileAccess.Read))
                {
              
                    BinaryReader reader = null;

                    // thumbSize and xmlSize stay 0 when their optional header fields are absent,
                    // and a zero thumbSize later disables the thumbnail read.
                    UInt32 thumbSize = 0;
                    UInt16 thumbType = 0;
                    UInt32 xmlSize = 0;

                    if (fs != null)
                    {
                        reader = new BinaryReader(fs);

                        //LRF
                        byte[] chunk = new byte[8];
                        // These are the expected first eight bytes; ACompare must find all eight
                        // equal in chunk, or the file is rejected.
                        byte[] sig = new byte[] { 0x4C, 0, 0x52, 0, 0x46, 0, 0, 0 };
                        // If the file is shorter than eight bytes, the unread tail of chunk stays
                        // zero.
                        fs.Read(chunk, 0, 8);
                        // Each header value is also appended to builder as hexadecimal text.
                        StringBuilder builder = new StringBuilder();

                        #region nHeader;
                        #region SZ(30) nHeader;

                        #region sig:'4C'|'00'|'52'|'00'|'46'|'00'|'00'|'00'
                        builder.AppendLine("signature: " + chunk[0].ToString("X") + "' " + chunk[1].ToString("X") + "' "
                                                    + chunk[2].ToString("X") + "' " + chunk[3].ToString("X") + "' " + chunk[4].ToString("X") + "' "
                                                    + chunk[5].ToString("X") + "' " + chunk[7].ToString("X") + "' " + chunk[0].ToString("X")
                                        );



                        // On a mismatch the user is told and parsing stops here, leaving the
                        // fields unset.
                        if (!ACompare(chunk, sig, 8))
                        {
                            System.Windows.Forms.MessageBox.Show("This is not a LRF file", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        #endregion sig:'4C'|'00'|'52'|'00'|'46'|'00'|'00'|'00'

                        // BinaryReader reads little-endian, so the bytes 0x20 0x03 give 0x0320,
                        // which is 800. Version 800 has no thumbnail fields, while 801 and up has
                        // them.
                        UInt16 version = reader.ReadUInt16();
                        builder.AppendLine("version: " + version.ToString("X"));

                        UInt16 xorkey = reader.ReadUInt16();
                        builder.AppendLine("xorkey: " + xorkey.ToString("X"));

                        UInt32 rootObjID = reader.ReadUInt32();
                        builder.AppendLine("rootObjID: " + rootObjID.ToString("X"));

                        UInt64 nObjects = reader.ReadUInt64();
                        builder.AppendLine("nObjects: " + nObjects.ToString("X"));

                        UInt64 offObjectTable = reader.ReadUInt64();
                        builder.AppendLine("offObjectTable: " + offObjectTable.ToString("X"));

                        builder.AppendLine("somevalue32: " + reader.ReadUInt32().ToString("X"));

                        byte binding = reader.ReadByte();
                        builder.AppendLine("binding: " + binding.ToString("X"));

                        builder.AppendLine("somevalue8: " + reader.ReadByte().ToString("X"));

                        UInt16 dpi = reader.ReadUInt16();
                        builder.AppendLine("dpi: " + dpi.ToString("X"));

                        builder.AppendLine("somevalue16: " + reader.ReadUInt16().ToString("X"));

                        UInt16 width = reader.ReadUInt16();
                        builder.AppendLine("width: " + width.ToString("X"));

                        UInt16 height = reader.ReadUInt16();
                        builder.AppendLine("height: " + height.ToString("X"));

                        byte colorDepth = reader.ReadByte();
                        builder.AppendLine("colorDepth: " + colorDepth.ToString("X"));

                        // Skips 21 header bytes that are not decoded, landing on tocObjID.
                        fs.Seek(21, SeekOrigin.Current);
                        builder.AppendLine("21byte read: ");

                        UInt32 tocObjID = reader.ReadUInt32();
                        builder.AppendLine("tocObjID: " + tocObjID.ToString("X"));

                        UInt32 tocObjOffset = reader.ReadUInt32();
                        builder.AppendLine("tocObjOffset: " + tocObjOffset.ToString("X"));

                        // docInfoCompSize counts the compressed info block, including the 4-byte
                        // xmlSize field read below when the size is non-zero.
                        UInt16 docInfoCompSize = reader.ReadUInt16();
                        builder.AppendLine("docInfoCompSize: " + docInfoCompSize.ToString("X"));

                        // Versions above 800 store thumbType and thumbSize here; for older files
                        // both stay 0.
                        if (version > 800)
                        {
                            thumbType = reader.ReadUInt16();
                            thumbSize = reader.ReadUInt32();
                            builder.AppendLine("thumbType: " + thumbType.ToString("X"));
                            builder.AppendLine("thumbSize: " + thumbSize.ToString("X"));
                        }

                        if (docInfoCompSize > 0)
                        {
                          xmlSize = reader.ReadUInt32();
                          builder.AppendLine("incompSize: " + xmlSize.ToString("X"));
                        }

                        #endregion
                        #region click nHeader

                        // pos marks the end of the header; the header bytes are copied into
                        // headerBytes and the stream is then put back at pos.
                        long pos = fs.Position;

                        fs.Seek(0, SeekOrigin.Begin);
                        byte[] headerBytes = new byte[pos];
                        fs.Read(headerBytes, 0, (int)pos);
                        #endregion click nHeader

                        fs.Seek(pos, SeekOrigin.Begin);
                        #endregion nHeader;

                        #region Decompress;
                        // The compressed data is docInfoCompSize minus the 4 bytes already
                        // consumed as xmlSize; for example, a size of 0x200 (512) reads 508 bytes.
                        byte[] infoBytes = new byte[docInfoCompSize - 4];
                        fs.Read(infoBytes, 0, (int)docInfoCompSize - 4);
                        byte[] bookInfoXML = null;
                        try
                        {
                            int read = 0;
                            int inflate = -1;
                            
                            using (MemoryStream ms = new MemoryStream())
                            {
                                // ZInputStream inflates the zlib data; each Read returns one byte
                                // value and returns -1 at the end, which ends the loop.
                                ZInputStream zin = new ZInputStream(new MemoryStream(infoBytes));

                                while (inflate != (read = zin.Read()))
                                {
                                    byte bRead = (byte)read;
                                    ms.WriteByte(bRead);
                                }

                                zin.Close();

                                // Rewinds so the XML reader starts at the first inflated byte.
                                ms.Position = 0;

                                XmlTextReader txtReader = null;

                                txtReader = new XmlTextReader(ms);
                                // With no resolver, external DTDs or entities referenced by the
                                // XML are not fetched.
                                txtReader.XmlResolver = null;
                                StringBuilder sbXML = new StringBuilder();



                                // The root's inner XML keeps the markup of all its children (BookInfo,
                                // DocInfo) for the regexes in SetMetaData.
                                if (txtReader.MoveToContent() == XmlNodeType.Element)
                                {
                                    sbXML.Append(txtReader.ReadInnerXml());
                                }

                                // When the content is not an element, SetMetaData gets an empty
                                // string and sets nothing.
                                SetMetaData(sbXML.ToString());
                            }


                            #endregion Decompress;

                        }
                        catch (Exception ex)
                        {
                            // A decompression or XML failure is caught here, and the stream
                            // position is not affected, so the thumbnail step below still runs.
                            string text = "Decompression error" + ex.Message;
                        }

                        #region Thumb;

                        // The thumbnail follows the compressed block and is read only if it fits
                        // in the rest of the file; for example, a length of 10000 at position 9000
                        // rejects a thumbSize of 1200.
                        if (version > 800 && thumbSize != 0 && thumbSize <= fs.Length - fs.Position)
                        {
                            byte[] thumb = new byte[thumbSize];
                            fs.Read(thumb, 0, (int)(thumbSize));

                            if (thumb != null)
                                Thumb = thumb;
                        }


                        #endregion Thumb;

                        builder = null;
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Each field is found with a case-sensitive regex on the raw XML text, and the first
        /// match's captured text is trimmed; an empty capture leaves the property untouched. Since
        /// '.' does not cross newlines here, a value split over lines is not matched, while
        /// attributes in the opening tag are allowed.
        /// </summary>
        private void SetMetaData(string xml)
        {
            //<Title>
            string reTitle = @"<Title.*?>(.*?)</Title>";
            Regex rTitle = new Regex(reTitle);
            Match mTitle = rTitle.Match(xml);

            if (mTitle.Success && mTitle.Groups.Count > 0)
            {
                string title = mTitle.Groups[1].Value;
                title = title.Trim();
                if (!string.IsNullOrEmpty(title))
                    Title = title;
            }

            //<Author>
            string reAuthor = @"<Author.*?>(.*?)</Author>";
            Regex rAuthor = new Regex(reAuthor);
            Match mAuthor = rAuthor.Match(xml);
                      
            if (mAuthor.Success && mAuthor.Groups.Count > 0)
            {
                string author = mAuthor.Groups[1].Value;
                // Trim(',') then strips commas at either end, so " Doe, " becomes "Doe" before it
                // is passed with ListAuthors to WebSearchResult.AddAuthorViseVersa.
                author = author.Trim().Trim(System.Convert.ToChar(","));
                if (!string.IsNullOrEmpty(author))
                    WebSearchResult.AddAuthorViseVersa(author,ListAuthors);
            }

            //<Publisher>
            string rePublisher = @"<Publisher.*?>(.*?)</Publisher>";
            Regex rPublisher = new Regex(rePublisher);
            Match mPublisher = rPublisher.Match(xml);

            if (mPublisher.Success && mPublisher.Groups.Count > 0)
            {
                string publisher = mPublisher.Groups[1].Value;
                publisher = publisher.Trim();
                if (!string.IsNullOrEmpty(publisher))
                    Publisher = publisher;
            }

            //<Language>jp</Language>
            string reLanguage = @"<Language.*?>(.*?)</Language>";
            Regex rLanguage = new Regex(reLanguage);
            Match mLanguage = rLanguage.Match(xml);

            if (mLanguage.Success && mLanguage.Groups.Count > 0)
            {
                string language = mLanguage.Groups[1].Value;
                language = language.Trim();
                if (!string.IsNullOrEmpty(language))
                    Language = language;
            }

            //<Category>
            string reGenre = @"<Category.*?>(.*?)</Category>";
            Regex rGenre = new Regex(reGenre);
            // Every Category match is scanned, but Genre is set only while it is still empty, so
            // the first non-empty category wins and a Genre set earlier is kept.
            MatchCollection mGenre = rGenre.Matches(xml);

            foreach (Match m in mGenre)
            {
                if (m.Success && m.Groups.Count > 0)
                {
                    string genre = m.Groups[1].Value;
                    genre = genre.Trim();
                    if (!string.IsNullOrEmpty(genre) && string.IsNullOrEmpty(Genre))
                        Genre = genre;
                }
            }
 
            //<CreationDate>
            string reDate = @"<CreationDate.*?>(.*?)</CreationDate>";
            Regex rDate = new Regex(reDate);
            Match mDate = rDate.Match(xml);

            if (mDate.Success && mDate.Groups.Count > 0)
            {
                string date = mDate.Groups[1].Value;
                date = date.Trim();
                if (!string.IsNullOrEmpty(date))
                {
                    DateTime dt;
                    // TryParse uses the current culture, and an unparsable date leaves Date unset.
                    if (DateTime.TryParse(date, out dt))
                        Date = dt;
                }
            }

            //<FreeText>
            string reDescription = @"<FreeText.*?>(.*?)</FreeText>";
            Regex rDescription = new Regex(reDescription);
            Match mDescription = rDescription.Match(xml);

            if (mDescription.Success && mDescription.Groups.Count > 0)
            {
                string description = mDescription.Groups[1].Value;
                description = description.Trim();
                if (!string.IsNullOrEmpty(description))
                    Description = description;
            }
   
            //<ISBNPrintable>9784022502214</ISBNPrintable>
            string reISBN_p = @"<ISBNPrintable.*?>(.*?)</ISBNPrintable>";
            Regex rISBN_p = new Regex(reISBN_p);
            Match mISBN_p = rISBN_p.Match(xml);

            if (mISBN_p.Success && mISBN_p.Groups.Count > 0)
            {
                string isbn = mISBN_p.Groups[1].Value;
                // Hyphens and spaces are removed before checking, so a grouped ISBN is tested as
                // bare digits. A valid 10-digit value also fills ISBN_13 by conversion, a valid
                // 13-digit value fills ISBN_10, and a value failing both checks changes nothing.
                isbn = isbn.Trim().Replace("-",string.Empty).Replace(" ",string.Empty);

                if (!string.IsNullOrEmpty(isbn))
                {
                    if(ISBN.CheckISBN10(isbn))
                    {
                        ISBN_10 = isbn;
                        ISBN_13 = ISBN.ConvertISBN10toISBN13(isbn);
                    }
                    else if (ISBN.CheckISBN13(isbn))
                    {
                        ISBN_10 = ISBN.ConvertISBN13toISBN10(isbn);
                        ISBN_13 = isbn;
                    }
                }
            }

            //<ISBNValue>
            string reISBN_v = @"<ISBNValue.*?>(.*?)</ISBNValue>";
            // ISBNValue is handled the same way but runs second, so a valid ISBNValue overwrites
            // what ISBNPrintable set.
            Regex rISBN_v = new Regex(reISBN_v);
            Match mISBN_v = rISBN_v.Match(xml);

            if (mISBN_v.Success && mISBN_v.Groups.Count > 0)
            {
                string isbn = mISBN_v.Groups[1].Value;
                isbn = isbn.Trim().Replace("-", string.Empty).Replace(" ", string.Empty);

                if (!string.IsNullOrEmpty(isbn))
                {
                    if (ISBN.CheckISBN10(isbn))
                    {
                        ISBN_10 = isbn;
                        ISBN_13 = ISBN.ConvertISBN10toISBN13(isbn);
                    }
                    else if (ISBN.CheckISBN13(isbn))
                    {
                        ISBN_10 = ISBN.ConvertISBN13toISBN10(isbn);
                        ISBN_13 = isbn;
                    }
                }
            }

            //<Page>
            string rePages = @"<Page.*?>(.*?)</Page>";
            // Pages keeps the text as found, with no numeric parsing.
            Regex rPages = new Regex(rePages);
            Match mPages = rPages.Match(xml);

            if (mPages.Success && mPages.Groups.Count > 0)
            {
                string pages = mPages.Groups[1].Value;
                pages = pages.Trim();
                if (!string.IsNullOrEmpty(pages))
                    Pages = pages;
            }
     
        }

        /// <summary>
        /// True when the first N bytes of A and B are equal; both arrays must hold at least N
        /// bytes, or indexing throws.
        /// </summary>
        private bool ACompare(byte[] A, byte[] B, int N)
        {
            for (int i = 0; i < N; ++i)
                if (A[i] != B[i])
                    return false;
            return true;
        }
    }
}
