namespace Shapes
{
    internal class BitmapInfo : DrawingContext
    {
        /// <summary>
        /// The writer stays null here, so GetWriter returns null and images cannot be added through
        /// Emit.
        /// </summary>
        public BitmapInfo() : base(null) { }
        public BitmapInfo(App.Archive.ArchiveReader writer) : base(writer) { }
        public float Width;
        public float Height;
        public PdfObjects.TextStyle Style;
        public PdfObjects.Token Resources;
        public PdfObjects.PdfArray Matrix;
        public PdfObjects.Token Group;
        public virtual object vSBwI3CmsiH() { throw new System.NotSupportedException(); }
        public virtual Layer GetLayer() { throw new System.NotSupportedException(); }
        public virtual object P0kwpDeeWK2() { throw new System.NotSupportedException(); }
        public virtual byte[] ToPdf(App.Archive.ArchiveReader writer) { throw new System.NotSupportedException(); }
    }
}
