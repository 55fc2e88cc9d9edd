namespace App.Archive
{
    internal class jTgeiI3d3N8bhLcQm9R
    {
    }
}
