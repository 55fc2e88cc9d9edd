namespace nWfdxike5ZFTSoxF1bi
{
    internal class mmpw2XkYjxJtOGNGFox
    {
    }
}
