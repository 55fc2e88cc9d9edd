namespace Serialization
{
    internal class Hd8FjMeWm2FGDwqpRkt
    {
        public System.Collections.Generic.IDictionary<string, Hd8FjMeWm2FGDwqpRkt.FieldDescriptor> Fields;
        internal class FieldDescriptor
        {
        }
    }
}
