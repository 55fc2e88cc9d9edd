namespace CX7C6fqeISCeZocGmcD
{
    internal enum TransformFlags
    {
        HmacSha1 = 0,
    }
}
