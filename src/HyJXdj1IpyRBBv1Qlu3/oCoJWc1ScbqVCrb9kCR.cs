namespace HyJXdj1IpyRBBv1Qlu3
{
    internal class oCoJWc1ScbqVCrb9kCR
    {
    }
}
