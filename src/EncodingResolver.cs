internal class EncodingResolver
{
    public static object Resolve(object encoding) { throw new System.NotSupportedException(); }
}
