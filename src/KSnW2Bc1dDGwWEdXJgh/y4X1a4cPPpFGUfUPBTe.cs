using A7Z7rH6sNTewGHuwQTa;
using App.Archive;
using NscjvAkA6Zx84q5kCkD;

namespace KSnW2Bc1dDGwWEdXJgh
{
    /// <summary>
    /// The document as its writer sees it: it listens to the user's document, and turns NewPage
    /// and Close into written pages. A page is written only if something was drawn on it; the
    /// size set last before a page begins is that page's size.
    /// </summary>
    internal class y4X1a4cPPpFGUfUPBTe : Configuration.IndexContext
    {
        private ArchiveReader writer;
        private IndexOptions currentPageSize;
        private float scale;
        private tvHIUkvlNt1ROemBVAR.tMZGBTvjwo0P0ce90ma options;

        public y4X1a4cPPpFGUfUPBTe()
        {
            Info = new ElementBase();
        }

        /// <summary>The document information dictionary.</summary>
        public ElementBase Info { get; }

        /// <summary>Takes the writer that writes this document.</summary>
        public virtual void tHxw2ZWnpwJ(ArchiveReader writer)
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
            if (writer.GetBodyReader().Size > 0)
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

        public virtual float ef6w3bySVPS(bool flag) { throw new System.NotSupportedException(); }

        public virtual void vxwwI8nCIVY(float scale)
        {
            this.scale = scale;
        }

        public virtual void OAowWCOPh1x(tvHIUkvlNt1ROemBVAR.tMZGBTvjwo0P0ce90ma options)
        {
            this.options = options;
        }

        internal class MOhdVFcSlkcaQpXEVFL
        {
            public X0SRjPmymAB8nJIP7fF.HR9YyLm78G2Gw2CeWJ1 M4Y30VSLy4F;
            public h37xL1N1ML8VkuqBvZB.TextStyle zdZ30632htf;
        }
    }
}
