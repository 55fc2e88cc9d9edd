namespace Keys
{
    internal class AlgorithmIdentifier
    {
    }
}
