namespace Indexing
{
    internal class IndexEntry
    {
        public IndexEntry(string content) { }
        public virtual void nLmwarO2Wnd(string tag) { throw new System.NotSupportedException(); }
        public virtual void XUIwaeBJUNl(string tag) { throw new System.NotSupportedException(); }
    }
}
