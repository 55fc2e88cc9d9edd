namespace fvNBWFk8jWuAVX11fnv
{
    internal interface KZSdM6kyXXYgGTv6HI4
    {
    }
}
