using System;
using System.Linq;
using System.IO;

namespace SoltaRia.GALRILOR {
    /// <summary>
    /// Copy File Callback method, provide to CopyWithProgress methods as a progress indicator.
    /// </summary>
    /// <param name="source">Copy from FileInfo object.</param>
    /// <param name="destination">Copy to FileInfo object.</param>
    /// <param name="state">User define object he pass to CopyWithProgress methods.</param>
    /// <param name="totalFileSize">Copy file total size, unit is byte, read from source.Length.</param>
    /// <param name="totalBytesTransferred">Current copied bytes.</param>
    /// <returns></returns>
    public delegate CopyFileCallbackAction CopyFileCallback(
        FileInfo source, FileInfo destination, Object state,
        long totalFileSize, long totalBytesTransferred);
}
