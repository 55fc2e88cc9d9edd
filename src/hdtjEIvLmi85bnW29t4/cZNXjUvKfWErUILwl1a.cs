namespace hdtjEIvLmi85bnW29t4
{
    internal interface cZNXjUvKfWErUILwl1a
    {
    }
}
