namespace App.Rendering
{
    /// <summary>An element RenderState stores; Type tells its kind: 1 TextElement, 2 ShapeElement, 3 ImageElement.</summary>
    internal class Element2
    {
        public int Type;
    }
}
