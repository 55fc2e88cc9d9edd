namespace CharFiltering
{
    internal class g8LJ33qWGrVc8GdsEv7
    {
    }
}
