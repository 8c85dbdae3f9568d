/*
 * Renders a PDF through Ghostscript's C API: each call starts a fresh interpreter instance in Run,
 * passes it command-line style arguments and tears it down, so calls share nothing but the PDF
 * path. getPageCount has Ghostscript run PostScript that opens the PDF and prints its page count,
 * which Run captures from stdout. CreatePage has the png16m device write one page to a temporary
 * file, which is read into memory and then deleted.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SoltaRia.GALRILOR.TDBook
{
    /// <summary>
    /// A PDF book whose pages Ghostscript renders (gsdll32.dll, installed apart from the program;
    /// the Options window links to its download). Without it every call throws.
    /// </summary>
    public class GSBook
    {
        /// <summary>
        /// Ghostscript calls this with a buffer and its length; the return value is how many bytes
        /// were handled.
        /// </summary>
        private delegate int StdioCallback(IntPtr caller_handle, IntPtr buf, int len);

        [DllImport("gsdll32.dll")]
        private static extern int gsapi_new_instance(out IntPtr pinstance, IntPtr caller_handle);

        [DllImport("gsdll32.dll")]
        private static extern int gsapi_set_stdio(IntPtr instance, StdioCallback stdin_fn, StdioCallback stdout_fn, StdioCallback stderr_fn);

        [DllImport("gsdll32.dll")]
        private static extern int gsapi_init_with_args(IntPtr instance, int argc, string[] argv);

        [DllImport("gsdll32.dll")]
        private static extern int gsapi_exit(IntPtr instance);

        [DllImport("gsdll32.dll")]
        private static extern void gsapi_delete_instance(IntPtr instance);

        /// <summary>
        /// What Ghostscript returns after the "quit" operator.
        /// </summary>
        private const int gs_error_Quit = -101;

        private readonly string pdf;

        public GSBook(string pdfPath)
        {
            pdf = pdfPath;
        }

        public int getPageCount()
        {
            // NOSAFER lets the PostScript open the file named by PDFname; the closing quit makes
            // Ghostscript return gs_error_Quit, which Run accepts.
            string output = Run("-q", "-dNODISPLAY", "-dNOSAFER", "-sPDFname=" + pdf, "-c", "PDFname (r) file runpdfbegin pdfpagecount = quit");
            // The = operator prints the count and a newline, hence Trim; any other output makes
            // Convert.ToInt32 throw.
            return Convert.ToInt32(output.Trim());
        }

        /// <summary>
        /// Renders page (1 is the first) at 96 DPI. The image is frozen, so it may be made on a
        /// worker thread.
        /// </summary>
        public ImageSource CreatePage(int page)
        {
            string png = Path.GetTempFileName();
            try
            {
                // First and last page are the same, so page 3 gives -dFirstPage=3 -dLastPage=3 and
                // a single image.
                Run("-q", "-dSAFER", "-dBATCH", "-dNOPAUSE", "-sDEVICE=png16m", "-r96", "-dFirstPage=" + page, "-dLastPage=" + page, "-sOutputFile=" + png, pdf);
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                // Reading the bytes first lets the finally block delete the file; OnLoad decodes
                // them at EndInit.
                image.StreamSource = new MemoryStream(File.ReadAllBytes(png));
                image.EndInit();
                image.Freeze();
                return image;
            }
            finally
            {
                File.Delete(png);
            }
        }

        /// <summary>
        /// Runs one Ghostscript instance with args and returns what it printed to stdout.
        /// </summary>
        private static string Run(params string[] args)
        {
            StringBuilder output = new StringBuilder();
            // Stdin gives no input; stderr output is dropped but reported as fully handled.
            StdioCallback stdin = (h, buf, len) => 0;
            StdioCallback stdout = (h, buf, len) => { output.Append(Marshal.PtrToStringAnsi(buf, len)); return len; };
            StdioCallback stderr = (h, buf, len) => len;
            IntPtr instance;
            if (gsapi_new_instance(out instance, IntPtr.Zero) < 0)
            {
                throw new InvalidOperationException("Ghostscript could not start.");
            }
            try
            {
                gsapi_set_stdio(instance, stdin, stdout, stderr);
                string[] argv = new string[args.Length + 1];
                // Ghostscript skips argv[0] as the program name, as a C main does.
                argv[0] = "gs";
                args.CopyTo(argv, 1);
                int code = gsapi_init_with_args(instance, argv.Length, argv);
                // The instance is exited before its result is checked, so it is shut down even
                // when the call failed.
                gsapi_exit(instance);
                if (code < 0 && code != gs_error_Quit)
                {
                    throw new InvalidOperationException(string.Format("Ghostscript failed ({0}).", code));
                }
            }
            finally
            {
                gsapi_delete_instance(instance);
            }
            // Native code holds only function pointers to these delegates, which do not keep them
            // alive; without these calls the garbage collector could collect them while
            // Ghostscript is still calling them.
            GC.KeepAlive(stdin);
            GC.KeepAlive(stdout);
            GC.KeepAlive(stderr);
            return output.ToString();
        }
    }
}
