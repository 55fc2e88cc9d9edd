namespace jusORIZR7GS1BkOWkIw
{
    internal class ShapeElement : INULmbcFRSbmVLEKZZw.Element2
    {
        public ShapeElement() { Type = 2; }
        public int Style;
        public F4LwticuCRjZPSWyRGt.Brush Color;
    }
}
