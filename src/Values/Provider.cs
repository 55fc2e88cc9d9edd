namespace Values
{
    internal class Provider
    {
        public static string ReadValue(Attributes.IAttributeContainer c, string key, string category, string subKey, string defaultValue, bool flag) { throw new System.NotSupportedException(); }
        public static void WriteValue(Attributes.IAttributeContainer c, string key, string category, string subKey, Attributes.OutputOptions options, bool flag) { throw new System.NotSupportedException(); }
        public static void UpdateValue(Attributes.IAttributeContainer c, string key, string value, bool first, bool second) { throw new System.NotSupportedException(); }
        public static void Transfer(Attributes.IAttributeContainer source, Attributes.IAttributeContainer target, bool option, bool flag, bool mode) { throw new System.NotSupportedException(); }
    }
}
