/*
 * Turns a file name into a System.Drawing.Image of the icon Windows associates with its extension.
 * ".exe" gets icon 2 from Shell32.dll. Other extensions are followed through HKEY_CLASSES_ROOT,
 * from the extension key to its class key and then to DefaultIcon, which holds "path,index". If
 * any step fails, icon 0 from Shell32.dll is used instead. Every native icon handle is cloned into
 * a managed Icon and then destroyed, and ImageFromIcon disposes that Icon once it has been copied
 * into an image.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SoltaRia.GALRILOR
{
    public class ExtractIconClass
    {
        //Gets a handle to an executable file.
        [DllImport("Kernel32.dll")]
        public static extern int GetModuleHandle(string lpModuleName);

        //Retrieves the number of icons or the handle of the requested icon.
        [DllImport("Shell32.dll")]
        public static extern IntPtr ExtractIcon(int hInst, string FileName, int nIconIndex);

        //Function that Destroys an icon and frees any memory the icon occupied.
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);


        public static System.Drawing.Image GetIconImage(string fileName)
        {
            string ext = System.IO.Path.GetExtension(fileName);
            // A name with no extension gives null rather than a fallback icon.
            if (String.IsNullOrEmpty(ext))
                return null;
            System.Drawing.Icon ico;
            // The comparison is case-sensitive, so ".EXE" takes the registry path instead.
            if (ext == ".exe")
            {
                ico = GetSysIcon(2);
                return ImageFromIcon(ref ico);
            }
            Microsoft.Win32.RegistryKey extKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
            if (extKey != null)
            {
                string keyvalue = Convert.ToString(extKey.GetValue(""));
                // The extension key's default value names the class key, for example a ".txt" key
                // whose default value names another key. An empty value ends the lookup and goes
                // to the fallback icon.
                extKey = String.IsNullOrEmpty(keyvalue) ? null : Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(keyvalue);
                if (extKey != null)
                {
                    extKey = extKey.OpenSubKey("DefaultIcon");
                    if (extKey != null)
                    {
                        string icopath = Convert.ToString(extKey.GetValue(""));
                        // A value such as "C:\app\x.dll,3" splits into the file "C:\app\x.dll" and
                        // index 3. A value with no comma, or an index that does not parse, falls
                        // through to the fallback icon.
                        string[] icostr = icopath.Split(new char[] { ',' });
                       
                        int icI = 0;
                        if (icostr != null && icostr.Length > 1 && !String.IsNullOrEmpty(icostr[0]))
                        {
                            if (int.TryParse(icostr[1], out icI))
                            {
                                IntPtr intptr = ExtractIcon(GetModuleHandle(String.Empty), icostr[0], icI);
                                // ExtractIcon returns zero or one when it got no icon, so both are
                                // treated as a miss.
                                if (intptr != IntPtr.Zero && intptr != (IntPtr)1)
                                {
                                    // The clone owns its own copy, which lets the native handle be
                                    // destroyed straight away.
                                    ico = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(intptr).Clone();
                                    DestroyIcon(intptr);
                                    return ImageFromIcon(ref ico);
                                }
                            }
                        }
                    }
                }
            }
           
            ico = GetSysIcon(0);
            return ImageFromIcon(ref ico);
        }

        public static System.Drawing.Icon GetSysIcon(int icNo)
        {
            // The returned handle is used as it comes; the clone is kept and the native icon is
            // freed.
            IntPtr intptr = ExtractIcon(GetModuleHandle(String.Empty), "Shell32.dll", icNo);
            System.Drawing.Icon ico = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(intptr).Clone();
            DestroyIcon(intptr);
            return ico;
        }
        /// <summary>
        /// The icon is taken by ref and disposed here, so callers must not use it after this
        /// returns. The image is read back from an ImageList sized to the icon.
        /// </summary>
        private static System.Drawing.Image ImageFromIcon(ref  System.Drawing.Icon icon)
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = icon.Size;
            imgList.Images.Add(icon);
            if (imgList.Images.Count > 0)
            {
                System.Drawing.Image img = imgList.Images[0];
                icon.Dispose();
                return img;
            }
            return null;
        }
    }
}
