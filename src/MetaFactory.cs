internal class MetaFactory
{
    public static global::VersionInfo GetVersionInfo() { throw new System.NotSupportedException(); }
    public static global::SchemaRegistry GetSchemaRegistry() { throw new System.NotSupportedException(); }
}
