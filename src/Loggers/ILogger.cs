/*
 * Declares a logger with info and error messages, messages that carry string properties, and Flush
 * and Close.
 */
using System.Collections.Generic;

namespace Loggers
{
    internal interface ILogger
    {
        void LogWithProperties(string message, IDictionary<string, string> h);

        void LogInfo(string message);

        void Flush();

        void Close();

        void LogError(string message);
    }
}
