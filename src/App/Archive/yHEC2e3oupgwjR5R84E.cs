namespace App.Archive
{
    internal class yHEC2e3oupgwjR5R84E
    {
    }
}
