namespace App.Archive
{
    internal class URMDKA646FYqIyaR1r2
    {
    }
}
