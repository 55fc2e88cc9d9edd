namespace h1pRZjp7D9OK6wTR01W
{
    internal class nPkKOLpgrs6avQwqbl1
    {
    }
}
