namespace Segmentation
{
    internal class Segmenter
    {
        public Segmenter() { }
        public virtual void Load(System.IO.Stream stream) { throw new System.NotSupportedException(); }
        public virtual SegmentResult Segment(string word, int minLength, int minTrailingLength) { throw new System.NotSupportedException(); }
        public virtual SegmentResult Segment(char[] chars, int offset, int length, int minLength, int minTrailingLength) { throw new System.NotSupportedException(); }
    }
}
