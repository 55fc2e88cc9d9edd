namespace nV9GxIOIFmTQR394OhG
{
    internal class Vy4w4ROSsvK9f65Jvob
    {
        public Vy4w4ROSsvK9f65Jvob() { }
        public virtual int X7wweHExJ8A() { throw new System.NotSupportedException(); }
        public virtual object oa9wemedrAc(int index) { throw new System.NotSupportedException(); }
        public virtual void Add(object item) { throw new System.NotSupportedException(); }
    }
}
