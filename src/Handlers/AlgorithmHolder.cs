namespace Handlers
{
    internal class AlgorithmHolder
    {
        public Identifiers.ObjectIdentifier GetAlgorithm() { throw new System.NotSupportedException(); }
    }
}
