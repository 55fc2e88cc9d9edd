using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ObteNor.ImageToPDF.Tests
{
    /// <summary>Images made for the tests, and what a written PDF's bytes say of its pages.</summary>
    internal static class TestFiles
    {
        public static string Png(string folder, string name, int width, int height)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.SteelBlue);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// An uncompressed RGB TIFF with one page per size, written byte by byte (libgdiplus
        /// cannot save a multi-page TIFF).
        /// </summary>
        public static string Tiff(string folder, string name, params Size[] pages)
        {
            MemoryStream tiff = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tiff);
            w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
            w.Write(0);
            long nextPointer = 4;
            foreach (Size page in pages)
            {
                int strip = page.Width * page.Height * 3;
                long data = tiff.Position;
                w.Write(new byte[strip]);
                long bits = tiff.Position;
                w.Write((short)8);
                w.Write((short)8);
                w.Write((short)8);
                if (tiff.Position % 2 == 1)
                {
                    tiff.WriteByte(0);
                }
                long ifd = tiff.Position;
                tiff.Position = nextPointer;
                w.Write((int)ifd);
                tiff.Position = ifd;
                int[,] entries = { { 256, 4, 1, page.Width }, { 257, 4, 1, page.Height }, { 258, 3, 3, (int)bits }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 },
                    { 273, 4, 1, (int)data }, { 277, 3, 1, 3 }, { 278, 4, 1, page.Height }, { 279, 4, 1, strip } };
                w.Write((short)entries.GetLength(0));
                for (int i = 0; i < entries.GetLength(0); i++)
                {
                    w.Write((short)entries[i, 0]);
                    w.Write((short)entries[i, 1]);
                    w.Write(entries[i, 2]);
                    w.Write(entries[i, 3]);
                }
                nextPointer = tiff.Position;
                w.Write(0);
            }
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, tiff.ToArray());
            return path;
        }

        /// <summary>The MediaBox of each page object, in the order the file holds them.</summary>
        public static List<SizeF> PageSizes(byte[] pdf)
        {
            List<SizeF> sizes = new List<SizeF>();
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(pdf);
            foreach (Match m in Regex.Matches(text, @"/MediaBox \[0 0 ([\d.]+) ([\d.]+)\]"))
            {
                sizes.Add(new SizeF(float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value)));
            }
            return sizes;
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "imagetopdf-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
