namespace tvHIUkvlNt1ROemBVAR
{
    internal class tMZGBTvjwo0P0ce90ma
    {
    }
}
