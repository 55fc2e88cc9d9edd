namespace BSE9X632FFWfY8ruK6w
{
    internal class yHEC2e3oupgwjR5R84E
    {
    }
}
