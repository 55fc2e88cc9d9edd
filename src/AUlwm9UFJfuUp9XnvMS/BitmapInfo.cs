namespace AUlwm9UFJfuUp9XnvMS
{
    internal class BitmapInfo : Shapes.DrawingContext
    {
        public BitmapInfo() : base(null) { }
        public BitmapInfo(App.Archive.ArchiveReader writer) : base(writer) { }
        public float Width;
        public float Height;
        public h37xL1N1ML8VkuqBvZB.TextStyle Style;
        public aiNgXtkCa6YPjFSog44.Token Resources;
        public J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8 Matrix;
        public aiNgXtkCa6YPjFSog44.Token Group;
        public virtual object vSBwI3CmsiH() { throw new System.NotSupportedException(); }
        public virtual AUlwm9UFJfuUp9XnvMS.Layer Qhawpeni2ca() { throw new System.NotSupportedException(); }
        public virtual object P0kwpDeeWK2() { throw new System.NotSupportedException(); }
        public virtual byte[] ToPdf(App.Archive.ArchiveReader writer) { throw new System.NotSupportedException(); }
    }
}
