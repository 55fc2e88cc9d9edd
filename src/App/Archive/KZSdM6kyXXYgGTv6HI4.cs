namespace App.Archive
{
    internal interface KZSdM6kyXXYgGTv6HI4
    {
    }
}
