namespace mJh7xXUnATapxZcHIfb
{
    internal class PageTextExtractor
    {
        public PageTextExtractor(omn9Mudg63wA28ft10a.PdfReader reader) { }
        public virtual v4FSV4euNoYqPejgd0r.TextStrategy Extract(int pageIndex, v4FSV4euNoYqPejgd0r.TextStrategy strategy) { throw new System.NotSupportedException(); }
    }
}
