namespace tNXwUo4lZtu3KrnQtFq
{
    internal enum StateFlag
    {
        None = 0,
    }
}
