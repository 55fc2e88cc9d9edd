namespace Attributes
{
    internal class SerializeOptions
    {
    }
}
