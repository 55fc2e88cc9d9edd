namespace TYNVqdAfC9RKb0krClQ
{
    internal class BvDaFJAMMZEb4ru3Gfw
    {
    }
}
