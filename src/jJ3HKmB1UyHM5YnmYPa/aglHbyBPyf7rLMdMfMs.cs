namespace jJ3HKmB1UyHM5YnmYPa
{
    internal class aglHbyBPyf7rLMdMfMs
    {
    }
}
