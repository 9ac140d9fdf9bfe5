using System;
using System.IO;

namespace EvnoMex
{
    /// <summary>
    /// Record of the tool's use, kept in the toolbox folder
    /// </summary>
    public class UsageTracking
    {
        /// <summary>
        /// number of csv files made
        /// </summary>
        public int nExecutions;
        private String _macAddress;
        private String _toolName;
        private String _folder;

        public UsageTracking(String macAddress, String toolName, String folder)
        {
            _macAddress = macAddress;
            _toolName = toolName;
            _folder = folder;
        }

        /// <summary>
        /// adds a line with the date, the tool, the address and nExecutions to the usage file
        /// </summary>
        public void Record()
        {
            File.AppendAllText(Path.Combine(_folder, "UsageTracking.csv"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + _toolName + "," + _macAddress + "," +
                nExecutions + Environment.NewLine);
        }
    }
}
