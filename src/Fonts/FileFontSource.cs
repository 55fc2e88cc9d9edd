namespace Fonts
{
    internal class FileFontSource : FontSource
    {
        public virtual byte[] GetData() { throw new System.NotSupportedException(); }
    }
}
