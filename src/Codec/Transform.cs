namespace Codec
{
    internal class Transform
    {
    }
}
