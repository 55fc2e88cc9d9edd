internal class Context : Expressions.Node
{
    public static Context FromObject(object o) { throw new System.NotSupportedException(); }
    public override Expressions.Term ToTerm() { throw new System.NotSupportedException(); }
}
