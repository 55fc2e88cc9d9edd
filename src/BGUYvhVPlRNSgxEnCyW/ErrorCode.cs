namespace BGUYvhVPlRNSgxEnCyW
{
    internal enum ErrorCode
    {
        InternalError = 0,
    }
}
