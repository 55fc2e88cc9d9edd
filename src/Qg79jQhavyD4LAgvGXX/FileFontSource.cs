namespace Qg79jQhavyD4LAgvGXX
{
    internal class FileFontSource : nWfdxike5ZFTSoxF1bi.FontSource
    {
        public virtual byte[] GetData() { throw new System.NotSupportedException(); }
    }
}
