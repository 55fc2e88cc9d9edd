namespace App.Archive
{
    internal interface cZNXjUvKfWErUILwl1a
    {
    }
}
