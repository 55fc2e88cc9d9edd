namespace YSKDEVv1G0Bty5eJVds
{
    internal class sf6OGIvPe9OrILsgsSc
    {
    }
}
