using System;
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
                    // Fills every pixel, so the image has content. Only the size matters to the
                    // tests.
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
            // "II" marks little-endian order, which matches BinaryWriter, followed by 42.
            w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
            // The first IFD offset belongs at byte 4. It is patched below once that IFD's position
            // is known.
            w.Write(0);
            // Where the next IFD's offset must be written: 4 for the first, then the slot after
            // each IFD's entries.
            long nextPointer = 4;
            foreach (Size page in pages)
            {
                // 3 bytes per pixel, so 60 by 40 gives 7200 zero bytes.
                int strip = page.Width * page.Height * 3;
                long data = tiff.Position;
                w.Write(new byte[strip]);
                // Three bits-per-sample values need 6 bytes, more than an entry holds, so they sit
                // here and the entry points at them.
                long bits = tiff.Position;
                w.Write((short)8);
                w.Write((short)8);
                w.Write((short)8);
                // TIFF wants each IFD at an even offset, so one pad byte goes in after an odd
                // length.
                if (tiff.Position % 2 == 1)
                {
                    tiff.WriteByte(0);
                }
                long ifd = tiff.Position;
                // Goes back to fill the previous pointer, then returns to write this IFD.
                tiff.Position = nextPointer;
                w.Write((int)ifd);
                tiff.Position = ifd;
                // Tags ascend, as TIFF requires. Type 3 is SHORT and 4 is LONG. Rows per strip
                // equal the height, so each page is one strip.
                int[,] entries = { { 256, 4, 1, page.Width }, { 257, 4, 1, page.Height }, { 258, 3, 3, (int)bits }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 },
                    { 273, 4, 1, (int)data }, { 277, 3, 1, 3 }, { 278, 4, 1, page.Height }, { 279, 4, 1, strip } };
                w.Write((short)entries.GetLength(0));
                for (int i = 0; i < entries.GetLength(0); i++)
                {
                    w.Write((short)entries[i, 0]);
                    w.Write((short)entries[i, 1]);
                    w.Write(entries[i, 2]);
                    // A SHORT value written as a 4-byte int lands in the field's first two bytes
                    // because the order is little-endian.
                    w.Write(entries[i, 3]);
                }
                // This slot stays 0, ending the chain, unless another page patches it.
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
            // ISO-8859-1 maps each byte to one char, so binary stream data cannot shift or break
            // the text matched below.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(pdf);
            // Matches only boxes written exactly as "[0 0 w h]" with single spaces.
            foreach (Match m in Regex.Matches(text, @"/MediaBox \[0 0 ([\d.]+) ([\d.]+)\]"))
            {
                sizes.Add(new SizeF(float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value)));
            }
            return sizes;
        }

        /// <summary>
        /// A one-page PDF 1.5 whose catalog and page tree sit in an object stream, indexed by a
        /// cross-reference stream.
        /// </summary>
        public static byte[] PdfWithObjectStream()
        {
            MemoryStream pdf = new MemoryStream();
            // Indexed by object number. Slots 2 and 3 stay 0 because those objects live inside the
            // object stream.
            long[] offsets = new long[6];
            // text.Length works as a byte count only because every text is ASCII, one byte per
            // char.
            Action<string> write = text => pdf.Write(Encoding.ASCII.GetBytes(text), 0, text.Length);
            write("%PDF-1.5\n");
            string objects = "<</Type /Catalog /Pages 3 0 R>> <</Type /Pages /Kids [4 0 R] /Count 1>>";
            // Object 2 sits at offset 0 and object 3 at 32: the catalog is 31 chars, then one
            // space.
            string header = "2 0 3 32 ";
            offsets[1] = pdf.Position;
            // First is 9 (the header's length) and Length is 9 + 71 = 80.
            write("1 0 obj\n<</Type /ObjStm /N 2 /First " + header.Length + " /Length " + (header.Length + objects.Length) + ">>\nstream\n" + header + objects + "\nendstream\nendobj\n");
            offsets[4] = pdf.Position;
            write("4 0 obj\n<</Type /Page /Parent 3 0 R /MediaBox [0 0 200 100]>>\nendobj\n");
            offsets[5] = pdf.Position;
            // Six entries of 1 + 2 + 1 bytes give 24, matching /W [1 2 1] and /Length 24.
            byte[] entries = new byte[6 * 4];
            // Rows are type, second field, third field. Type 1 gives a file offset. Type 2 gives
            // object stream 1 and the index in it, so objects 2 and 3 are at indexes 0 and 1.
            int[,] fields = { { 0, 0, 255 }, { 1, (int)offsets[1], 0 }, { 2, 1, 0 }, { 2, 1, 1 }, { 1, (int)offsets[4], 0 }, { 1, (int)offsets[5], 0 } };
            for (int i = 0; i < 6; i++)
            {
                entries[i * 4] = (byte)fields[i, 0];
                // The offset is written big-endian in two bytes, so the file must stay under 65536
                // bytes.
                entries[i * 4 + 1] = (byte)(fields[i, 1] >> 8);
                entries[i * 4 + 2] = (byte)fields[i, 1];
                entries[i * 4 + 3] = (byte)fields[i, 2];
            }
            // Size 6 covers objects 0 to 5. Root 2 is the catalog inside the object stream.
            write("5 0 obj\n<</Type /XRef /Size 6 /W [1 2 1] /Root 2 0 R /Length 24>>\nstream\n");
            pdf.Write(entries, 0, entries.Length);
            write("\nendstream\nendobj\nstartxref\n" + offsets[5] + "\n%%EOF\n");
            return pdf.ToArray();
        }

        public static string TempFolder()
        {
            // A random name keeps parallel tests and reruns from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "imagetopdf-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
