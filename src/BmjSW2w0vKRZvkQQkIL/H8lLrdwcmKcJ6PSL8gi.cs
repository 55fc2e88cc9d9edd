namespace BmjSW2w0vKRZvkQQkIL
{
    internal class H8lLrdwcmKcJ6PSL8gi
    {
    }
}
