namespace XNsE49dJDUgWFR3nYjm
{
    internal class ImageElement : INULmbcFRSbmVLEKZZw.Element2
    {
        public ImageElement() { Type = 3; }
    }
}
