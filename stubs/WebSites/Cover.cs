// Stand-in web sites: the cover images every site serves. Any image URL gets a small one-colour PNG whose
// colour comes from the URL, so each book's cover differs and the same URL always gives the same picture.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace WebSites
{
    public static class Cover
    {
        public static bool IsImageRequest(Request r)
        {
            string p = r.Path.ToLowerInvariant();
            return p.EndsWith(".jpg") || p.EndsWith(".png") || p.EndsWith(".gif") || r.Query.Contains("img=1");
        }

        /// <summary>
        /// Every image URL, .jpg and .gif included, gets a PNG sent as image/png, whereas the real
        /// sites send each cover's own picture in its own format.
        /// </summary>
        public static Response Image(string url)
        {
            const int w = 12, h = 18;
            int seed = url.Aggregate(17, (a, c) => a * 31 + c);
            var raw = new MemoryStream();
            for (int y = 0; y < h; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++)
                    raw.Write(new[] { (byte)seed, (byte)(seed >> 8), (byte)(seed >> 16) }, 0, 3);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", new byte[] { 0, 0, 0, w, 0, 0, 0, h, 8, 2, 0, 0, 0 });
            Chunk(png, "IDAT", Zlib(raw.ToArray()));
            Chunk(png, "IEND", new byte[0]);
            return new Response { ContentType = "image/png", Body = png.ToArray() };
        }

        static byte[] Zlib(byte[] data)
        {
            var z = new MemoryStream();
            z.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            using (var d = new DeflateStream(z, CompressionMode.Compress, true))
                d.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (byte x in data) { a = (a + x) % 65521; b = (b + a) % 65521; }
            Big(z, b << 16 | a);
            return z.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            Big(s, (uint)data.Length);
            s.Write(td, 0, td.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte x in td)
            {
                uint v = (crc ^ x) & 0xFF;
                for (int j = 0; j < 8; j++) v = (v & 1) != 0 ? 0xEDB88320 ^ (v >> 1) : v >> 1;
                crc = v ^ (crc >> 8);
            }
            Big(s, crc ^ 0xFFFFFFFF);
        }

        static void Big(Stream s, uint v) { s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4); }
    }
}
