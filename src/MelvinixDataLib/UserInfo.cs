using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>The printers a user prints to, per workstation and till (table DefaultPrinter).</summary>
    public static class UserInfo
    {
        public class UserPrinters
        {
            public string DefaultPrinter { get; set; }
            public string ReceiptPrinter { get; set; }
            public string LabelPrinter { get; set; }
        }

        /// <summary>The user's printers on the workstation+till CPUID; null when none are set up there.</summary>
        public static UserPrinters GetUserPrinters(string UserName, string CPUID)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.DefaultPrinters.Where(x => x.UserName == UserName && x.CPUID == CPUID).OrderByDescending(x => x.ID)
                         .Select(x => new UserPrinters { DefaultPrinter = x.DefaultPrinter1, ReceiptPrinter = x.ReceiptPrinter, LabelPrinter = x.LabelPrinter })
                         .FirstOrDefault();
        }

        public static string GetUserA4Printer(string UserName)
        {
            return Latest(UserName).DefaultPrinter;
        }

        public static string GetUserRecieptPrinter(string UserName)
        {
            return Latest(UserName).ReceiptPrinter;
        }

        public static string GetUserLabelPrinter(string UserName)
        {
            return Latest(UserName).LabelPrinter;
        }

        /// <summary>The printers the user set up last (on any workstation); empty names when none.</summary>
        static UserPrinters Latest(string UserName)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.DefaultPrinters.Where(x => x.UserName == UserName).OrderByDescending(x => x.ID)
                         .Select(x => new UserPrinters { DefaultPrinter = x.DefaultPrinter1 ?? "", ReceiptPrinter = x.ReceiptPrinter ?? "", LabelPrinter = x.LabelPrinter ?? "" })
                         .FirstOrDefault() ?? new UserPrinters { DefaultPrinter = "", ReceiptPrinter = "", LabelPrinter = "" };
        }
    }
}
