namespace Yf5OUJgDdB6JQ68gb39
{
    internal interface pENusng3ObucsOkmvpe
    {
    }
}
