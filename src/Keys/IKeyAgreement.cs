/*
 * Declares key agreement over an identifier, an algorithm and raw data.
 */
using Identifiers;

namespace Keys
{
    internal interface IKeyAgreement
    {
        AgreementResult CalculateAgreement(ObjectIdentifier identifier, AlgorithmIdentifier algorithm, byte[] data);
    }
}
