/*
 * Reads machine identifiers through WMI: the processor ID joined to the C: volume serial, and the
 * BIOS serial number, each with a fallback when nothing is found.
 */
using System;
using System.Management;

namespace MiraLin.Classes {
    class PCIdent {

        /// <summary>
        /// Each processor row overwrites Id. With several processors only the last one's ID, plus
        /// the volume serial, is returned, and with none the result is "".
        /// </summary>
        public static String GetProcessorID() {
            string Id = "";
            string Query = "SELECT ProcessorId FROM Win32_Processor";
            ManagementObjectSearcher Mos = new ManagementObjectSearcher(Query);
            ManagementObjectCollection Moc = Mos.Get();

            foreach (ManagementObject Mo in Moc) {
                Id = (string)Mo["ProcessorId"];
                string serNo = VolumeSerialNumber();

                Id += serNo;
                int idLength = Id.Length;

                if (idLength > 50)
                {
                    Id = Id.Substring(0, 49);
                }
            }
            return Id;
        }

        /// <summary>
        /// Scans every logical disk and keeps the serial of the one whose DeviceID is exactly "C:".
        /// Returns "" when there is no such disk.
        /// </summary>
        public static String VolumeSerialNumber() {
            string Id = "";
            string Query = "SELECT * FROM Win32_LogicalDisk";
            ManagementObjectSearcher Mos = new ManagementObjectSearcher(Query);
            ManagementObjectCollection Moc = Mos.Get();

            foreach (ManagementObject Mo in Moc) {
                string DeviceID = (string)Mo["DeviceID"];
                if (DeviceID == "C:")
                {
                    Id = (string)Mo["VolumeSerialNumber"];
                }
            }
            return Id;
        }

        public static String GetBoardSerNo()
        {
            ManagementObjectSearcher Srch = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject Obj in Srch.Get())
            {
                try
                {
                    // A null SerialNumber makes ToString throw. The catch then moves on to the
                    // next BIOS row, and the fixed text is returned if no row gives a value.
                    return Obj.GetPropertyValue("SerialNumber").ToString();
                }
                catch { }
            }
            return "BIOS Serial Number: Unknown";
        }
    }
}
