using Geometry;
using PdfObjects;

namespace App.Archive
{
    /// <summary>
    /// The document as its writer sees it: it listens to the user's document, and turns NewPage
    /// and Close into written pages. A page is written only if something was drawn on it; the
    /// size set last before a page begins is that page's size.
    /// </summary>
    internal class PdfDocument : Configuration.IndexContext
    {
        private ArchiveReader writer;
        private IndexOptions currentPageSize;
        private float scale;
        private tMZGBTvjwo0P0ce90ma options;

        public PdfDocument()
        {
            Info = new ElementBase();
        }

        /// <summary>The document information dictionary.</summary>
        public ElementBase Info { get; }

        /// <summary>Takes the writer that writes this document.</summary>
        public virtual void SetWriter(ArchiveReader writer)
        {
            this.writer = writer;
        }

        public override void Open()
        {
            base.Open();
            writer.Open();
            currentPageSize = pageSize;
        }

        public override void NewPage()
        {
            if (writer.GetBodyContent().Size > 0)
            {
                writer.AddPage(currentPageSize);
            }
            currentPageSize = pageSize;
        }

        public override void Close()
        {
            NewPage();
            base.Close();
            writer.Close();
        }

        public virtual float ReadFloat(bool flag) { throw new System.NotSupportedException(); }

        public virtual void SetScale(float scale)
        {
            this.scale = scale;
        }

        public virtual void SetOptions(tMZGBTvjwo0P0ce90ma options)
        {
            this.options = options;
        }

        internal class Entry
        {
            public PdfObjects.HR9YyLm78G2Gw2CeWJ1 Key;
            public PdfObjects.TextStyle Reference;
        }
    }
}
