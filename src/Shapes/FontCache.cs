namespace Shapes
{
    internal class FontCache
    {
        public Fonts.FontResource GetFont(Fonts.FontSource source) { throw new System.NotSupportedException(); }
    }
}
