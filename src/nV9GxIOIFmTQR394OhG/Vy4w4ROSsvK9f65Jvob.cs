namespace nV9GxIOIFmTQR394OhG
{
    /// <summary>A list of path keys (NavigationEnumerator: X7wweHExJ8A is the count, oa9wemedrAc the key at an index).</summary>
    internal class Vy4w4ROSsvK9f65Jvob
    {
        private readonly System.Collections.ArrayList keys = new System.Collections.ArrayList();
        public virtual int X7wweHExJ8A() { return keys.Count; }
        public virtual object oa9wemedrAc(int index) { return keys[index]; }
        public virtual void Add(object item) { keys.Add(item); }
    }
}
