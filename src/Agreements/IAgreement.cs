/*
 * Declares a contract that builds a Transform from a PayloadBuffer, using a mode and flags.
 */
using Codec;

namespace Agreements
{
    internal interface IAgreement
    {
        Transform ComputeAgreement(PayloadBuffer buffer, TransformMode mode, TransformFlags flags);
    }
}
