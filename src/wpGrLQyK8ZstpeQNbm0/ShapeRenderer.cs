namespace wpGrLQyK8ZstpeQNbm0
{
    internal abstract class ShapeRenderer
    {
        protected float iCwISFXCccA;
        public virtual void Render(Shapes.DrawingContext context, float left, float top, float right, float bottom, float size) { throw new System.NotSupportedException(); }
        protected virtual void v8lwPCunuBR(Shapes.DrawingContext context, float left, float right, float size) { throw new System.NotSupportedException(); }
    }
}
