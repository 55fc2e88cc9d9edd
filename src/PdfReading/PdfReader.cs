using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using PdfObjects;
using Codes;
using Metrics;

namespace PdfReading
{
    /// <summary>
    /// A PDF file read whole: its cross-reference sections, objects on demand, and its page tree,
    /// into which a stamper inserts pages.
    /// </summary>
    internal class PdfReader
    {
        /// <summary>
        /// The whole file is held in memory, so every offset used below indexes this array
        /// directly.
        /// </summary>
        private readonly byte[] data;
        /// <summary>Per object number: type (0 free, 1 in the file, 2 in an object stream) and two fields.</summary>
        private readonly Dictionary<int, long[]> xref = new Dictionary<int, long[]>();
        /// <summary>
        /// Objects are cached by number only; generation is ignored. A missing object is cached as
        /// null.
        /// </summary>
        private readonly Dictionary<int, Token> objects = new Dictionary<int, Token>();
        /// <summary>
        /// Decoded object-stream bytes are kept so each stream is inflated only once.
        /// </summary>
        private readonly Dictionary<int, byte[]> objectStreams = new Dictionary<int, byte[]>();
        private readonly List<TextStyle> pages = new List<TextStyle>();
        /// <summary>
        /// Maps each page to the tree node whose Kids holds it.
        /// </summary>
        private readonly Dictionary<TextStyle, TextStyle> parents = new Dictionary<TextStyle, TextStyle>();
        private readonly TextStyle pageTree;

        /// <summary>The newest trailer.</summary>
        internal readonly ElementBase Trailer;
        /// <summary>The offset of the newest cross-reference section.</summary>
        internal readonly long StartXref;
        /// <summary>Objects changed since reading: page-tree nodes and pages, to be written again.</summary>
        internal readonly HashSet<TextStyle> Changed = new HashSet<TextStyle>();

        public PdfReader(Stream stream)
        {
            MemoryStream bytes = new MemoryStream();
            stream.CopyTo(bytes);
            // The input stream is closed here, so the caller cannot read from it afterwards.
            stream.Close();
            data = bytes.ToArray();
            // Searches for the last "startxref" because appended updates put the newest one last.
            int at = PdfParser.Latin1.GetString(data).LastIndexOf("startxref", System.StringComparison.Ordinal);
            if (at < 0)
            {
                throw new InvalidDataException("startxref not found");
            }
            // Skips the 9 characters of "startxref" to reach the offset.
            StartXref = long.Parse(new PdfParser(data, at + 9).ReadWord());
            HashSet<long> seen = new HashSet<long>();
            // Follows the Prev chain newest first, and seen stops it on a repeated offset.
            // ReadXref keeps the first entry per number, so newer sections win.
            for (long offset = StartXref; offset >= 0 && seen.Add(offset); )
            {
                ElementBase trailer = ReadXref((int)offset);
                // Only the first trailer read, the newest, becomes Trailer.
                if (Trailer == null)
                {
                    Trailer = trailer;
                }
                IntegerToken prev = trailer.GetEntry(new SymbolCode("Prev")) as IntegerToken;
                offset = prev == null ? -1 : prev.IntValue();
            }
            ElementBase catalog = (ElementBase)Resolve(Trailer.GetEntry(new SymbolCode("Root")));
            // Pages must be an indirect reference, or the cast throws.
            pageTree = (TextStyle)catalog.GetEntry(new SymbolCode("Pages"));
            AddPages(pageTree);
        }

        /// <summary>
        /// Parses other's bytes again, so objects and page lists changed in other are not carried
        /// over.
        /// </summary>
        public PdfReader(PdfReader other)
            : this(new MemoryStream(other.data))
        {
        }

        /// <summary>The length of the file read.</summary>
        internal long Length
        {
            get { return data.Length; }
        }

        public virtual int GetNumberOfPages()
        {
            return pages.Count;
        }

        /// <summary>The reference of page <paramref name="n"/>, 1-based.</summary>
        internal TextStyle GetPage(int n)
        {
            // n must be between 1 and the page count, or ArgumentOutOfRangeException is thrown.
            return pages[n - 1];
        }

        internal TextStyle GetParent(TextStyle page)
        {
            // Throws KeyNotFoundException for a reference that is not a known page.
            return parents[page];
        }

        /// <summary>The object a reference points to (null for a missing one); other tokens as they are.</summary>
        internal Token Resolve(Token token)
        {
            TextStyle reference = token as TextStyle;
            if (reference == null)
            {
                return token;
            }
            Token value;
            if (!objects.TryGetValue(reference.Number, out value))
            {
                long[] entry;
                // Free entries and numbers missing from the xref resolve to null, and that null is
                // cached.
                if (xref.TryGetValue(reference.Number, out entry) && entry[0] == 1)
                {
                    value = ReadIndirect((int)entry[1]);
                }
                else if (entry != null && entry[0] == 2)
                {
                    value = ReadCompressed((int)entry[1], (int)entry[2]);
                }
                objects[reference.Number] = value;
            }
            return value;
        }

        /// <summary>
        /// Puts <paramref name="page"/> into the page tree before page <paramref name="n"/>, or at
        /// the end of the root node when <paramref name="n"/> is past the last page.
        /// </summary>
        internal void InsertPage(int n, TextStyle page)
        {
            // n must be at least 1. Any n past the last page appends the page to the root node.
            TextStyle next = n <= pages.Count ? pages[n - 1] : null;
            TextStyle parent = next == null ? pageTree : parents[next];
            ElementBase node = (ElementBase)Resolve(parent);
            PdfArray kids = (PdfArray)Resolve(node.GetEntry(new SymbolCode("Kids")));
            PdfArray newKids = new PdfArray();
            for (int i = 0; i < kids.Size; i++)
            {
                // The new page goes in front of next within the same Kids array.
                if (kids[i].Equals(next))
                {
                    newKids.Add(page);
                }
                newKids.Add(kids[i]);
            }
            if (next == null)
            {
                newKids.Add(page);
            }
            // Replaces Kids with a new array held directly in the node, so only the node has to be
            // written again.
            node.SetEntry(new SymbolCode("Kids"), newKids);
            // Walks up the Parent references to the root, adding 1 to Count at every level: a
            // Count of 7 becomes 8. Each node it touches is marked Changed.
            for (TextStyle up = parent; up != null; up = node.GetEntry(new SymbolCode("Parent")) as TextStyle)
            {
                node = (ElementBase)Resolve(up);
                // Count may be an indirect reference, so it is resolved before reading.
                int count = ((IntegerToken)Resolve(node.GetEntry(new SymbolCode("Count")))).IntValue();
                node.SetEntry(new SymbolCode("Count"), new IntegerToken(count + 1));
                Changed.Add(up);
            }
            // Keeps the page list and parent map in step with the tree, so later GetPage and
            // InsertPage calls see the new page.
            pages.Insert(next == null ? pages.Count : n - 1, page);
            parents[page] = parent;
        }

        /// <summary>
        /// Depth-first in Kids order, which gives document page order. A kid with its own Kids is a
        /// node; any other kid is a page. Kids entries must be references.
        /// </summary>
        private void AddPages(TextStyle node)
        {
            PdfArray kids = (PdfArray)Resolve(((ElementBase)Resolve(node)).GetEntry(new SymbolCode("Kids")));
            for (int i = 0; i < kids.Size; i++)
            {
                TextStyle kid = (TextStyle)kids[i];
                if (((ElementBase)Resolve(kid)).GetEntry(new SymbolCode("Kids")) != null)
                {
                    AddPages(kid);
                }
                else
                {
                    pages.Add(kid);
                    parents[kid] = node;
                }
            }
        }

        /// <summary>Reads the cross-reference section at the offset, table or stream, and returns its trailer.</summary>
        private ElementBase ReadXref(int offset)
        {
            PdfParser parser = new PdfParser(data, offset);
            // Without the "xref" keyword, the offset points at a cross-reference stream, which is
            // an indirect object.
            if (parser.ReadWord() != "xref")
            {
                PdfStream stream = (PdfStream)ReadIndirect(offset);
                PdfArray w = (PdfArray)stream.GetEntry(new SymbolCode("W"));
                PdfArray index = stream.GetEntry(new SymbolCode("Index")) as PdfArray;
                byte[] rows = Decode(stream);
                int at = 0;
                // Index holds pairs of first number and count. Without Index there is one run that
                // starts at 0 and spans Size entries.
                for (int s = 0; s < (index == null ? 1 : index.Size / 2); s++)
                {
                    int first = index == null ? 0 : ((IntegerToken)index[2 * s]).IntValue();
                    int count = ((IntegerToken)(index == null ? stream.GetEntry(new SymbolCode("Size")) : index[2 * s + 1])).IntValue();
                    for (int k = 0; k < count; k++)
                    {
                        long[] entry = new long[3];
                        for (int f = 0; f < 3; f++)
                        {
                            // W gives the byte width of each field, read big-endian. With W [1 2
                            // 1], the row 01 00 10 00 gives type 1, offset 16, generation 0.
                            int width = ((IntegerToken)w[f]).IntValue();
                            // A type field of width 0 defaults to 1; the other fields default to
                            // 0.
                            entry[f] = f == 0 && width == 0 ? 1 : 0;
                            for (int j = 0; j < width; j++)
                            {
                                entry[f] = (entry[f] << 8) | rows[at++];
                            }
                        }
                        // Earlier reads come from newer sections, so an older entry never
                        // overrides them.
                        if (!xref.ContainsKey(first + k))
                        {
                            xref[first + k] = entry;
                        }
                    }
                }
                // The stream's own dictionary serves as this section's trailer.
                return stream;
            }
            while (true)
            {
                string word = parser.ReadWord();
                if (word == "trailer")
                {
                    return (ElementBase)parser.ReadObject();
                }
                // Each subsection starts with its first object number and count. Each row then
                // reads offset, generation, and n or f.
                int first = int.Parse(word);
                int count = parser.ReadInt();
                for (int k = 0; k < count; k++)
                {
                    long position = long.Parse(parser.ReadWord());
                    int generation = parser.ReadInt();
                    // Any word other than "n" marks the entry free.
                    bool used = parser.ReadWord() == "n";
                    if (!xref.ContainsKey(first + k))
                    {
                        // Uses the same layout as stream entries: type, offset, generation.
                        xref[first + k] = new long[] { used ? 1 : 0, position, generation };
                    }
                }
            }
        }

        /// <summary>Reads "n g obj", the object and, for a stream, its bytes.</summary>
        private Token ReadIndirect(int offset)
        {
            PdfParser parser = new PdfParser(data, offset);
            // The object and generation numbers are skipped without being compared with the
            // reference.
            parser.ReadInt();
            parser.ReadInt();
            if (parser.ReadWord() != "obj")
            {
                throw new InvalidDataException("obj expected at " + offset);
            }
            Token value = parser.ReadObject();
            // Any other word, usually endobj, means a plain object.
            if (parser.ReadWord() != "stream")
            {
                return value;
            }
            int start = parser.Position;
            // The data starts after the CR LF or LF that follows the keyword; ReadWord leaves
            // Position on that line break.
            if (data[start] == '\r')
            {
                start++;
            }
            if (data[start] == '\n')
            {
                start++;
            }
            // Length may be indirect. Exactly Length bytes are copied, and endstream is not
            // checked.
            int length = ((IntegerToken)Resolve(((ElementBase)value).GetEntry(new SymbolCode("Length")))).IntValue();
            byte[] bytes = new byte[length];
            System.Array.Copy(data, start, bytes, 0, length);
            PdfStream stream = new PdfStream(bytes);
            // The constructor has already put Length, so it stays first. PutAll adds the file's
            // other entries, such as Filter.
            stream.PutAll(value);
            return stream;
        }

        /// <summary>Object <paramref name="index"/> of object stream <paramref name="number"/>.</summary>
        private Token ReadCompressed(int number, int index)
        {
            byte[] bytes;
            // The object stream is looked up with generation 0, through the same cache as other
            // objects.
            PdfStream stream = (PdfStream)Resolve(new TextStyle(number, 0));
            if (!objectStreams.TryGetValue(number, out bytes))
            {
                bytes = Decode(stream);
                objectStreams[number] = bytes;
            }
            // The header is a list of object number and offset pairs. With index 2, the third
            // pair's offset is used: an offset of 15 with First 40 starts parsing at 55.
            PdfParser parser = new PdfParser(bytes, 0);
            for (int i = 0; i < index; i++)
            {
                parser.ReadInt();
                parser.ReadInt();
            }
            // The pair's object number is read and ignored.
            parser.ReadInt();
            parser.Position = ((IntegerToken)stream.GetEntry(new SymbolCode("First"))).IntValue() + parser.ReadInt();
            return parser.ReadObject();
        }

        /// <summary>The stream's bytes, inflated if FlateDecode, with the PNG predictors None and Up undone.</summary>
        private static byte[] Decode(PdfStream stream)
        {
            Token filter = stream.GetEntry(new SymbolCode("Filter"));
            Token parms = stream.GetEntry(new SymbolCode("DecodeParms"));
            // A one-element filter array is unwrapped. Longer arrays fail the FlateDecode test
            // below and throw.
            if (filter is PdfArray && ((PdfArray)filter).Size == 1)
            {
                filter = ((PdfArray)filter)[0];
                // When Filter is an array, DecodeParms must be one too, or the cast throws.
                parms = parms == null ? null : ((PdfArray)parms)[0];
            }
            if (filter == null)
            {
                return stream.Bytes;
            }
            if (!new SymbolCode("FlateDecode").Equals(filter))
            {
                throw new System.NotSupportedException("filter " + filter);
            }
            MemoryStream inflated = new MemoryStream();
            // Skips the 2-byte zlib header because DeflateStream reads raw deflate data. The
            // trailing checksum is left unread.
            using (DeflateStream inflater = new DeflateStream(new MemoryStream(stream.Bytes, 2, stream.Bytes.Length - 2), CompressionMode.Decompress))
            {
                inflater.CopyTo(inflated);
            }
            byte[] bytes = inflated.ToArray();
            ElementBase parameters = parms as ElementBase;
            IntegerToken predictor = parameters == null ? null : parameters.GetEntry(new SymbolCode("Predictor")) as IntegerToken;
            // Predictors below 10 return the inflated bytes unchanged.
            if (predictor == null || predictor.IntValue() < 10)
            {
                return bytes;
            }
            IntegerToken columnsToken = parameters.GetEntry(new SymbolCode("Columns")) as IntegerToken;
            int columns = columnsToken == null ? 1 : columnsToken.IntValue();
            // Each row is one type byte plus Columns data bytes, and the type bytes are dropped.
            // With Columns 4, 15 bytes make 3 rows and 12 bytes; a partial row at the end is
            // dropped.
            byte[] result = new byte[bytes.Length / (columns + 1) * columns];
            for (int at = 0; at < result.Length; at++)
            {
                // This is the type byte at the start of the row holding output byte at.
                int type = bytes[at / columns * (columns + 1)];
                if (type != 0 && type != 2)
                {
                    throw new System.NotSupportedException("PNG predictor " + type);
                }
                // Up adds the byte in the same column of the previous row, with 0 above the first
                // row. The sum wraps modulo 256.
                int above = type == 2 && at >= columns ? result[at - columns] : 0;
                result[at] = (byte)(bytes[at / columns * (columns + 1) + 1 + at % columns] + above);
            }
            return result;
        }

        /// <summary>A stream read from the file: its dictionary and its raw bytes.</summary>
        internal class PdfStream : PdfObjects.PageContentBase
        {
            internal PdfStream(byte[] bytes)
                : base(bytes)
            {
            }

            /// <summary>
            /// These are the bytes as stored in the file, still encoded.
            /// </summary>
            internal byte[] Bytes
            {
                get { return rawBytes; }
            }
        }

        /// <summary>
        /// These members always throw NotSupportedException.
        /// </summary>
        public virtual bool oMJI9NtCkcd() { throw new System.NotSupportedException(); }
        public virtual bool HFhwY8IOs7B() { throw new System.NotSupportedException(); }
        public virtual void PqDwYUD5CMJ() { throw new System.NotSupportedException(); }
        public virtual void KDfwYQQ77lh(bool value) { throw new System.NotSupportedException(); }
        public virtual void a6gwYRS1woO() { throw new System.NotSupportedException(); }
        public virtual Serialization.FieldSet GetFieldSet() { throw new System.NotSupportedException(); }
    }
}
