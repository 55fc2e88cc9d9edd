namespace k6EgGfO6XEEnbpOtUbO
{
    internal class pL73y9OkaAvNG5jVi0Y
    {
        public pL73y9OkaAvNG5jVi0Y() { }
        public virtual bool Y9qyj8EBEUa() { throw new System.NotSupportedException(); }
        public virtual bool xcMyju05eYR() { throw new System.NotSupportedException(); }
        public virtual bool OJ7yjCWfkPV() { throw new System.NotSupportedException(); }
        public virtual bool pwtyjLCrO68() { throw new System.NotSupportedException(); }
    }
}
