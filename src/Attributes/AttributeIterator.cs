namespace Attributes
{
    internal interface AttributeIterator
    {
    }
}
