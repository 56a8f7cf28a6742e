using System.Collections.Generic;

namespace MelvinixDataLib
{
    /// <summary>The serial numbers being captured for a GRV, before they are stored as stock serials.</summary>
    public static class SerialNumbers
    {
        /// <summary>The GRV the serials are captured for, with its serial rows.</summary>
        public class NewSerialNumberHeader
        {
            public string GRVNumber { get; set; }
            public string OrderNumber { get; set; }
            public string Warehouse { get; set; }
            public string PINumber { get; set; }
            public List<NewSerialNumbers> SerialNumbers { get; set; }
        }

        /// <summary>One unit of a GRV line: its serial and, for a firearm, its register details.</summary>
        public class NewSerialNumbers
        {
            public int ID { get; set; }
            public int LineID { get; set; }
            public string ItemCode { get; set; }
            public string AltSerialNumber { get; set; }
            public string SerialNumber { get; set; }
            public bool IsFA { get; set; }
            public string FrameSerialNumber { get; set; }
            public string ReceiverSerialNumber { get; set; }
            public string PINumber { get; set; }
        }
    }
}
