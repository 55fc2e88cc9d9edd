namespace wpGrLQyK8ZstpeQNbm0
{
    internal abstract class ShapeRenderer
    {
        protected float iCwISFXCccA;
        public abstract void Render(Shapes.DrawingContext context, float left, float top, float right, float bottom, float size);
        protected virtual void v8lwPCunuBR(Shapes.DrawingContext context, float left, float right, float size) { throw new System.NotSupportedException(); }
    }
}
