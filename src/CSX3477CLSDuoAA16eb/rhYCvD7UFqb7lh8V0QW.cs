namespace CSX3477CLSDuoAA16eb
{
    internal class rhYCvD7UFqb7lh8V0QW
    {
    }
}
