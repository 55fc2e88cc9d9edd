namespace Serialization
{
    internal class FieldMap
    {
        public FieldMap() { }
    }
}
