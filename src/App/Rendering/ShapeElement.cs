namespace App.Rendering
{
    internal class ShapeElement : Element2
    {
        public ShapeElement() { Type = 2; }
        public int Style;
        public Brush Color;
    }
}
