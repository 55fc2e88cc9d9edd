namespace UDEYGIyrufFqaq8jYHC
{
    internal class PdfResourceDictionary : aiNgXtkCa6YPjFSog44.Token
    {
        public PdfResourceDictionary(object resources) { }
    }
}
