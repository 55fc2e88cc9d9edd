using WriterSettings = h1pRZjp7D9OK6wTR01W.nPkKOLpgrs6avQwqbl1;
using WriterOutput = CSX3477CLSDuoAA16eb.rhYCvD7UFqb7lh8V0QW;

namespace Writers
{
    /// <summary>
    /// Initialize with settings before asking for output.
    /// </summary>
    internal interface IWriter
    {
        void Initialize(WriterSettings settings);

        WriterOutput GetOutput();
    }
}
