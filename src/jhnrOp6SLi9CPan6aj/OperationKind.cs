namespace jhnrOp6SLi9CPan6aj
{
    internal enum OperationKind
    {
        Psk = 0,
        RsaPsk = 1,
        DhePsk = 2,
    }
}
