using System.Collections.Generic;
using System.IO;
using aiNgXtkCa6YPjFSog44;

namespace J7KHvXkdLEv20w8xuEK
{
    /// <summary>A PDF array.</summary>
    internal class LZdi65k5IZKZCCAdog8 : Token
    {
        private readonly List<Token> items = new List<Token>();

        public LZdi65k5IZKZCCAdog8()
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
            get { return items[index]; }
        }

        public override void ToPdf(App.Archive.ArchiveReader writer, Stream os)
        {
            os.WriteByte((byte)'[');
            for (int i = 0; i < items.Count; i++)
            {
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
