/*
 * Declares string processing together with a readiness check.
 */
namespace Processing
{
    internal interface IProcessor
    {
        string Process(string input);

        bool IsReady();
    }
}
