namespace Legacy
{
    internal class Material
    {
    }
}
