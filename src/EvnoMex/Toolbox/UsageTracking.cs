using System;
using System.IO;

namespace EvnoMex
{
    /// <summary>Counts a tool's successful runs in a local file; nothing goes over a network.</summary>
    public class UsageTracking
    {
        readonly string _macAddress;
        readonly string _toolName;
        readonly string _toolboxPath;
        public int nExecutions;

        public UsageTracking(string macAddress, string toolName, string toolboxPath)
        {
            _macAddress = macAddress;
            _toolName = toolName;
            _toolboxPath = toolboxPath;
        }

        public void Record()
        {
            File.AppendAllText(Path.Combine(_toolboxPath, "UsageTracking.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + _toolName + "\t" + _macAddress + "\t" + nExecutions + Environment.NewLine);
        }
    }
}
