/*
 * Declares a cloneable record that can test a match against any object.
 */
using System;

namespace Records
{
    internal interface IRecord : ICloneable
    {
        bool Matches(object other);
    }
}
