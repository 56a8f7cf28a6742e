/*
 * Stand-in for the WMI provider behind System.Management: builds the instances of the WMI classes
 * the program queries from this Linux machine's own facts (/proc/cpuinfo, /etc/machine-id, the
 * DMI files under /sys). A fact the machine does not give comes back as null, as WMI gives it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace System.Management
{
    static class MachineFacts
    {
        /// <summary>The instances of one WMI class, or null for a class the stand-in does not know.</summary>
        public static List<Dictionary<string, object>> Instances(string className)
        {
            switch (className.ToUpperInvariant())
            {
                case "WIN32_PROCESSOR":
                    return new List<Dictionary<string, object>> { Row(
                        "DeviceID", "CPU0",
                        "ProcessorId", ProcessorId(),
                        "Name", CpuInfo("model name"),
                        "Manufacturer", CpuInfo("vendor_id"),
                        "NumberOfLogicalProcessors", (uint)Environment.ProcessorCount) };
                case "WIN32_LOGICALDISK":
                    // The root file system is the system drive C:.
                    return new List<Dictionary<string, object>> { Row(
                        "DeviceID", "C:",
                        "VolumeSerialNumber", VolumeSerialNumber(),
                        "VolumeName", "",
                        "DriveType", (uint)3) };
                case "WIN32_BIOS":
                    return new List<Dictionary<string, object>> { Row(
                        "SerialNumber", Dmi("product_serial") ?? Dmi("board_serial"),
                        "Manufacturer", Dmi("bios_vendor"),
                        "Version", Dmi("bios_version")) };
                default:
                    return null;
            }
        }

        static Dictionary<string, object> Row(params object[] pairs)
        {
            var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < pairs.Length; i += 2) row[(string)pairs[i]] = pairs[i + 1];
            return row;
        }

        static string ReadText(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; }
            catch (Exception) { return null; }
        }

        /// <summary>The first value of a /proc/cpuinfo field, or null.</summary>
        static string CpuInfo(string field)
        {
            string text = ReadText("/proc/cpuinfo");
            if (text == null) return null;
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim() == field)
                    return line.Substring(colon + 1).Trim();
            }
            return null;
        }

        static string Dmi(string name)
        {
            string value = ReadText("/sys/class/dmi/id/" + name);
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// As WMI gives it on x86: CPUID leaf 1 EDX (feature bits, rebuilt from the flags line) then
        /// EAX (the family/model/stepping signature), 16 hex digits. A processor without these
        /// fields (not x86) gets a digest of its cpuinfo identity lines instead.
        /// </summary>
        static string ProcessorId()
        {
            string family = CpuInfo("cpu family"), model = CpuInfo("model"), stepping = CpuInfo("stepping");
            int f, m, s;
            if (int.TryParse(family, out f) && int.TryParse(model, out m) && int.TryParse(stepping, out s))
            {
                int baseFamily = Math.Min(f, 15), extFamily = f - baseFamily;
                uint eax = (uint)((s & 0xF) | ((m & 0xF) << 4) | (baseFamily << 8)
                    | (((m >> 4) & 0xF) << 16) | ((extFamily & 0xFF) << 20));
                string[] bits = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "",
                    "sep", "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", "", "dts", "acpi",
                    "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
                var flags = new HashSet<string>((CpuInfo("flags") ?? "").Split(' '));
                uint edx = 0;
                for (int i = 0; i < bits.Length; i++)
                    if (bits[i] != "" && flags.Contains(bits[i])) edx |= 1u << i;
                return edx.ToString("X8") + eax.ToString("X8");
            }
            string identity = string.Join("|", new[] { "CPU implementer", "CPU architecture", "CPU variant",
                "CPU part", "CPU revision", "model name", "cpu model" }.Select(CpuInfo));
            return Digest(identity).Substring(0, 16);
        }

        /// <summary>
        /// 8 hex digits like a Windows volume serial, taken from /etc/machine-id (set once when the
        /// system is installed), so it stays the same on this machine.
        /// </summary>
        static string VolumeSerialNumber()
        {
            string id = ReadText("/etc/machine-id") ?? ReadText("/var/lib/dbus/machine-id");
            if (string.IsNullOrEmpty(id)) return null;
            string hex = new string(id.Where(Uri.IsHexDigit).ToArray());
            return (hex.Length >= 8 ? hex.Substring(0, 8) : Digest(id).Substring(0, 8)).ToUpperInvariant();
        }

        static string Digest(string text)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
        }
    }
}
