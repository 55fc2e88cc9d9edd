using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace ObteNor.ImageToPDF.Tests
{
    public class CreatePdfTests
    {
        private readonly string folder = TestFiles.TempFolder();

        [Fact]
        public void FilesToFileGiveOneA4PageEachWithTheImageOverIt()
        {
            // A GIF loads with an indexed pixel format, on which no Graphics can draw the stamp.
            string gif = Path.Combine(folder, "c.gif");
            using (Image png = Image.FromFile(TestFiles.Png(folder, "c.png", 30, 30)))
            {
                png.Save(gif, ImageFormat.Gif);
            }
            string[] images = { TestFiles.Png(folder, "a.png", 40, 30), TestFiles.Png(folder, "b.png", 20, 50), gif };
            string output = Path.Combine(folder, "out.pdf");

            new PDFConverter().CreatePDF(images, output);

            byte[] pdf = File.ReadAllBytes(output);
            // The default mode gives every image an A4 page of 595 by 842, whatever its pixel
            // size.
            Assert.Equal(new[] { new SizeF(595, 842), new SizeF(595, 842), new SizeF(595, 842) }, TestFiles.PageSizes(pdf));
            // The image fills the page from the origin. The image number is not fixed, so only the
            // prefix is matched.
            Assert.Contains("q 595 0 0 842 0 0 cm /Im", System.Text.Encoding.ASCII.GetString(pdf));
        }

        [Fact]
        public void StreamsToStreamGiveTheSamePages()
        {
            MemoryStream output = new MemoryStream();
            Stream[] images = { File.OpenRead(TestFiles.Png(folder, "a.png", 40, 30)) };

            // Letter is 612 by 792. MemoryStream.ToArray still works if CreatePDF closed the
            // stream.
            new PDFConverter { PageSizeType = PageSizeMode.Letter }.CreatePDF(images, output);

            Assert.Equal(new[] { new SizeF(612, 792) }, TestFiles.PageSizes(output.ToArray()));
        }

        [Fact]
        public void ImageSizeGivesEachPageItsImagesSize()
        {
            string[] images = { TestFiles.Png(folder, "a.png", 40, 30), TestFiles.Png(folder, "b.png", 20, 50) };
            string output = Path.Combine(folder, "out.pdf");

            new PDFConverter { PageSizeType = PageSizeMode.ImageSize }.CreatePDF(images, output);

            // One point per pixel: 40 by 30 pixels give a 40 by 30 page.
            Assert.Equal(new[] { new SizeF(40, 30), new SizeF(20, 50) }, TestFiles.PageSizes(File.ReadAllBytes(output)));
        }

        [Fact]
        public void EachFrameOfAMultiPageTiffIsAPage()
        {
            string[] images = { TestFiles.Tiff(folder, "c.tif", new Size(60, 40), new Size(40, 40), new Size(50, 70)) };
            string output = Path.Combine(folder, "out.pdf");

            new PDFConverter { PageSizeType = PageSizeMode.ImageSize }.CreatePDF(images, output);

            // One page per frame, in frame order.
            Assert.Equal(new[] { new SizeF(60, 40), new SizeF(40, 40), new SizeF(50, 70) }, TestFiles.PageSizes(File.ReadAllBytes(output)));
        }

        [Fact]
        public void NoImagesAndUnreadableImagesEndInTheConvertersMessages()
        {
            string output = Path.Combine(folder, "out.pdf");
            string text = Path.Combine(folder, "text.txt");
            File.WriteAllText(text, "not an image");

            Assert.Equal("传入的图像文件不能为空", Assert.Throws<Exception>(() => new PDFConverter().CreatePDF(new string[0], output)).Message);
            // The .txt file does not load as an image, so conversion fails with this message.
            Assert.Equal("PDF转换过程中异常！", Assert.Throws<Exception>(() => new PDFConverter().CreatePDF(new[] { text }, output)).Message);
        }
    }
}
