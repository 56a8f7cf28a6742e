/*
 * Builds machine identifiers from WMI queries. GetProcessorID joins the processor ID with the C:
 * volume serial and keeps the result under 50 characters. GetBoardSerNo reads the BIOS serial
 * number or returns a fixed fallback text.
 */
using System.Management;

namespace MiraLin.Classes
{

    class PCIdent
    {
        public static string GetProcessorID()
        {
            string retVal = "";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor"))
            using (ManagementObjectCollection results = searcher.Get())
            foreach (ManagementObject queryObj in results)
            {
                // With several processors each pass overwrites retVal, so the last one wins.
                retVal = (string)queryObj["ProcessorId"];

                {
                    string VolN = VolumeSerialNumber(); retVal += VolN;

                    // A 52-character result becomes 49 characters, while exactly 50 is kept.
                    if (retVal.Length > 50) { retVal = retVal.Substring(0, 49); }
                }
            }
            return retVal;
        }
        public static string VolumeSerialNumber()
        {
            string retVol = "";
            using (ManagementObjectSearcher disks = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk"))
            using (ManagementObjectCollection diskList = disks.Get())
            foreach (ManagementObject disk in diskList)
            {
                // Returns an empty string when no C: drive is listed.
                if ((string)disk["DeviceID"] == "C:") { retVol = (string)disk["VolumeSerialNumber"]; }
            }

            return retVol;
        }
        public static string GetBoardSerNo()
        {
            using (ManagementObjectSearcher manag = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS"))
            using (ManagementObjectCollection biosList = manag.Get())
            foreach (ManagementObject mo in biosList)
            {
                try
                {
                    // A missing serial throws on ToString and falls to the next BIOS object.
                    return mo.GetPropertyValue("SerialNumber").ToString();
                }
                catch { }
            }
            return "BIOS Serial Number: Unknown";
        }
    }
}
