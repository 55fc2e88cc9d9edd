namespace Certificates
{
    internal class CertificateExtension
    {
    }
}
