namespace Xmp
{
    internal interface IPropertyInfo
    {
    }
}
