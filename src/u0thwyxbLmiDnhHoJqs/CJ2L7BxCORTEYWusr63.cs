namespace u0thwyxbLmiDnhHoJqs
{
    internal class CJ2L7BxCORTEYWusr63
    {
    }
}
