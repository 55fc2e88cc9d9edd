namespace Codec
{
    internal enum ErrorCode
    {
        InternalError = 0,
    }
}
