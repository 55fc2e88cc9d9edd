namespace t7WQgdFcy29sDkoRXEL
{
    internal class StrokeCap : aiNgXtkCa6YPjFSog44.Token
    {
    }
}
