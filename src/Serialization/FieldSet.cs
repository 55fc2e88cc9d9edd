namespace Serialization
{
    internal class FieldSet
    {
        public System.Collections.Generic.IDictionary<string, FieldSet.FieldDescriptor> Fields;
        internal class FieldDescriptor
        {
        }
    }
}
