using System.Collections.Generic;
using System.IO;
using Geometry;
using PdfObjects;
using App.Archive;
using Codes;
using Metrics;
using Shapes;

namespace PdfReading
{
    /// <summary>
    /// Inserts pages into a read PDF and draws over its pages; Close appends the changes to the
    /// file as an incremental update.
    /// </summary>
    internal class PdfStamper
    {
        private readonly PdfReader reader;
        private readonly Stream output;
        /// <summary>The update as it is written; it goes to the output on Close.</summary>
        private readonly MemoryStream update = new MemoryStream();
        private readonly ArchiveReader writer;
        private readonly Dictionary<TextStyle, IndexOptions> newPages = new Dictionary<TextStyle, IndexOptions>();
        private readonly Dictionary<TextStyle, DrawingContext> contents = new Dictionary<TextStyle, DrawingContext>();
        private Configuration.IndexContext document;

        public PdfStamper(PdfReader reader, Stream output)
        {
            this.reader = reader;
            this.output = output;
            // The file may not end in a newline, so the update starts on a new line.
            update.WriteByte((byte)'\n');
            int size = ((IntegerToken)reader.Trailer.GetEntry(new SymbolCode("Size"))).IntValue();
            writer = ArchiveReader.ForUpdate(update, reader.Length + 1, size);
        }

        /// <summary>Inserts a blank page before page <paramref name="pageNumber"/>, at the end when it is past the last page.</summary>
        public virtual void InsertPageBefore(int pageNumber, IndexOptions pageSize)
        {
            TextStyle page = writer.CreateReference();
            reader.InsertPage(pageNumber, page);
            newPages[page] = pageSize;
            contents[page] = new DrawingContext(writer);
        }

        /// <summary>The default document: page size A4.</summary>
        public virtual Configuration.IndexContext GetDocument()
        {
            return document ?? (document = new Configuration.IndexContext());
        }

        /// <summary>The context for drawing over page <paramref name="pageNumber"/>.</summary>
        public virtual DrawingContext GetOverContent(int pageNumber)
        {
            TextStyle page = reader.GetPage(pageNumber);
            DrawingContext content;
            if (!contents.TryGetValue(page, out content))
            {
                content = new DrawingContext(writer);
                contents[page] = content;
            }
            return content;
        }

        /// <summary>Writes the new pages, the changed objects, the cross-reference section and trailer, and closes the output.</summary>
        public virtual void Close()
        {
            foreach (KeyValuePair<TextStyle, DrawingContext> pair in contents)
            {
                IndexOptions size;
                if (newPages.TryGetValue(pair.Key, out size))
                {
                    writer.WritePage(pair.Key, reader.GetParent(pair.Key), size, pair.Value);
                }
                else
                {
                    AddContent(pair.Key, pair.Value);
                }
            }
            foreach (TextStyle changed in reader.Changed)
            {
                writer.WriteValue(reader.Resolve(changed), changed);
            }
            ElementBase trailer = new ElementBase();
            foreach (string key in new string[] { "Root", "Info", "ID" })
            {
                trailer.SetEntry(new SymbolCode(key), reader.Trailer.GetEntry(new SymbolCode(key)));
            }
            trailer.SetEntry(new SymbolCode("Prev"), new IntegerToken(reader.StartXref));
            writer.Body.WriteCrossReference(trailer, false);
            update.WriteTo(output);
            output.Close();
        }

        /// <summary>
        /// Puts what was drawn over an original page after its content, the old content within
        /// q and Q, and the drawn images into its resources; the page is then written again.
        /// </summary>
        private void AddContent(TextStyle page, DrawingContext content)
        {
            ElementBase dictionary = (ElementBase)reader.Resolve(page);
            PdfArray streams = new PdfArray();
            streams.Add(writer.WriteValue(new PageContentBase(new byte[] { (byte)'q', (byte)'\n' })).GetIndirectReference());
            Token old = dictionary.GetEntry(new SymbolCode("Contents"));
            PdfArray oldStreams = reader.Resolve(old) as PdfArray;
            for (int i = 0; oldStreams != null && i < oldStreams.Size; i++)
            {
                streams.Add(oldStreams[i]);
            }
            if (oldStreams == null && old != null)
            {
                streams.Add(old);
            }
            MemoryStream bytes = new MemoryStream();
            bytes.WriteByte((byte)'Q');
            bytes.WriteByte((byte)'\n');
            content.GetContent().WriteTo(bytes);
            streams.Add(writer.WriteValue(new PageContentBase(bytes.ToArray())).GetIndirectReference());
            dictionary.SetEntry(new SymbolCode("Contents"), streams);

            ElementBase resources = null;
            for (ElementBase node = dictionary; resources == null && node != null; node = reader.Resolve(node.GetEntry(new SymbolCode("Parent"))) as ElementBase)
            {
                resources = reader.Resolve(node.GetEntry(new SymbolCode("Resources"))) as ElementBase;
            }
            resources = Merge(resources, null);
            ElementBase xObjects = reader.Resolve(resources.GetEntry(new SymbolCode("XObject"))) as ElementBase;
            resources.SetEntry(new SymbolCode("XObject"), Merge(xObjects, content.GetResources().GetAsDict(new SymbolCode("XObject"))));
            dictionary.SetEntry(new SymbolCode("Resources"), resources);
            reader.Changed.Add(page);
        }

        /// <summary>A new dictionary with the entries of both, the second's winning.</summary>
        private static ElementBase Merge(ElementBase first, ElementBase second)
        {
            ElementBase result = new ElementBase();
            foreach (ElementBase source in new ElementBase[] { first, second })
            {
                for (int i = 0; source != null && i < source.Keys.Count; i++)
                {
                    result.SetEntry(source.Keys[i], source.GetEntry(source.Keys[i]));
                }
            }
            return result;
        }
    }
}
