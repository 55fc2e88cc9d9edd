namespace Fonts
{
    internal class BvDaFJAMMZEb4ru3Gfw
    {
    }
}
