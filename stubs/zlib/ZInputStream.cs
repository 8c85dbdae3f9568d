// Stand-in for zlib.net's ZInputStream, which no registry serves: it inflates a zlib stream byte by byte
// with System.IO.Compression, after the two-byte zlib header.
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public class ZInputStream
    {
        private readonly DeflateStream inflater;

        public ZInputStream(Stream input)
        {
            input.ReadByte();
            input.ReadByte();
            inflater = new DeflateStream(input, CompressionMode.Decompress);
        }

        /// <summary>The next inflated byte, or -1 at the end of the data.</summary>
        public int Read()
        {
            return inflater.ReadByte();
        }

        public void Close()
        {
            inflater.Close();
        }
    }
}
