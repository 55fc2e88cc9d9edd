using AgreementResult = e8Ax9cv7YjohDXCaAqV.oReiZPvgfIALgLNfaXg;
using ObjectIdentifier = Identifiers.ObjectIdentifier;
using AlgorithmIdentifier = YSKDEVv1G0Bty5eJVds.sf6OGIvPe9OrILsgsSc;

namespace Keys
{
    /// <summary>
    /// Derives a shared result from an identifier, an algorithm and input data; all three go into
    /// the outcome.
    /// </summary>
    internal interface IKeyAgreement
    {
        AgreementResult CalculateAgreement(ObjectIdentifier identifier, AlgorithmIdentifier algorithm, byte[] data);
    }
}
