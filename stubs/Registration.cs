// Stand-in for the maker's licence registration, which this machine lacks. It reads no key and
// makes none: VerifyCodeInFile always leaves OkFullFunctionality false, so the tool runs as a trial.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace EvnoMex
{
    /// <summary>
    /// Registration information of the tool
    /// </summary>
    public class Registration
    {
        /// <summary>
        /// [0] is the name of the tool
        /// </summary>
        public String[] ToolName;
        /// <summary>
        /// network address of this machine
        /// </summary>
        public String MacAddress;
        /// <summary>
        /// folders used by the tool, set by its form
        /// </summary>
        public String[] FilePath;
        /// <summary>
        /// true for a registered licence; the stand-in never sets it
        /// </summary>
        public bool OkFullFunctionality;

        public Registration(String toolName)
        {
            ToolName = new String[] { toolName };
            MacAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(s => s.Trim('0').Length > 0) ?? "";
        }

        /// <summary>
        /// toolbox folder under the user's application data, made when missing
        /// </summary>
        public static String GetGartenixToolboxPath()
        {
            String sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Gartenix", "Toolbox");
            Directory.CreateDirectory(sPath);
            return sPath;
        }

        /// <summary>
        /// checks the licence; the stand-in always refuses it
        /// </summary>
        public void VerifyCodeInFile()
        {
            OkFullFunctionality = false;
        }
    }
}
