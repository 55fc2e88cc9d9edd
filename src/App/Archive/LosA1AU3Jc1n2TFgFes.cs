namespace App.Archive
{
    internal class LosA1AU3Jc1n2TFgFes
    {
    }
}
