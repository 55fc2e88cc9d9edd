namespace App.Rendering
{
    internal class TextElement : Element2
    {
        public TextElement() { Type = 1; }
        public int Style;
        public Brush Color;
        public virtual float GetLineWidth() { throw new System.NotSupportedException(); }
    }
}
