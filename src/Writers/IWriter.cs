
/*
 * Declares a writer configured by settings that then returns its output.
 */
namespace Writers
{
    internal interface IWriter
    {
        void Initialize(WriterSettings settings);

        WriterOutput GetOutput();
    }
}
