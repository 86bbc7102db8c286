using System;
using System.Diagnostics;

namespace RENBEDOR.ViewModel
{
    internal static class ModelBuilderHelper
    {
        /// <summary>
        /// Writes a constructor parameter the container could not resolve to the debug output.
        /// </summary>
        public static void DebuggerLogResolveError(Type type, string parameterName, Exception exception)
            => Debug.WriteLine($"Could not resolve {type} for parameter {parameterName}: {exception.Message}");
    }
}
