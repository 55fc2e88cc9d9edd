namespace Codec
{
    internal enum OperationKind
    {
        Psk = 0,
        RsaPsk = 1,
        DhePsk = 2,
    }
}
