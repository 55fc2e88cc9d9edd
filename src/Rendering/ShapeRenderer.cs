namespace Rendering
{
    internal abstract class ShapeRenderer
    {
        protected float width;
        public abstract void Render(Shapes.DrawingContext context, float left, float top, float right, float bottom, float size);
        /// <summary>
        /// Subclasses that call DrawLine must override it, because the base always throws.
        /// </summary>
        protected virtual void DrawLine(Shapes.DrawingContext context, float left, float right, float size) { throw new System.NotSupportedException(); }
    }
}
