namespace App.Archive
{
    internal class cUL7RZkTeVuXZujVeuv
    {
    }
}
