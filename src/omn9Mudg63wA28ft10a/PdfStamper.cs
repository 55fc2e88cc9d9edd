namespace omn9Mudg63wA28ft10a
{
    internal class PdfStamper
    {
        public PdfStamper(PdfReader reader, System.IO.Stream output) { }
        public virtual void Close() { throw new System.NotSupportedException(); }
        public virtual void InsertPageBefore(int pageNumber, A7Z7rH6sNTewGHuwQTa.IndexOptions pageSize) { throw new System.NotSupportedException(); }
        public virtual Configuration.IndexContext GetDocument() { throw new System.NotSupportedException(); }
        public virtual Shapes.DrawingContext GetOverContent(int pageNumber) { throw new System.NotSupportedException(); }
    }
}
