namespace pu53QstvO9xECLm2Z2J
{
    internal class diQ9hBtIeiE4A29C0Ef
    {
    }
}
