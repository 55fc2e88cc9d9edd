namespace App.Archive
{
    internal interface VHBVQrkBxahKsEI41nN
    {
    }
}
