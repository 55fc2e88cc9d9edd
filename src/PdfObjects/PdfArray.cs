using System.Collections.Generic;
using System.IO;

namespace PdfObjects
{
    /// <summary>A PDF array.</summary>
    internal class PdfArray : Token
    {
        private readonly List<Token> items = new List<Token>();

        public PdfArray()
        {
        }

        public virtual void Add(Token item)
        {
            items.Add(item);
        }

        public virtual int Size
        {
            get { return items.Count; }
        }

        public virtual Token this[int index]
        {
            // An index outside 0 to Size-1 throws ArgumentOutOfRangeException from the list.
            get { return items[index]; }
        }

        public override void ToPdf(App.Archive.ArchiveReader writer, Stream os)
        {
            os.WriteByte((byte)'[');
            for (int i = 0; i < items.Count; i++)
            {
                // A single space goes between items, with none at either end: three numbers give
                // [1 2 3] and an empty array gives [].
                if (i > 0)
                {
                    os.WriteByte((byte)' ');
                }
                items[i].ToPdf(writer, os);
            }
            os.WriteByte((byte)']');
        }
    }
}
