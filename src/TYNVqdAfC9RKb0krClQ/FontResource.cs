namespace TYNVqdAfC9RKb0krClQ
{
    internal class FontResource
    {
        public FontResource(object first, byte[] data, nWfdxike5ZFTSoxF1bi.FontSource source) { }
        public Codes.SymbolCode FontName;
        public virtual void SetStandard(bool standard) { throw new System.NotSupportedException(); }
        public virtual aiNgXtkCa6YPjFSog44.Token GetObject() { throw new System.NotSupportedException(); }
    }
}
