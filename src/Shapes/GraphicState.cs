namespace Shapes
{
    internal class GraphicState
    {
        public float Size;
        public TYNVqdAfC9RKb0krClQ.FontResource Font;
    }
}
