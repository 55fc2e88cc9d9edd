using System.Collections.Generic;
using Geometry;

namespace Configuration
{
    /// <summary>
    /// A document: its page size and margins, and the listeners that act on Open, SetPageSize,
    /// NewPage and Close (the document that a writer creates registers itself here).
    /// </summary>
    internal class IndexContext
    {
        /// <summary>Whether page content streams are compressed.</summary>
        public static bool CompressContent;

        /// <summary>
        /// AddListener passes a PdfDocument here, so PdfDocument is itself an IndexContext. Every
        /// event below is forwarded to each listener in registration order.
        /// </summary>
        private readonly List<IndexContext> listeners = new List<IndexContext>();
        protected IndexOptions pageSize;
        protected float marginLeft;
        protected float marginRight;
        protected float marginTop;
        protected float marginBottom;

        /// <summary>
        /// Defaults to A4 with all four margins at zero.
        /// </summary>
        public IndexContext()
            : this(PageSizes.A4, 0f, 0f, 0f, 0f)
        {
        }

        public IndexContext(IndexOptions pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            this.pageSize = pageSize;
            this.marginLeft = marginLeft;
            this.marginRight = marginRight;
            this.marginTop = marginTop;
            this.marginBottom = marginBottom;
        }

        public virtual void AddListener(App.Archive.PdfDocument listener)
        {
            // A new listener gets the current page size at once, so it starts in step with sizes
            // set before it was added.
            listeners.Add(listener);
            listener.SetPageSize(pageSize);
        }

        public virtual void Open()
        {
            // A context must not be reachable from its own listeners, or forwarding here never
            // ends.
            foreach (IndexContext listener in listeners)
            {
                listener.Open();
            }
        }

        public virtual void SetPageSize(IndexOptions pageSize)
        {
            // The size is stored before it is forwarded, so a listener added later still receives
            // it through AddListener. Margins are never forwarded.
            this.pageSize = pageSize;
            foreach (IndexContext listener in listeners)
            {
                listener.SetPageSize(pageSize);
            }
        }

        public virtual IndexOptions GetPageSize()
        {
            return pageSize;
        }

        public virtual void NewPage()
        {
            foreach (IndexContext listener in listeners)
            {
                listener.NewPage();
            }
        }

        public virtual void Close()
        {
            foreach (IndexContext listener in listeners)
            {
                listener.Close();
            }
        }
    }
}
