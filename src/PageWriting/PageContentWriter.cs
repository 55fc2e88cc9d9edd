using System.IO;

namespace PageWriting
{
    /// <summary>
    /// Builds one page's content stream once, in the constructor; the static prefixes and suffixes
    /// must be loaded first, which the static constructor does.
    /// </summary>
    class PageContentWriter : QCIacAkFemVRGPylCdU.PageContentBase
    {
        internal static byte[] ItemOpenBytes;
        internal static byte[] ItemCloseBytes;
        internal static byte[] Rotate90Prefix;
        internal static byte[] Rotate180Prefix;
        internal static byte[] Rotate270Prefix;
        internal static byte[] RotationSuffix;

        internal PageContentWriter(Shapes.DrawingContext backgroundContext,
          Shapes.DrawingContext mainContext,
          Shapes.DrawingContext extraContext,
          Shapes.DrawingContext trailingContext,
          A7Z7rH6sNTewGHuwQTa.IndexOptions options)
        {
            Bootstrap.Bootstrapper.Initialize();
            // The stream handed to the writes below: the compressor over oy7mK57Nke, or oy7mK57Nke
            // itself.
            Stream output = null;
            oy7mK57Nke = new MemoryStream(); 
            if (Configuration.IndexContext.ryC3yAiXT7G)
            {
                // Set only here, so the filter entry below is recorded only when compression was
                // used.
                XvWmHMiqBo = true;
                int compressionValue;
                if (extraContext != null)
                {
                    // The compression setting comes from the extra layer when there is one,
                    // otherwise from the main layer.
                    compressionValue = extraContext.xA1wlgG5emd().Q0cwCXpKB5J();
                }
                else
                {
                    compressionValue = mainContext.xA1wlgG5emd().Q0cwCXpKB5J();
                }
                output = new i51YjXOaDIu0G2ytewB.CompressedStream(oy7mK57Nke, compressionValue);
            }
            else
            {
                output = oy7mK57Nke;
            }
            // Only 90, 180 and 270 write a transform; any other value, 0 included, writes none.
            int rotation=options.BXvwXmj8vuO();
            switch (rotation)
            {
                case 90:
                    output.Write(Rotate90Prefix, 0, Rotate90Prefix.Length);
                    var tmp=Encoding2.TextEncoder.x4jSvhiE7v(Numbers.NumberFormatter.krkIJtBEiKR(options.mtGwCeyalMs()));
                    output.Write(tmp, 0, tmp.Length);
                    // Bytes 32 and 48 are ASCII space and '0', so this operand pair reads "<value>
                    // 0".
                    output.WriteByte(32);
                    output.WriteByte(48);
                    output.Write(RotationSuffix, 0, RotationSuffix.Length);
                    break;
                case 180:
                    output.Write(Rotate180Prefix, 0, Rotate180Prefix.Length);
                    tmp = Encoding2.TextEncoder.x4jSvhiE7v(Numbers.NumberFormatter.krkIJtBEiKR(options.ROKwCxj50oC()));
                    output.Write(tmp, 0, tmp.Length);
                    output.WriteByte(32);
                    tmp = Encoding2.TextEncoder.x4jSvhiE7v(Numbers.NumberFormatter.krkIJtBEiKR(options.mtGwCeyalMs()));
                    output.Write(tmp, 0, tmp.Length);
                    output.Write(RotationSuffix, 0, RotationSuffix.Length);
                    break;
                case 270:
                    output.Write(Rotate270Prefix, 0, Rotate270Prefix.Length);
                    // Written as "0 <value>", the mirror of the 90 case.
                    output.WriteByte(48);
                    output.WriteByte(32);
                    tmp = Encoding2.TextEncoder.x4jSvhiE7v(Numbers.NumberFormatter.krkIJtBEiKR(options.ROKwCxj50oC()));
                    output.Write(tmp, 0, tmp.Length);
                    output.Write(RotationSuffix, 0, RotationSuffix.Length);
                    break;

            }
            if (backgroundContext.Size > 0)
            {
                output.Write(ItemOpenBytes, 0, ItemOpenBytes.Length);
                backgroundContext.Ityw1zg2WjA().HVwwgeoQIAD(output);
                output.Write(ItemCloseBytes, 0, ItemCloseBytes.Length);
            }
            if (mainContext.Size > 0)
            {
                output.Write(ItemOpenBytes, 0, ItemOpenBytes.Length);
                mainContext.Ityw1zg2WjA().HVwwgeoQIAD(output);
                output.Write(ItemCloseBytes, 0, ItemCloseBytes.Length);
            }
            // The extra layer is tested for null only, not for size, so an empty non-null one
            // still adds an empty block.
            if (extraContext != null)
            {
                output.Write(ItemOpenBytes, 0, ItemOpenBytes.Length);
                extraContext.Ityw1zg2WjA().HVwwgeoQIAD(output);
                output.Write(ItemCloseBytes, 0, ItemCloseBytes.Length);
            }
            // The trailing layer goes in without its own drawing block, so it runs under whatever
            // state the earlier layers leave behind; an empty one is skipped.
            if (trailingContext.Size > 0)
            {
                trailingContext.Ityw1zg2WjA().HVwwgeoQIAD(output);
            }
            if (output is i51YjXOaDIu0G2ytewB.CompressedStream)
            {
                ((i51YjXOaDIu0G2ytewB.CompressedStream)output).z9EpUmWi5vH();
            }

            // Length is read from oy7mK57Nke after the compressor is finished, so it counts the
            // bytes as stored; reading it before the finish would miss output still held by the
            // compressor.
            SetEntry(Codes.SymbolCode.GEdyB0hNE8k, new Metrics.IntegerToken(oy7mK57Nke.Length));
            if (XvWmHMiqBo)
            {
                SetEntry(Codes.SymbolCode.ng1y72Wk0CA, Codes.SymbolCode.GJHy7s1BLwS);
            }
        }

        static PageContentWriter()
        {
            Bootstrap.Bootstrapper.Initialize();
            ItemOpenBytes = Encoding2.TextEncoder.x4jSvhiE7v(Resources.StringTable.GetString(315958));
            ItemCloseBytes = Encoding2.TextEncoder.x4jSvhiE7v(Resources.StringTable.GetString(315966));
            Rotate90Prefix = Encoding2.TextEncoder.x4jSvhiE7v(Resources.StringTable.GetString(315974));
            Rotate180Prefix = Encoding2.TextEncoder.x4jSvhiE7v(Resources.StringTable.GetString(315996));
            Rotate270Prefix = Encoding2.TextEncoder.x4jSvhiE7v(Resources.StringTable.GetString(316020));
            RotationSuffix = Encoding2.TextEncoder.x4jSvhiE7v(Resources.StringTable.GetString(316042));
        }
    }
}
