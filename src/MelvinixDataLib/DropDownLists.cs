/*
 * Each getter reads one CodeType through Codes and wraps every value in a one-property class a
 * list control can bind to.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>The choices of the customer screen's drop-down lists, kept in Codes under their CodeType.</summary>
    public static class DropDownLists
    {
        public class CustTitle { public string Title { get; set; } }
        public class StatementStatus { public string Status { get; set; } }
        public class LegalStatus { public string Status { get; set; } }

        public static List<CustTitle> GetTitles() { return Codes("CustTitle").Select(x => new CustTitle { Title = x }).ToList(); }
        public static List<StatementStatus> GetStatementStatus() { return Codes("StatementStatus").Select(x => new StatementStatus { Status = x }).ToList(); }
        public static List<LegalStatus> GetLegalStatus() { return Codes("LegalStatus").Select(x => new LegalStatus { Status = x }).ToList(); }

        /// <summary>
        /// Uses and disposes its own data context per call.
        /// </summary>
        static List<string> Codes(string CodeType)
        {
            // The first ToList runs the query sorted by untrimmed Code1, so a leading space moves
            // an entry; nulls become empty and values are trimmed in memory afterwards.
            using (MelvinixDataContext db = Sql.Context())
                return db.Codes.Where(x => x.CodeType == CodeType).OrderBy(x => x.Code1).Select(x => x.Code1).ToList().Select(x => (x ?? "").Trim()).ToList();
        }
    }
}
