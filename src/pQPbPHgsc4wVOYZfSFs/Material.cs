namespace pQPbPHgsc4wVOYZfSFs
{
    internal class Material
    {
    }
}
