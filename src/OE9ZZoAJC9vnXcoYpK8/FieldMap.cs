namespace OE9ZZoAJC9vnXcoYpK8
{
    internal class FieldMap
    {
        public FieldMap() { }
    }
}
