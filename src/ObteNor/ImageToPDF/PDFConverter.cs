/*
 * Builds PDFs from raster images, either as a new document or by adding pages to the end of an
 * existing PDF file. Each public entry point first checks its input array and sets up the document
 * objects. It then loads each source into a Bitmap and passes it to AppendImage for new documents
 * or to InsertImage for existing files. Both helpers split multi-page images into frames, stamp
 * each frame with a fixed red text through AddNotAllowedText, re-encode it as JPEG and give it its
 * own page. The shared PageSizeType setting chooses either a fixed paper size, with images
 * stretched to the page, or pages sized to each image.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Configuration;
using App.Archive;
using Shapes;
using Imaging;
using Geometry;
using PdfReading;

namespace ObteNor.ImageToPDF
{
    public class PDFConverter
    {
        /// <summary>
        /// Layout mode read by GetPageSize when a document is created and by both helpers on every
        /// page; it is A4 until set through PageSizeType.
        /// </summary>
        private PageSizeMode _pageSizeType;

        public PDFConverter()
        {
            _pageSizeType = PageSizeMode.A4;
        }

        /// <summary>
        /// Writes a new PDF to outFile with one page per image frame, in array order. A null or
        /// empty array throws before any file is opened. Any later failure is replaced by an
        /// exception with a fixed message and no inner exception, so callers see only that message.
        /// </summary>
        public void CreatePDF(string[] imageFiles, string outFile)
        {
            if (imageFiles == null || imageFiles.Length == 0)
            {
                throw new Exception("传入的图像文件不能为空");
            }

            try
            {
                // The starting page size comes from GetPageSize. In ImageSize mode that is A4, but
                // AppendImage sets a new size before each page is started.
                IndexContext doc = new IndexContext(GetPageSize(_pageSizeType), 0f, 0f, 0f, 0f);
                using FileStream output = new FileStream(outFile, FileMode.Create);
                // The FileStream above uses FileMode.Create, so an existing file at outFile is
                // truncated. The writer is bound to the document and stream before doc.Open, and
                // the body content is fetched only after it.
                ArchiveReader writer = ArchiveReader.Open(doc, output);
                doc.Open();
                DrawingContext cb = writer.GetBodyContent();
                
                for (int i = 0; i  < imageFiles.Length; i++)
                {
                    using Bitmap img = new Bitmap(imageFiles[i]);
                    // Each Bitmap is disposed at the end of its iteration, after AppendImage has
                    // re-encoded it into a separate stream.
                    AppendImage(doc, writer, cb, img);
                }

                // Close runs inside the using scope of the FileStream, so the document is finished
                // while the output stream is still open.
                doc.Close();
            }
            catch (Exception)
            {
                throw new Exception("PDF转换过程中异常！");
            }
        }

        /// <summary>
        /// Same steps as the file overload, but the output goes into outStream, which this method
        /// does not dispose itself; the caller keeps ownership of it.
        /// </summary>
        public void CreatePDF(string[] imageFiles, System.IO.Stream outStream)
        {
            if (imageFiles == null || imageFiles.Length == 0)
            {
                throw new Exception("传入的图像文件不能为空");
            }

            try
            {
                IndexContext doc = new IndexContext(GetPageSize(_pageSizeType), 0f, 0f, 0f, 0f);
                ArchiveReader writer = ArchiveReader.Open(doc, outStream);
                doc.Open();
                DrawingContext cb = writer.GetBodyContent();
                for (int i = 0; i  < imageFiles.Length; i++)
                {
                    using Bitmap img = new Bitmap(imageFiles[i]);
                    AppendImage(doc, writer, cb, img);
                }
                doc.Close();
            }
            catch (Exception)
            {
                throw new Exception("PDF转换过程中异常！");
            }
        }

        /// <summary>
        /// Reads each image from a caller-supplied stream instead of a path. Only the Bitmaps built
        /// on these streams are disposed here, not the streams themselves.
        /// </summary>
        public void CreatePDF(System.IO.Stream[] imageStreams, string outFile)
        {
            
            if (imageStreams == null || imageStreams.Length == 0)
            {
                throw new Exception("传入的图像文件不能为空");
            }

            try
            {
                IndexContext doc = new IndexContext(GetPageSize(_pageSizeType), 0f, 0f, 0f, 0f);
                using FileStream output = new FileStream(outFile, FileMode.Create);
                ArchiveReader writer = ArchiveReader.Open(doc, output);
                doc.Open();
                DrawingContext cb = writer.GetBodyContent();
                
                for (int i = 0; i  < imageStreams.Length; i++)
                {
                    using Bitmap img = new Bitmap(imageStreams[i]);
                    AppendImage(doc, writer, cb, img);
                }

                doc.Close();
            }
            catch (Exception)
            {
                throw new Exception("PDF转换过程中异常！");
            }
        }

        /// <summary>
        /// Stream-in, stream-out variant; this method disposes neither the input streams nor
        /// outStream.
        /// </summary>
        public void CreatePDF(System.IO.Stream[] imageStreams, System.IO.Stream outStream)
        {
            if (imageStreams == null || imageStreams.Length == 0)
            {
                throw new Exception("传入的图像文件不能为空");
            }

            try
            {
                IndexContext doc = new IndexContext(GetPageSize(_pageSizeType), 0f, 0f, 0f, 0f);
                ArchiveReader writer = ArchiveReader.Open(doc, outStream);
                doc.Open();
                DrawingContext cb = writer.GetBodyContent();
                for (int i = 0; i  < imageStreams.Length; i++)
                {
                    using Bitmap img = new Bitmap(imageStreams[i]);
                    AppendImage(doc, writer, cb, img);
                }

                doc.Close();
            }
            catch (Exception)
            {
                throw new Exception("PDF转换过程中异常！");
            }
        }

        /// <summary>
        /// Adds one source image to an open document, one page per frame. Formats that cannot
        /// report a page-frame count make GetFrameCount throw, and that case is treated as a count
        /// of one. A count of one or less goes down the single-image branch.
        /// </summary>
        private void AppendImage(IndexContext doc, ArchiveReader writer, DrawingContext cb, Bitmap img)
        {
            try
            {
                int iPageCount = 0;
                try
                {
                    iPageCount = img.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                }
                catch (Exception)
                {
                    iPageCount = 1;
                }
                if (iPageCount > 1)
                {
                    for (int i = 0; i  < iPageCount; i++)
                    {
                        // Changing the active frame changes what the same Bitmap yields, so
                        // AddNotAllowedText has to run after this call to capture frame i.
                        img.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, i);
                        ImageBase iImg = ImageBase.GetInstance(AddNotAllowedText(img));
                        iImg.SetAbsolutePosition(0f, 0f);

                        // Converts pixels to points at 72 per inch. A 300 dpi scan gets 72/300*100
                        // = 24 percent, and a 72 dpi image stays at 100.
                        iImg.ScalePercent(72f / iImg.GetDpiX() * 100f);
                        // In ImageSize mode the page is resized and started before drawing, so the
                        // image lands on a page exactly its own scaled size.
                        if (_pageSizeType == PageSizeMode.ImageSize)
                        {
                            IndexOptions iPageSize = new IndexOptions(0f, 0f, iImg.GetScaledWidth(), iImg.GetScaledHeight());
                            doc.SetPageSize(iPageSize);
                            doc.NewPage();
                            cb.AddImage(iImg);
                        }
                        else
                        {
                            // Otherwise width and height are each set to the page's own, which
                            // stretches the image to the whole page. Here the image is drawn first
                            // and NewPage follows.
                            iImg.ScaleAbsoluteWidth(doc.GetPageSize().Width);
                            iImg.ScaleAbsoluteHeight(doc.GetPageSize().Height);
                            cb.AddImage(iImg);
                            doc.NewPage();
                        }
                    }
                }
                else
                {
                    // Single-frame path: the same stamping, scaling and placement as each frame in
                    // the loop above.
                    ImageBase iImg = ImageBase.GetInstance(AddNotAllowedText(img));
                    iImg.SetAbsolutePosition(0f, 0f);
                    iImg.ScalePercent(72f / iImg.GetDpiX() * 100f);
                    if (_pageSizeType == PageSizeMode.ImageSize)
                    {
                        IndexOptions iPageSize = new IndexOptions(0f, 0f, iImg.GetScaledWidth(), iImg.GetScaledHeight());
                        doc.SetPageSize(iPageSize);
                        doc.NewPage();
                        cb.AddImage(iImg);
                    }
                    else
                    {
                        iImg.ScaleAbsoluteWidth(doc.GetPageSize().Width);
                        iImg.ScaleAbsoluteHeight(doc.GetPageSize().Height);
                        cb.AddImage(iImg);
                        doc.NewPage();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including in stamping or JPEG encoding, is rethrown with the fixed
                // conversion message.
                throw new Exception("PDF转换过程中异常！");
            }
        }

        /// <summary>
        /// Adds pages for the given images after the last page of the PDF at pdfFile. The file is
        /// read through one stream, and a second, append-mode stream on the same path goes to the
        /// stamper. Calling Close after the loop completes the write.
        /// </summary>
        public void AppendToPDF(string[] imageFiles, string pdfFile)
        {
            if (imageFiles == null || imageFiles.Length == 0)
            {
                throw new Exception("传入的图像文件不能为空");
            }

            try
            {
                FileStream fs = new FileStream(pdfFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                PdfReader reader = new PdfReader(fs);
                using FileStream output = new FileStream(pdfFile, FileMode.Append, FileAccess.Write, FileShare.Write);
                PdfStamper ps = new PdfStamper(reader, output);
                for (int i = 0; i  < imageFiles.Length; i++)
                {
                    using Bitmap img = new Bitmap(imageFiles[i]);
                    // Each image is inserted and drawn before the next one is loaded, so the new
                    // pages follow array order.
                    InsertImage(reader, ps, img);
                }

                ps.Close();
            }
            catch (Exception)
            {
                throw new Exception("PDF添加页面过程中异常！");
            }
        }

        /// <summary>
        /// Stream-source variant of AppendToPDF; the input streams stay open after the call.
        /// </summary>
        public void AppendToPDF(System.IO.Stream[] imageStreams, string pdfFile)
        {
            if (imageStreams == null || imageStreams.Length == 0)
            {
                throw new Exception("传入的图像文件不能为空");
            }

            try
            {
                FileStream fs = new FileStream(pdfFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                PdfReader reader = new PdfReader(fs);
                using FileStream output = new FileStream(pdfFile, FileMode.Append, FileAccess.Write, FileShare.Write);
                PdfStamper ps = new PdfStamper(reader, output);
                for (int i = 0; i  < imageStreams.Length; i++)
                {
                    using Bitmap img = new Bitmap(imageStreams[i]);
                    InsertImage(reader, ps, img);
                }

                ps.Close();
            }
            catch (Exception)
            {
                throw new Exception("PDF添加页面过程中异常！");
            }
        }

        /// <summary>
        /// Adds one source image to the stamped PDF as one new page per frame, and draws each frame
        /// over its page. Frame counting and fallback work as in AppendImage.
        /// </summary>
        private void InsertImage(PdfReader reader, PdfStamper ps, Bitmap img)
        {
            try
            {
                int framecount = 0;
                try
                {
                    framecount = img.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                }
                catch (Exception)
                {
                    framecount = 1;
                }
                if (framecount > 1)
                {
                    for (int i = 0; i  < framecount; i++)
                    {
                        img.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, i);
                        ImageBase iImg = ImageBase.GetInstance(AddNotAllowedText(img));
                        iImg.SetAbsolutePosition(0f, 0f);

                        iImg.ScalePercent(72f / iImg.GetDpiX() * 100f);
                        IndexOptions iPageSize;
                        if (_pageSizeType == PageSizeMode.ImageSize)
                        {
                            iPageSize = new IndexOptions(0f, 0f, iImg.GetScaledWidth(), iImg.GetScaledHeight());
                            // One past the current page count puts the new page last: with a
                            // three-page file it is inserted before page 4 and becomes page 4.
                            ps.InsertPageBefore(reader.GetNumberOfPages() + 1, iPageSize);
                        }
                        else
                        {
                            // In fixed-size mode, both the stretch and the new page use the page
                            // size of the stamper's document, not the paper size that PageSizeType
                            // names.
                            iImg.ScaleAbsoluteWidth(ps.GetDocument().GetPageSize().Width);
                            iImg.ScaleAbsoluteHeight(ps.GetDocument().GetPageSize().Height);
                            ps.InsertPageBefore(reader.GetNumberOfPages() + 1, ps.GetDocument().GetPageSize());
                        }

                        // The page count is read again after the insert, so it names the page just
                        // added, and the image is drawn on that page's over-content.
                        DrawingContext cb = ps.GetOverContent(reader.GetNumberOfPages());
                        cb.AddImage(iImg);
                    }
                }
                else
                {
                    ImageBase iImg = ImageBase.GetInstance(AddNotAllowedText(img));
                    iImg.SetAbsolutePosition(0f, 0f);
                    iImg.ScalePercent(72f / iImg.GetDpiX() * 100f);

                    IndexOptions iPageSize;
                    if (_pageSizeType == PageSizeMode.ImageSize)
                    {
                        iPageSize = new IndexOptions(0f, 0f, iImg.GetScaledWidth(), iImg.GetScaledHeight());
                        ps.InsertPageBefore(reader.GetNumberOfPages() + 1, iPageSize);
                    }
                    else
                    {
                        iImg.ScaleAbsoluteWidth(ps.GetDocument().GetPageSize().Width);
                        iImg.ScaleAbsoluteHeight(ps.GetDocument().GetPageSize().Height);
                        ps.InsertPageBefore(reader.GetNumberOfPages() + 1, ps.GetDocument().GetPageSize());
                    }

                    DrawingContext cb = ps.GetOverContent(reader.GetNumberOfPages());
                    cb.AddImage(iImg);
                }
            }
            catch (Exception e)
            {
                // Unlike AppendImage, this helper writes the original exception to the console
                // before a fixed-message exception replaces it.
                Console.WriteLine(e.ToString());
                throw new Exception("PDF添加页面过程中异常！");
            }
        }

        /// <summary>
        /// Returns a rewound JPEG stream of the current frame of img, with a semi-transparent red
        /// text drawn across its middle. The drawing is done on img itself, so the caller's Bitmap
        /// is changed. Indexed images are the exception: a copy is drawn on instead, and it is
        /// disposed once saved.
        /// </summary>
        private Stream AddNotAllowedText(Image img)
        {
            bool isEnd = true;
            Image copy = null;

            // isEnd is set to true just above, so the stamp is drawn on every call.
            if (isEnd)
            {
                // An indexed image (a GIF, a palette PNG) gives no Graphics, so the stamp is drawn
                // on a full-colour copy of its current frame, and that copy is what is saved.
                if ((img.PixelFormat & PixelFormat.Indexed) != 0)
                {
                    img = copy = new Bitmap(img);
                }
                Graphics g = Graphics.FromImage(img);
                try
                {
                    // Integer division runs before the float conversion. A 1000-pixel-wide image
                    // gives a font size of 50, and so does a 1010-pixel one.
                    float width = img.Width / 20;
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    Font font = new Font("宋体", width);
                    // An alpha of 180 out of 255 lets the picture show through the red text.
                    Brush b = new SolidBrush(Color.FromArgb(180, 255, 0, 0));
                    // The text starts six font sizes left of centre, at half height. For a 1000 by
                    // 800 image that is x = 500 - 50*6 = 200 and y = 400.
                    g.DrawString("SAMPLEHOST.EXAMPLE", font, b, (img.Width / 2 - width * 6), img.Height / 2);
                    font.Dispose();
                    b.Dispose();
                    stringFormat.Dispose();
                }
                finally
                {
                    g.Dispose();
                }
            }

            MemoryStream fm = new MemoryStream();
            // The image is re-encoded as JPEG whatever its source format was.
            img.Save(fm, System.Drawing.Imaging.ImageFormat.Jpeg);
            // The copy is freed only after Save, because the save reads from it.
            if (copy != null)
            {
                copy.Dispose();
            }

            // Rewinding lets ImageBase.GetInstance read from the first byte; the stream is
            // returned open.
            fm.Seek(0, System.IO.SeekOrigin.Begin);
            return fm;
        }

        /// <summary>
        /// Maps the layout mode to a fixed page size. ImageSize has no paper size of its own and
        /// gets A4, which serves only as the starting size because AppendImage replaces it for each
        /// page. Any value not listed also falls back to A4.
        /// </summary>
        private IndexOptions GetPageSize(PageSizeMode pageSizeType)
        {
            switch (pageSizeType)
            {
                case PageSizeMode.Letter:
                    return PageSizes.Letter;
                case PageSizeMode.Note:
                    return PageSizes.Note;
                case PageSizeMode.Legal:
                    return PageSizes.Legal;
                case PageSizeMode.Tabloid:
                    return PageSizes.Tabloid;
                case PageSizeMode.Executive:
                    return PageSizes.Executive;
                case PageSizeMode.Postcard:
                    return PageSizes.Postcard;
                case PageSizeMode.A0:
                    return PageSizes.A0;
                case PageSizeMode.A1:
                    return PageSizes.A1;
                case PageSizeMode.A2:
                    return PageSizes.A2;
                case PageSizeMode.A3:
                    return PageSizes.A3;
                case PageSizeMode.A4:
                    return PageSizes.A4;
                case PageSizeMode.A5:
                    return PageSizes.A5;
                case PageSizeMode.A6:
                    return PageSizes.A6;
                case PageSizeMode.A7:
                    return PageSizes.A7;
                case PageSizeMode.A8:
                    return PageSizes.A8;
                case PageSizeMode.A9:
                    return PageSizes.A9;
                case PageSizeMode.A10:
                    return PageSizes.A10;
                case PageSizeMode.B0:
                    return PageSizes.B0;
                case PageSizeMode.B1:
                    return PageSizes.B1;
                case PageSizeMode.B2:
                    return PageSizes.B2;
                case PageSizeMode.B3:
                    return PageSizes.B3;
                case PageSizeMode.B4:
                    return PageSizes.B4;
                case PageSizeMode.B5:
                    return PageSizes.B5;
                case PageSizeMode.B6:
                    return PageSizes.B6;
                case PageSizeMode.B7:
                    return PageSizes.B7;
                case PageSizeMode.B8:
                    return PageSizes.B8;
                case PageSizeMode.B9:
                    return PageSizes.B9;
                case PageSizeMode.B10:
                    return PageSizes.B10;
                case PageSizeMode.Arch_E:
                    return PageSizes.Arch_E;
                case PageSizeMode.Arch_D:
                    return PageSizes.Arch_D;
                case PageSizeMode.Arch_C:
                    return PageSizes.Arch_C;
                case PageSizeMode.Arch_B:
                    return PageSizes.Arch_B;
                case PageSizeMode.Arch_A:
                    return PageSizes.Arch_A;
                case PageSizeMode.FoolscapA:
                    return PageSizes.FoolscapA;
                case PageSizeMode.FoolscapE:
                    return PageSizes.FoolscapE;
                case PageSizeMode.Halfletter:
                    return PageSizes.Halfletter;
                case PageSizeMode._11X17:
                    return PageSizes._11X17;
                case PageSizeMode.ID_1:
                    return PageSizes.ID_1;
                case PageSizeMode.ID_2:
                    return PageSizes.ID_2;
                case PageSizeMode.ID_3:
                    return PageSizes.ID_3;
                case PageSizeMode.Ledger:
                    return PageSizes.Ledger;
                case PageSizeMode.CrownQuarto:
                    return PageSizes.CrownQuarto;
                case PageSizeMode.LargeCrownQuarto:
                    return PageSizes.LargeCrownQuarto;
                case PageSizeMode.DemyQuarto:
                    return PageSizes.DemyQuarto;
                case PageSizeMode.RoyalQuarto:
                    return PageSizes.RoyalQuarto;
                case PageSizeMode.CrownOctavo:
                    return PageSizes.CrownOctavo;
                case PageSizeMode.LargeCrownOctavo:
                    return PageSizes.LargeCrownOctavo;
                case PageSizeMode.DemyOctavo:
                    return PageSizes.DemyOctavo;
                case PageSizeMode.RoyalOctavo:
                    return PageSizes.RoyalOctavo;
                case PageSizeMode.SmallPaperback:
                    return PageSizes.SmallPaperback;
                case PageSizeMode.PengiunSmallPaperback:
                    return PageSizes.PenguinSmallPaperback;
                case PageSizeMode.PenguinLargePaparback:
                    return PageSizes.PenguinLargePaperback;
                case PageSizeMode.ImageSize:
                    return PageSizes.A4;
                default:
                    return PageSizes.A4;
            }
        }

        /// <summary>
        /// The value is read on every page, not only at the start, so set it before a call; a
        /// change between calls affects only later conversions.
        /// </summary>
        public PageSizeMode PageSizeType
        {
            get { return _pageSizeType; }
            set { _pageSizeType = value; }
        }
    }
}
