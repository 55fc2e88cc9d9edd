namespace vENfyNUdGxUhLOiwUYh
{
    internal class Segmenter
    {
        public Segmenter() { }
        public virtual void D4iwqQRvSjb(System.IO.Stream stream) { throw new System.NotSupportedException(); }
        public virtual mWK2TNhb00tf4jWbtb6.SegmentResult BmmwqfvuPgy(string word, int minLength, int minTrailingLength) { throw new System.NotSupportedException(); }
        public virtual mWK2TNhb00tf4jWbtb6.SegmentResult BmmwqfvuPgy(char[] chars, int offset, int length, int minLength, int minTrailingLength) { throw new System.NotSupportedException(); }
    }
}
