namespace Shapes
{
    internal class GraphicState
    {
        public float Size;
        public Fonts.FontResource Font;
    }
}
