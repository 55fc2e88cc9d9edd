namespace Codec
{
    internal enum StateFlag
    {
        None = 0,
    }
}
