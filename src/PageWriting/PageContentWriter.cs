/*
 * Builds a page's content bytes into an in-memory stream, optionally through a compressor, then
 * records the stored length as an entry. The constructor writes, in order: a rotation prefix
 * chosen by the options, then the background, main and extra drawing contexts each wrapped in
 * shared open/close byte markers, then the trailing context unwrapped. The marker and rotation
 * byte arrays are static and are filled once by the static constructor before any instance uses
 * them.
 */
using System.IO;

namespace PageWriting
{
    class PageContentWriter : PdfObjects.PageContentBase
    {
        /// <summary>
        /// Shared by every instance; read-only in practice, since only the static constructor
        /// assigns these.
        /// </summary>
        internal static byte[] ItemOpenBytes;
        internal static byte[] ItemCloseBytes;
        internal static byte[] Rotate90Prefix;
        internal static byte[] Rotate180Prefix;
        internal static byte[] Rotate270Prefix;
        internal static byte[] RotationSuffix;

        /// <summary>
        /// All content is produced here, so the entries are complete once construction returns.
        /// backgroundContext, mainContext and trailingContext are dereferenced unconditionally and
        /// must not be null; extraContext may be null.
        /// </summary>
        internal PageContentWriter(Shapes.DrawingContext backgroundContext,
          Shapes.DrawingContext mainContext,
          Shapes.DrawingContext extraContext,
          Shapes.DrawingContext trailingContext,
          Geometry.IndexOptions options)
        {
            Bootstrap.Bootstrapper.Initialize();
            // The stream handed to the writes below: the compressor over contentStream, or
            // contentStream itself.
            Stream output = null;
            contentStream = new MemoryStream(); 
            if (Configuration.IndexContext.CompressContent)
            {
                compressed = true;
                int compressionValue;
                // The compression level comes from the extra context's writer when one is given,
                // otherwise from the main context's writer.
                if (extraContext != null)
                {
                    compressionValue = extraContext.GetWriter().GetCompressionLevel();
                }
                else
                {
                    compressionValue = mainContext.GetWriter().GetCompressionLevel();
                }
                output = new Compression.CompressedStream(contentStream, compressionValue);
            }
            else
            {
                output = contentStream;
            }
            // Only 90, 180 and 270 write a prefix; 0 or any other value leaves the content
            // unrotated.
            int rotation=options.GetRotation();
            switch (rotation)
            {
                // Writes prefix, top, a space, the character '0', then the suffix; for example,
                // top 792 gives the prefix bytes, then "792 0", then the suffix.
                case 90:
                    output.Write(Rotate90Prefix, 0, Rotate90Prefix.Length);
                    var tmp=App.Archive.TextEncoder.GetIsoBytes(Numbers.NumberFormatter.Format(options.GetTop()));
                    output.Write(tmp, 0, tmp.Length);
                    output.WriteByte(32);
                    output.WriteByte(48);
                    output.Write(RotationSuffix, 0, RotationSuffix.Length);
                    break;
                // Writes right, then a space, then top, between prefix and suffix.
                case 180:
                    output.Write(Rotate180Prefix, 0, Rotate180Prefix.Length);
                    tmp = App.Archive.TextEncoder.GetIsoBytes(Numbers.NumberFormatter.Format(options.GetRight()));
                    output.Write(tmp, 0, tmp.Length);
                    output.WriteByte(32);
                    tmp = App.Archive.TextEncoder.GetIsoBytes(Numbers.NumberFormatter.Format(options.GetTop()));
                    output.Write(tmp, 0, tmp.Length);
                    output.Write(RotationSuffix, 0, RotationSuffix.Length);
                    break;
                // Writes '0', a space, then right, mirroring the 90 case with the numbers swapped.
                case 270:
                    output.Write(Rotate270Prefix, 0, Rotate270Prefix.Length);
                    output.WriteByte(48);
                    output.WriteByte(32);
                    tmp = App.Archive.TextEncoder.GetIsoBytes(Numbers.NumberFormatter.Format(options.GetRight()));
                    output.Write(tmp, 0, tmp.Length);
                    output.Write(RotationSuffix, 0, RotationSuffix.Length);
                    break;

            }
            // Background and main are skipped when empty, but extra is wrapped and written
            // whenever it is non-null, even if it has no content.
            if (backgroundContext.Size > 0)
            {
                output.Write(ItemOpenBytes, 0, ItemOpenBytes.Length);
                backgroundContext.GetContent().WriteTo(output);
                output.Write(ItemCloseBytes, 0, ItemCloseBytes.Length);
            }
            if (mainContext.Size > 0)
            {
                output.Write(ItemOpenBytes, 0, ItemOpenBytes.Length);
                mainContext.GetContent().WriteTo(output);
                output.Write(ItemCloseBytes, 0, ItemCloseBytes.Length);
            }
            if (extraContext != null)
            {
                output.Write(ItemOpenBytes, 0, ItemOpenBytes.Length);
                extraContext.GetContent().WriteTo(output);
                output.Write(ItemCloseBytes, 0, ItemCloseBytes.Length);
            }
            // The trailing context is written without the open/close markers, after the wrapped
            // sections.
            if (trailingContext.Size > 0)
            {
                trailingContext.GetContent().WriteTo(output);
            }
            // Only the compressor needs finishing; the plain stream already holds every byte
            // written.
            if (output is Compression.CompressedStream)
            {
                ((Compression.CompressedStream)output).Finish();
            }

            // Length is read from contentStream after the compressor is finished, so it counts the
            // bytes as stored; reading it before the finish would miss output still held by the
            // compressor.
            SetEntry(Codes.SymbolCode.GEdyB0hNE8k, new Metrics.IntegerToken(contentStream.Length));
            // compressed is set only in the compression branch, so this entry appears only for
            // compressed content.
            if (compressed)
            {
                SetEntry(Codes.SymbolCode.ng1y72Wk0CA, Codes.SymbolCode.GJHy7s1BLwS);
            }
        }

        /// <summary>
        /// Runs once before first use, so every instance sees the same marker and rotation bytes.
        /// </summary>
        static PageContentWriter()
        {
            Bootstrap.Bootstrapper.Initialize();
            ItemOpenBytes = App.Archive.TextEncoder.GetIsoBytes(Resources.StringTable.GetString(315958));
            ItemCloseBytes = App.Archive.TextEncoder.GetIsoBytes(Resources.StringTable.GetString(315966));
            Rotate90Prefix = App.Archive.TextEncoder.GetIsoBytes(Resources.StringTable.GetString(315974));
            Rotate180Prefix = App.Archive.TextEncoder.GetIsoBytes(Resources.StringTable.GetString(315996));
            Rotate270Prefix = App.Archive.TextEncoder.GetIsoBytes(Resources.StringTable.GetString(316020));
            RotationSuffix = App.Archive.TextEncoder.GetIsoBytes(Resources.StringTable.GetString(316042));
        }
    }
}
