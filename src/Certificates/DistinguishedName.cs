namespace Certificates
{
    internal class DistinguishedName
    {
    }
}
