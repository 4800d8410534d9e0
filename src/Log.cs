using BepInEx.Logging;

namespace RenmeDex
{
    /// <summary>
    /// The plug-in's log, written through the Logger that BepInEx gives the plug-in.
    /// </summary>
    internal static class Log
    {
        private static ManualLogSource logSource;

        internal static void Init(ManualLogSource logSource) => Log.logSource = logSource;

        internal static void Error(object data) => logSource.LogError(data);
    }
}
