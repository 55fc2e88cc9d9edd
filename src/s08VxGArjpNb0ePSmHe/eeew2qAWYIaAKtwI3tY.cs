namespace s08VxGArjpNb0ePSmHe
{
    internal class eeew2qAWYIaAKtwI3tY
    {
    }
}
