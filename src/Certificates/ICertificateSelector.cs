using System;
using DistinguishedName = gsTuU3P3AZEsYQwkSBe.hAELAGPiFhZWXj8yZp0;
using CertificateExtension = SXfoVbrrS3jtLrtZd41.DuEY55rWpLg1P0hCfg9;
using ObjectIdentifier = Identifiers.ObjectIdentifier;

namespace Certificates
{
    /// <summary>
    /// Certificate fields: subject and issuer names and extensions.
    /// </summary>
    internal interface ICertificateSelector
    {
        DistinguishedName GetSubjectName();

        DistinguishedName GetIssuerName();

        /// <summary>
        /// String form kept for callers; prefer the identifier overload.
        /// </summary>
        [Obsolete("Use version taking a DerObjectIdentifier instead")]
        CertificateExtension GetCertificate(string oid);

        CertificateExtension GetCertificate(ObjectIdentifier oid);
    }
}
