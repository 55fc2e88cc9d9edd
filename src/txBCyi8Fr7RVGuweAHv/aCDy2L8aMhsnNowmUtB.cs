namespace txBCyi8Fr7RVGuweAHv
{
    internal class aCDy2L8aMhsnNowmUtB
    {
    }
}
