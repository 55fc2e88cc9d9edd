namespace G7ubEpP9YYBBqg2yi4C
{
    internal class QyJxSCPGZHZJkj47nVU
    {
    }
}
