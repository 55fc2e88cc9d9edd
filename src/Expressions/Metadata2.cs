namespace Expressions
{
    internal class Metadata2 : Expressions.Node
    {
        public static Expressions.Metadata2 FromObject(object o) { throw new System.NotSupportedException(); }
        public override Expressions.Term ToTerm() { throw new System.NotSupportedException(); }
    }
}
