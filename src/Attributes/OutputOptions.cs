namespace Attributes
{
    internal class OutputOptions
    {
        public virtual bool IsCompositeProperty() { throw new System.NotSupportedException(); }
        public virtual bool IsArray() { throw new System.NotSupportedException(); }
        public virtual bool IsUri() { throw new System.NotSupportedException(); }
        public virtual bool IsArrayAltText() { throw new System.NotSupportedException(); }
        public virtual bool IsSchemaNode() { throw new System.NotSupportedException(); }
        public virtual bool IsStruct() { throw new System.NotSupportedException(); }
        public virtual bool IsArrayAlternate() { throw new System.NotSupportedException(); }
        public virtual bool IsArrayOrdered() { throw new System.NotSupportedException(); }
        public virtual bool ContainsOneOf(uint mask) { throw new System.NotSupportedException(); }
    }
}
