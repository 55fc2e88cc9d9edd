namespace gsTuU3P3AZEsYQwkSBe
{
    internal class hAELAGPiFhZWXj8yZp0
    {
    }
}
