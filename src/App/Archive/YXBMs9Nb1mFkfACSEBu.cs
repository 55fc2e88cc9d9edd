namespace App.Archive
{
    internal class YXBMs9Nb1mFkfACSEBu
    {
        public YXBMs9Nb1mFkfACSEBu() { }
    }
}
