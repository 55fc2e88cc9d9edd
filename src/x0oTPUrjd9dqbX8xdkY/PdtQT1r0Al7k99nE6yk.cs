namespace x0oTPUrjd9dqbX8xdkY
{
    internal class PdtQT1r0Al7k99nE6yk
    {
    }
}
