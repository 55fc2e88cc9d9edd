namespace oRjc5NCjREh2e7aWurX
{
    internal class Transform
    {
    }
}
