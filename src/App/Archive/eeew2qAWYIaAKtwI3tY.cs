namespace App.Archive
{
    internal class eeew2qAWYIaAKtwI3tY
    {
    }
}
