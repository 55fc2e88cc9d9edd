namespace App.Archive
{
    internal class H8lLrdwcmKcJ6PSL8gi
    {
    }
}
