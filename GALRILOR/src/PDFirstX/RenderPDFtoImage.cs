using System.Drawing;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace SoltaRia.GALRILOR.PDFirstX
{
    /// <summary>
    /// Takes a cover picture from a page of a PDF. PDFsharp reads PDF files but cannot draw a page,
    /// so this returns the largest JPEG picture placed on the page (a scanned page usually is one),
    /// or null when the page has none or the file can't be read.
    /// </summary>
    public static class RenderPDFtoImage
    {
        public static Bitmap GetFirstPagefromPDF(string path)
        {
            return GetPagefromPDF(path, 1);
        }

        /// <summary>
        /// page counts from 1.
        /// </summary>
        public static Bitmap GetPagefromPDF(string path, int page)
        {
            try
            {
                using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                {
                    if (page < 1 || page > document.PageCount) return null;
                    PdfDictionary resources = document.Pages[page - 1].Elements.GetDictionary("/Resources");
                    PdfDictionary xObjects = resources == null ? null : resources.Elements.GetDictionary("/XObject");
                    if (xObjects == null) return null;
                    byte[] best = null;
                    int bestArea = 0;
                    foreach (PdfItem item in xObjects.Elements.Values)
                    {
                        PdfReference reference = item as PdfReference;
                        PdfDictionary image = reference == null ? null : reference.Value as PdfDictionary;
                        if (image == null || image.Stream == null || image.Elements.GetName("/Subtype") != "/Image") continue;
                        PdfItem filter = image.Elements["/Filter"];
                        if (filter == null || filter.ToString() != "/DCTDecode") continue;
                        int area = image.Elements.GetInteger("/Width") * image.Elements.GetInteger("/Height");
                        if (area > bestArea)
                        {
                            bestArea = area;
                            best = image.Stream.Value;
                        }
                    }
                    return best == null ? null : new Bitmap(new MemoryStream(best));
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
