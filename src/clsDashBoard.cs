/*
 * Reads inventory settings from the first InventoryParameters row of the local
 * MelvinixDataContext, then uses them to reach a branch server through DashBoardDataContext for
 * per-item lookups. Each getter opens and disposes its own context, and the bool and string
 * getters return false or null when the table has no rows. GetConnection and GetMasterConnection
 * each take a stored connection string and an optional DNS name. When the name resolves through
 * NETDNS, the connection string is rebuilt around the resolved address. The host and port are then
 * parsed from the result, and reachability is reported through an out flag. The item lookups call
 * GetBranchID and GetConnection on every call, so each one does several settings reads and a
 * network check before its own query.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using System.Linq;
using MelvinixDataLib;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;

namespace MiraLin
{
    public static class clsDashBoard
    {
        /// <summary>
        /// Takes UserFieldB1 from the first settings row as the branch-inventory switch; an empty
        /// table reads as false.
        /// </summary>
        public static bool IsBranchInventoryEnabled()
        {
            bool _retvar = false;
                using (var context = new MelvinixDataContext())
                {
                    _retvar = (from x in context.InventoryParameters select x.UserFieldB1).FirstOrDefault();
                }
            return _retvar;
        }

        /// <summary>
        /// Same single-row read as IsBranchInventoryEnabled, taken from AllowMasterBranch.
        /// </summary>
        public static bool IsMasterInventoryEnabled()
        {
            bool _retvar = false;

            using (var context = new MelvinixDataContext())
            {
                _retvar = (from x in context.InventoryParameters select x.AllowMasterBranch).FirstOrDefault();
            }
            return _retvar;
        }

        /// <summary>
        /// The explicit cast turns the stored UserFieldF5 value into the int that every branch
        /// lookup below filters BranchID on.
        /// </summary>
        public static int GetBranchID()
        {
            int _retvar = 0;
            using (var context = new MelvinixDataContext())
                {
                    _retvar = (int)((from x in context.InventoryParameters select x.UserFieldF5).FirstOrDefault());
                }
            return _retvar;
        }

        /// <summary>
        /// UserFieldC1 is the branch connection string that GetConnection starts from; UserFieldC2,
        /// read by GetBSDNSURL, is its optional DNS name.
        /// </summary>
        public static string GetBSConnectionString()
        {
            string _retvar = "";
            using (var context = new MelvinixDataContext())
                {
                    _retvar = (from x in context.InventoryParameters select x.UserFieldC1).FirstOrDefault();
                }
            return _retvar;
        }

        /// <summary>
        /// Master-side counterpart of GetBSConnectionString, used only by GetMasterConnection.
        /// </summary>
        public static string GetMasterConnectionString()
        {
            string _retvar = "";
            using (var context = new MelvinixDataContext())
                {
                    _retvar = (from x in context.InventoryParameters select x.MasterConnectionString).FirstOrDefault();
                }
            return _retvar;
        }
        
        public static string GetBSDNSURL()
        {
            string _retvar = "";
            using (var context = new MelvinixDataContext())
                {
                    _retvar = (from x in context.InventoryParameters select x.UserFieldC2).FirstOrDefault();
                }
            return _retvar;
        }

        /// <summary>
        /// Master-side counterpart of GetBSDNSURL; GetMasterConnection pairs it with
        /// GetMasterConnectionString.
        /// </summary>
        public static string GetMasterDNSURL()
        {
            string _retvar = "";
            using (var context = new MelvinixDataContext())
                {
                    _retvar = (from x in context.InventoryParameters select x.MasterDNSUrl).FirstOrDefault();
                }
            return _retvar;
        }

        /// <summary>
        /// Starts from the stored branch connection string. When a DNS name is stored and NETDNS
        /// resolves it, the string is replaced by NETDNS.BuildConnectionString for the resolved
        /// address; if resolution fails, the stored string is kept. ServerPortIsAvailable1 is
        /// assigned from NETDNS.PingHost on every path that returns, and the returned string is
        /// what the branch lookups pass to DashBoardDataContext.
        /// </summary>
        public static string GetConnection(out bool ServerPortIsAvailable1)
        {
            string result = "";
           
            string connection = GetBSConnectionString();
            string dnsURL = GetBSDNSURL();

            result = connection;

            IPAddress HostIPAddres = null;

            if (dnsURL != "")
            {
                if(NETDNS.GetResolvedConnecionIPAddress(dnsURL, ref HostIPAddres))
                {
                    result = NETDNS.BuildConnectionString(connection, HostIPAddres);
                }
            }

            // Only the first semicolon-separated segment is parsed, and its first 12 characters
            // are skipped, so a segment such as Data Source=db1,1500 yields host db1 and port
            // 1500. A first segment shorter than 12 characters makes Substring throw.
            string[] provider = result.Split(';');
            string SVrProvider = provider[0].Substring(12);
            string[] ipPortPair = SVrProvider.Split(',');
            string sqlHost = ipPortPair[0];
            // Convert.ToInt32 throws on a non-numeric port text. Without an explicit port, the
            // SQL Server default port 1433 is assumed.
            int ipPort = ipPortPair.Length > 1 ? Convert.ToInt32(ipPortPair[1]) : 1433;
            
            // The check targets the host text as parsed, so after a DNS rewrite it uses whatever
            // BuildConnectionString put in the first segment.
            ServerPortIsAvailable1 = NETDNS.PingHost(sqlHost, ipPort);

            return result;
        }

        /// <summary>
        /// Mirrors GetConnection step for step with the master connection string and master DNS
        /// name, and sets the out flag the same way.
        /// </summary>
        public static string GetMasterConnection(out bool ServerPortIsAvailable1)
        {
            string result = "";

            string connection = GetMasterConnectionString();
            string dnsURL = GetMasterDNSURL();

            result = connection;

            IPAddress HostIPAddres = null;

            if (dnsURL != "")
            {
                if (NETDNS.GetResolvedConnecionIPAddress(dnsURL, ref HostIPAddres))
                {
                    result = NETDNS.BuildConnectionString(connection, HostIPAddres);
                }
            }

            string[] provider = result.Split(';');
            // The same 12-character key is required here, and the same default port 1433 is
            // used when none is given.
            string SVrProvider = provider[0].Substring(12);
            // With no comma the whole remainder is the host, so Data Source=db1 gives host db1 and
            // the default port.
            string[] ipPortPair = SVrProvider.Split(',');
            string sqlHost = ipPortPair[0];
            int ipPort = ipPortPair.Length > 1 ? Convert.ToInt32(ipPortPair[1]) : 1433;

            ServerPortIsAvailable1 = NETDNS.PingHost(sqlHost, ipPort);

            return result;
        }

        public partial class InvItems
        {
            /// <summary>
            /// Plain property bag for one item, with selling and cost prices held as double.
            /// </summary>
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string InvGroup { get; set; }
            public string InvType { get; set; }
            public string InvBrand { get; set; }
            public double Selling { get; set; }
            public double Cost { get; set; }
        }

        /// <summary>
        /// Matches the local BranchID and the item code with both sides upper-cased and trimmed, so
        /// " ab1 " finds AB1. FirstOrDefault replaces the pre-built instance, so the result is null
        /// when no row matches.
        /// </summary>
        public static BranchInventoryWG GetBranchInvItem(string ItemCode)
        {
            BranchInventoryWG _retvar = new BranchInventoryWG();
            int BranchID = GetBranchID();
            bool IsPortAvailable = false;
            string connection = GetConnection(out IsPortAvailable);

            using(var context = new DashBoardDataContext(connection))
            {
                _retvar = (from DBInv in context.BranchInventoryWGs where DBInv.BranchID == BranchID && DBInv.ItemCode.ToUpper().Trim() == ItemCode.ToUpper().Trim() select DBInv).FirstOrDefault();
            }

            return _retvar;
        }

        /// <summary>
        /// Looks in InventoryWGs on the branch connection, not the local database. The comparison
        /// ignores case but not surrounding spaces, unlike the branch lookups, which also trim.
        /// </summary>
        public static bool IsItemInMasterCat(string ItemCode)
        {
            int BranchID = GetBranchID();
            bool IsPortAvailable = false;
            string connection = GetConnection(out IsPortAvailable);

            using (var context = new DashBoardDataContext(connection))
            {
                InventoryWG item = (from WH in context.InventoryWGs where WH.ItemCode.ToUpper() == ItemCode.ToUpper() select WH).FirstOrDefault();
                return item != null;
            }
        }

        /// <summary>
        /// Returns every sale row for this branch and item in ascending InvoiceDate order, or an
        /// empty list. ToList runs the query before the using block disposes the context, which a
        /// deferred query could not survive.
        /// </summary>
        public static List<BranchSaleWG> GetBranchSalesItem(string ItemCode)
        {
            List<BranchSaleWG> _retvar = new List<BranchSaleWG>();
            int BranchID = GetBranchID();
            bool IsPortAvailable = false;
            string connection = GetConnection(out IsPortAvailable);

            using (var context = new DashBoardDataContext(connection))
            {
                _retvar = (from DBInv in context.BranchSaleWGs where DBInv.BranchID == BranchID && DBInv.ItemCode.ToUpper().Trim() == ItemCode.ToUpper().Trim() orderby DBInv.InvoiceDate select DBInv).ToList();
            }

            return _retvar;
        }

        /// <summary>
        /// Same branch and item filter as GetBranchSalesItem, over credit notes ordered by
        /// CreditNoteDate.
        /// </summary>
        public static List<BranchCreditWG> GetBranchCreditItem(string ItemCode)
        {
            List<BranchCreditWG> _retvar = new List<BranchCreditWG>();
            int BranchID = GetBranchID();
            bool IsPortAvailable = false;
            string connection = GetConnection(out IsPortAvailable);

            using (var context = new DashBoardDataContext(connection))
            {
                _retvar = (from DBInv in context.BranchCreditWGs where DBInv.BranchID == BranchID && DBInv.ItemCode.ToUpper().Trim() == ItemCode.ToUpper().Trim() orderby DBInv.CreditNoteDate select DBInv).ToList();
            }

            return _retvar;
        }

        /// <summary>
        /// Same branch and item filter over goods-received rows, ordered by GRVDate.
        /// </summary>
        public static List<BranchGRVWG> GetBranchGRVItem(string ItemCode)
        {
            List<BranchGRVWG> _retvar = new List<BranchGRVWG>();
            int BranchID = GetBranchID();
            bool IsPortAvailable = false;
            string connection = GetConnection(out IsPortAvailable);

            using (var context = new DashBoardDataContext(connection))
            {
                _retvar = (from DBInv in context.BranchGRVWGs where DBInv.BranchID == BranchID && DBInv.ItemCode.ToUpper().Trim() == ItemCode.ToUpper().Trim() orderby DBInv.GRVDate select DBInv).ToList();
            }

            return _retvar;
        }

        /// <summary>
        /// Checks the local Inventories table by PartNumber, ignoring case but not trimming; no
        /// branch connection or network check is made.
        /// </summary>
        public static bool IsItemInMaster(string ItemCode)
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                Inventory item = (from WH in context.Inventories where WH.PartNumber.ToUpper() == ItemCode.ToUpper() select WH).FirstOrDefault();
                return item != null;
            }
        }
    }
}
