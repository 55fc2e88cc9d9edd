namespace Transforms
{
    internal class TransformParameters
    {
    }
}
