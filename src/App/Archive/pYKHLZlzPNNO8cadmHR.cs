namespace App.Archive
{
    internal class pYKHLZlzPNNO8cadmHR
    {
    }
}
