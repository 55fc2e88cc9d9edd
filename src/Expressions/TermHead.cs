namespace Expressions
{
    internal class TermHead : Expressions.Node
    {
        public static Expressions.TermHead FromObject(object o) { throw new System.NotSupportedException(); }
        public virtual bool IsTrue() { throw new System.NotSupportedException(); }
        public override Expressions.Term ToTerm() { throw new System.NotSupportedException(); }
    }
}
