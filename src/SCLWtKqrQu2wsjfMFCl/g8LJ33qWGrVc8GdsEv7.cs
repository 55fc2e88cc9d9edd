namespace SCLWtKqrQu2wsjfMFCl
{
    internal class g8LJ33qWGrVc8GdsEv7
    {
    }
}
