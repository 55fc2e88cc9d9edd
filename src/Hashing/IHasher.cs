
/*
 * Declares hashing of a source and target image route under a name.
 */
namespace Hashing
{
    internal interface IHasher
    {
        byte[] ComputeHash(ImageRoute source, ImageRoute target, string name);
    }
}
