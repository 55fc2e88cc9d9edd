namespace Bitmaps
{
    internal class BitmapInfo
    {
        public int Type { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
