namespace TfKft7UDpbblcxU8sc2
{
    internal class LosA1AU3Jc1n2TFgFes
    {
    }
}
