internal class Label : Expressions.Node
{
    public static Label FromObject(object o) { throw new System.NotSupportedException(); }
    public override Expressions.Term ToTerm() { throw new System.NotSupportedException(); }
}
