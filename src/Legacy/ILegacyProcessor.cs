using System;
using pQPbPHgsc4wVOYZfSFs;
using ProcessingContext = sRyX33o7drZTAX3i2JQ.qlkJsSogJDdHOJu7omm;

namespace Legacy
{
    /// <summary>
    /// Kept only for callers still using it.
    /// </summary>
    [Obsolete]
    internal interface ILegacyProcessor
    {
        bool Process(Material material, ProcessingContext context);
    }
}
