using System;
using System.Drawing;
using System.IO;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Reads the size of a PNG, JPEG, GIF or BMP image from its file header, without decoding the
    /// picture. Other files throw an ArgumentException.
    /// </summary>
    public static class ImageHeader
    {
        public static Size GetDimensions(string path)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                byte[] head = reader.ReadBytes(26);
                if (head.Length >= 24 && head[0] == 0x89 && head[1] == 'P' && head[2] == 'N' && head[3] == 'G')
                {
                    // IHDR, the first chunk, holds width and height big-endian at 16 and 20.
                    return new Size(BigEndian(head, 16, 4), BigEndian(head, 20, 4));
                }
                if (head.Length >= 10 && head[0] == 'G' && head[1] == 'I' && head[2] == 'F')
                {
                    return new Size(head[6] | head[7] << 8, head[8] | head[9] << 8);
                }
                if (head.Length >= 26 && head[0] == 'B' && head[1] == 'M')
                {
                    // A negative height marks a top-down bitmap.
                    return new Size(BitConverter.ToInt32(head, 18), Math.Abs(BitConverter.ToInt32(head, 22)));
                }
                if (head.Length >= 2 && head[0] == 0xFF && head[1] == 0xD8)
                {
                    return JpegDimensions(reader);
                }
            }
            throw new ArgumentException("Unknown image format: " + path, "path");
        }

        /// <summary>
        /// Walks the JPEG segments up to the start-of-frame marker, which holds height and width.
        /// </summary>
        private static Size JpegDimensions(BinaryReader reader)
        {
            reader.BaseStream.Position = 2;
            while (true)
            {
                if (reader.ReadByte() != 0xFF) continue;
                byte marker = reader.ReadByte();
                while (marker == 0xFF) marker = reader.ReadByte();
                if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) continue;
                byte[] length = reader.ReadBytes(2);
                int segment = BigEndian(length, 0, 2);
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    byte[] frame = reader.ReadBytes(5);
                    return new Size(BigEndian(frame, 3, 2), BigEndian(frame, 1, 2));
                }
                reader.BaseStream.Seek(segment - 2, SeekOrigin.Current);
            }
        }

        private static int BigEndian(byte[] bytes, int offset, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++) value = value << 8 | bytes[offset + i];
            return value;
        }
    }
}
