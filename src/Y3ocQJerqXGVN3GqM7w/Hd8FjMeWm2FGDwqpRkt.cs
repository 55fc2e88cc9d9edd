namespace Y3ocQJerqXGVN3GqM7w
{
    internal class Hd8FjMeWm2FGDwqpRkt
    {
        public System.Collections.Generic.IDictionary<string, Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt.FieldDescriptor> Fields;
        internal class FieldDescriptor
        {
        }
    }
}
