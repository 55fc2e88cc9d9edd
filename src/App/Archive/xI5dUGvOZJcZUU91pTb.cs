namespace App.Archive
{
    internal interface xI5dUGvOZJcZUU91pTb
    {
    }
}
