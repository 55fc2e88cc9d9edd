namespace Rendering
{
    internal class PageTextExtractor
    {
        /// <summary>
        /// The reader is not kept, and Extract always throws NotSupportedException.
        /// </summary>
        public PageTextExtractor(PdfReading.PdfReader reader) { }
        public virtual TextStrategy Extract(int pageIndex, TextStrategy strategy) { throw new System.NotSupportedException(); }
    }
}
