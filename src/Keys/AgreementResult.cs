namespace Keys
{
    internal class AgreementResult
    {
    }
}
