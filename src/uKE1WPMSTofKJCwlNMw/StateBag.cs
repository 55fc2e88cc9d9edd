namespace uKE1WPMSTofKJCwlNMw
{
    internal class StateBag : NscjvAkA6Zx84q5kCkD.ElementBase
    {
        public StateBag() { }
        public virtual void ScopeName(string name) { throw new System.NotSupportedException(); }
    }
}
