namespace Fonts
{
    internal class mmpw2XkYjxJtOGNGFox
    {
    }
}
