namespace tWG2wcAYcGcjaNvso3T
{
    internal class TextElement : INULmbcFRSbmVLEKZZw.Element2
    {
        public TextElement() { Type = 1; }
        public int Style;
        public F4LwticuCRjZPSWyRGt.Brush Color;
        public virtual float mLpwbtJuVkL() { throw new System.NotSupportedException(); }
    }
}
