namespace Shapes
{
    internal class FontCache
    {
        public TYNVqdAfC9RKb0krClQ.FontResource GetFont(nWfdxike5ZFTSoxF1bi.FontSource source) { throw new System.NotSupportedException(); }
    }
}
