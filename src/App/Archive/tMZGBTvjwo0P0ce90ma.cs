namespace App.Archive
{
    internal class tMZGBTvjwo0P0ce90ma
    {
    }
}
