using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Geometry;
using App.Archive;
using Configuration;
using Imaging;
using Shapes;
using Xunit;

namespace ObteNor.ImageToPDF.Tests
{
    public class WriterRulesTests
    {
        private static ImageBase Jpeg(int width, int height)
        {
            // The pixels are never set. Only the dimensions matter.
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            }
            // Rewinds so the image is read from its first byte.
            jpeg.Position = 0;
            return ImageBase.GetInstance(jpeg);
        }

        private static byte[] WriteDocument(Action<IndexContext, DrawingContext> draw)
        {
            // A4 with all four margins zero.
            IndexContext doc = new IndexContext(PageSizes.A4, 0f, 0f, 0f, 0f);
            MemoryStream output = new MemoryStream();
            ArchiveReader writer = ArchiveReader.Open(doc, output);
            doc.Open();
            draw(doc, writer.GetBodyContent());
            // The output is read only after Close, which finishes the file.
            doc.Close();
            return output.ToArray();
        }

        [Fact]
        public void APageWithNothingDrawnIsNotWrittenAndTakesTheLatestSize()
        {
            byte[] pdf = WriteDocument((doc, cb) =>
            {
                // The first page has nothing drawn on it, so it is not written.
                doc.NewPage();
                // Set after that page ended, this size applies to the next page, the one with the
                // image.
                doc.SetPageSize(new IndexOptions(0f, 0f, 100f, 200f));
                doc.NewPage();
                cb.AddImage(Jpeg(30, 30));
                // The page after the image stays empty, so neither it nor the A5 size reaches the
                // file.
                doc.NewPage();
                doc.SetPageSize(PageSizes.A5);
            });

            Assert.Equal(new[] { new SizeF(100, 200) }, TestFiles.PageSizes(pdf));
            Assert.Contains("/Count 1", Encoding.ASCII.GetString(pdf));
        }

        [Fact]
        public void TheCrossReferenceTablePointsAtEachObject()
        {
            string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(WriteDocument((doc, cb) =>
            {
                cb.AddImage(Jpeg(30, 30));
                doc.NewPage();
                cb.AddImage(Jpeg(40, 30));
            }));

            // The file must end exactly with startxref, the offset, %%EOF and a newline.
            int xref = int.Parse(Regex.Match(pdf, @"startxref\n(\d+)\n%%EOF\n$").Groups[1].Value);
            // Entry 0 is the free head with generation 65535, followed by one in-use row per
            // object.
            Match section = Regex.Match(pdf.Substring(xref), @"^xref\n0 (\d+)\n0000000000 65535 f \n((?:\d{10} 00000 n \n)+)trailer\n");
            Assert.True(section.Success);
            string[] entries = section.Groups[2].Value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The count in the header includes entry 0, hence the minus one.
            Assert.Equal(int.Parse(section.Groups[1].Value) - 1, entries.Length);
            for (int i = 0; i < entries.Length; i++)
            {
                // Row i points at object i + 1. For example, the first row must land on "1 0 obj".
                Assert.StartsWith((i + 1) + " 0 obj\n", pdf.Substring(int.Parse(entries[i].Substring(0, 10))));
            }
        }

        [Theory]
        [InlineData(1, 300, 300)]
        [InlineData(2, 118, 300)]
        [InlineData(0, 1, 72)]
        [InlineData(-1, 0, 72)]
        public void TheJfifHeaderGivesTheResolution(int unit, int density, int dpi)
        {
            MemoryStream jpeg = new MemoryStream();
            // Start-of-image marker.
            jpeg.Write(new byte[] { 0xFF, 0xD8 }, 0, 2);
            if (unit >= 0)
            {
                // APP0 with length 16, version 1.1, the unit, then X and Y density big-endian and
                // no thumbnail.
                jpeg.Write(new byte[] { 0xFF, 0xE0, 0, 16, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, (byte)unit,
                    (byte)(density >> 8), (byte)density, (byte)(density >> 8), (byte)density, 0, 0 }, 0, 18);
            }
            // Frame header with 8-bit samples, height 20, width 30 and one component, then the end
            // marker.
            jpeg.Write(new byte[] { 0xFF, 0xC0, 0, 11, 8, 0, 20, 0, 30, 1, 1, 0x11, 0, 0xFF, 0xD9 }, 0, 15);
            jpeg.Position = 0;

            ImageBase image = ImageBase.GetInstance(jpeg);

            Assert.Equal(dpi, image.GetDpiX());
            // The scaled size stays 30 by 20 whatever the resolution.
            Assert.Equal(30f, image.GetScaledWidth());
            Assert.Equal(20f, image.GetScaledHeight());
        }

        [Fact]
        public void AnImageThatIsNotAJpegIsRefused()
        {
            // Only the PNG signature's start. ThrowsAny also accepts IOException subtypes.
            Assert.ThrowsAny<IOException>(() => ImageBase.GetInstance(new MemoryStream(Encoding.ASCII.GetBytes("\x89PNG\r\n"))));
        }
    }
}
