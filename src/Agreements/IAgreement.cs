using AX7ZWhgpYOEZaXQJJM9;
using CX7C6fqeISCeZocGmcD;
using dY1taxZ19uJNRr9gsFq;
using oRjc5NCjREh2e7aWurX;

namespace Agreements
{
    /// <summary>
    /// Computes a transform from a payload buffer with mode and flags.
    /// </summary>
    internal interface IAgreement
    {
        Transform ComputeAgreement(PayloadBuffer buffer, TransformMode mode, TransformFlags flags);
    }
}
