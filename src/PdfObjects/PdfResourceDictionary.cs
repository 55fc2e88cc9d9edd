namespace PdfObjects
{
    internal class PdfResourceDictionary : Token
    {
        /// <summary>
        /// The argument is not stored and the body is empty.
        /// </summary>
        public PdfResourceDictionary(object resources) { }
    }
}
