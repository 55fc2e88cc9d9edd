namespace DmsgaCn5ZXgyDTmvcVh
{
    internal class DefaultTextStrategy : v4FSV4euNoYqPejgd0r.TextStrategy
    {
        public DefaultTextStrategy() { }
    }
}
