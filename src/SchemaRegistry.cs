internal class SchemaRegistry
{
    public string GetNamespaceUri(string prefix) { throw new System.NotSupportedException(); }
}
