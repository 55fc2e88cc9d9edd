/*
 * Declares a selector for subject and issuer names and for certificate extensions looked up by
 * OID.
 */
using System;
using Identifiers;

namespace Certificates
{
    internal interface ICertificateSelector
    {
        DistinguishedName GetSubjectName();

        DistinguishedName GetIssuerName();

        [Obsolete("Use version taking a DerObjectIdentifier instead")]
        CertificateExtension GetCertificate(string oid);

        /// <summary>
        /// This is the non-obsolete lookup, keyed by an ObjectIdentifier rather than a string.
        /// </summary>
        CertificateExtension GetCertificate(ObjectIdentifier oid);
    }
}
