using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Geometry;
using Codes;
using PdfObjects;
using PdfReading;
using Xunit;

namespace ObteNor.ImageToPDF.Tests
{
    public class AppendPdfTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own empty folder.
        /// </summary>
        private readonly string folder = TestFiles.TempFolder();

        private string CreatePdf(params string[] images)
        {
            // Always doc.pdf, so a second call in one test overwrites the first.
            string pdf = Path.Combine(folder, "doc.pdf");
            new PDFConverter().CreatePDF(images, pdf);
            return pdf;
        }

        private static SizeF PageSize(PdfReader reader, int page)
        {
            // Reads MediaBox from the page dictionary itself, not one inherited from the page
            // tree.
            PdfArray box = (PdfArray)((ElementBase)reader.Resolve(reader.GetPage(page))).GetEntry(new SymbolCode("MediaBox"));
            // Entries 2 and 3 are width and height only for boxes that start at 0 0.
            return new SizeF(float.Parse(box[2].ToString()), float.Parse(box[3].ToString()));
        }

        [Fact]
        public void FilesBecomeNewLastPagesAfterTheUnchangedOriginal()
        {
            string png = TestFiles.Png(folder, "a.png", 40, 30);
            string pdf = CreatePdf(png, png);
            byte[] original = File.ReadAllBytes(pdf);

            // Two pages exist, and the PNG plus three TIFF frames add four more: 2 + 4 = 6.
            new PDFConverter().AppendToPDF(new[] { png, TestFiles.Tiff(folder, "c.tif", new Size(60, 40), new Size(40, 40), new Size(50, 70)) }, pdf);

            byte[] updated = File.ReadAllBytes(pdf);
            // The original bytes are an unchanged prefix, so the new pages come as an update
            // written after them.
            Assert.Equal(original, updated.Take(original.Length));
            PdfReader reader = new PdfReader(new MemoryStream(updated));
            Assert.Equal(6, reader.GetNumberOfPages());
            // Page 6 is the last TIFF frame (50 by 70), yet it is A4 in the default mode.
            Assert.Equal(new SizeF(595, 842), PageSize(reader, 6));
        }

        [Fact]
        public void StreamsInImageSizeModeAddPagesOfTheImagesSize()
        {
            string pdf = CreatePdf(TestFiles.Png(folder, "a.png", 40, 30));
            Stream[] images = { File.OpenRead(TestFiles.Png(folder, "b.png", 20, 50)) };

            // In ImageSize mode the new page takes the image's 20 by 50 pixels as its size.
            new PDFConverter { PageSizeType = PageSizeMode.ImageSize }.AppendToPDF(images, pdf);

            PdfReader reader = new PdfReader(File.OpenRead(pdf));
            Assert.Equal(2, reader.GetNumberOfPages());
            Assert.Equal(new SizeF(20, 50), PageSize(reader, 2));
        }

        [Fact]
        public void NoImagesAndAFileThatIsNotAPdfEndInTheConvertersMessages()
        {
            string png = TestFiles.Png(folder, "a.png", 40, 30);
            string text = Path.Combine(folder, "text.pdf");
            File.WriteAllText(text, "not a pdf");

            // Assert.Throws matches the exact type, so both failures must be a plain Exception.
            // The first is for an empty list.
            Assert.Equal("传入的图像文件不能为空", Assert.Throws<Exception>(() => new PDFConverter().AppendToPDF(new string[0], text)).Message);
            // This one is for a file that does not read as a PDF.
            Assert.Equal("PDF添加页面过程中异常！", Assert.Throws<Exception>(() => new PDFConverter().AppendToPDF(new[] { png }, text)).Message);
        }

        [Fact]
        public void ASecondUpdateIsReadThroughTheChainWithTheNewestPageTree()
        {
            string png = TestFiles.Png(folder, "a.png", 40, 30);
            string pdf = CreatePdf(png);

            new PDFConverter().AppendToPDF(new[] { png }, pdf);
            new PDFConverter().AppendToPDF(new[] { png, png }, pdf);

            string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            // Split yields one piece more than there are markers. Three markers mean the original
            // plus two updates.
            Assert.Equal(3, text.Split(new[] { "startxref" }, StringSplitOptions.None).Length - 1);
            // 1 + 1 + 2 = 4 pages, read through the newest page tree.
            Assert.Equal(4, new PdfReader(File.OpenRead(pdf)).GetNumberOfPages());
        }

        [Fact]
        public void AFileWithACrossReferenceStreamAndAnObjectStreamTakesPages()
        {
            string pdf = Path.Combine(folder, "objstm.pdf");
            File.WriteAllBytes(pdf, TestFiles.PdfWithObjectStream());

            new PDFConverter().AppendToPDF(new[] { TestFiles.Png(folder, "a.png", 40, 30) }, pdf);

            PdfReader reader = new PdfReader(File.OpenRead(pdf));
            Assert.Equal(2, reader.GetNumberOfPages());
            // The original 200 by 100 page keeps its size, and the new page is A4.
            Assert.Equal(new SizeF(200, 100), PageSize(reader, 1));
            Assert.Equal(new SizeF(595, 842), PageSize(reader, 2));
        }

        [Fact]
        public void PagesGoBeforeAnExistingPageOrAfterTheLast()
        {
            string pdf = CreatePdf(TestFiles.Png(folder, "a.png", 40, 30), TestFiles.Png(folder, "b.png", 20, 50));
            PdfReader reader = new PdfReader(File.OpenRead(pdf));
            // FileMode.Append starts at the end of the file, so the stamper's output follows the
            // original bytes.
            PdfStamper stamper = new PdfStamper(reader, new FileStream(pdf, FileMode.Append));

            stamper.InsertPageBefore(1, new IndexOptions(0f, 0f, 100f, 100f));
            // 9 is past the three pages that exist at this point, so the page goes after the last
            // one.
            stamper.InsertPageBefore(9, new IndexOptions(0f, 0f, 300f, 300f));
            // The reader counts the inserted pages before Close writes them.
            Assert.Equal(4, reader.GetNumberOfPages());
            stamper.Close();

            reader = new PdfReader(File.OpenRead(pdf));
            // The two middle pages are A4 because CreatePdf uses the default mode, whatever the
            // image size.
            Assert.Equal(new[] { new SizeF(100, 100), new SizeF(595, 842), new SizeF(595, 842), new SizeF(300, 300) },
                Enumerable.Range(1, 4).Select(n => PageSize(reader, n)));
        }
    }
}
