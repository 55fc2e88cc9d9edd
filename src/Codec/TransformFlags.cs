namespace Codec
{
    internal enum TransformFlags
    {
        HmacSha1 = 0,
    }
}
