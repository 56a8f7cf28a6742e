/*
 * Reads supplier data through MelvinixDataContext and deletes supplier journal entries, with each
 * method opening its own context and disposing it before it returns. The list methods project rows
 * into SupplierList sorted by name. GetSuppFinStats turns a supplier's twelve sets of monthly
 * columns into one row per month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using MelvinixDataLib;
namespace MiraLin.Classes
{
    public static class SupplierClass
    {
        /// <summary>
        /// Flat shape for lists and grids: name, number, cell number and VAT number, all as strings
        /// copied from the Suppliers table.
        /// </summary>
        public class SupplierList
        {
            public string SupplierName { get; set; }
            public string SupplierNumber { get; set; }
            public string CellNumber { get; set; }
            public string VATNumber { get; set; }
        }

        /// <summary>
        /// Both flags must match exactly, so (false, false) returns local suppliers that are not
        /// deleted, and (true, true) returns only deleted international ones. The rows come back
        /// sorted by SupplierName, and no match gives an empty list.
        /// </summary>
        public static List<SupplierList> GetSupplierList(bool IsInternational, bool Deleted)
        {
            List<SupplierList> S = new List<SupplierList>();


            // The context is disposed at the end of the using block, after ToList has run the
            // query, so the returned list is already fully loaded.
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                S = (from T in dc.Suppliers
                     where T.IsInternational == IsInternational && T.Deleted == Deleted
                     select new SupplierList { SupplierName = T.SupplierName, SupplierNumber = T.SupplierNumber, CellNumber = T.CellNumber, VATNumber = T.VATNumber }).OrderBy(x => x.SupplierName).ToList<SupplierList>();
            }

            return S;
        }

        /// <summary>
        /// Uses the same projection and sort with no filter, so deleted and international suppliers
        /// are included.
        /// </summary>
        public static List<SupplierList> GetSupplierListAll()
        {
            List<SupplierList> S = new List<SupplierList>();


            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                S = (from T in dc.Suppliers
                     select new SupplierList { SupplierName = T.SupplierName, SupplierNumber = T.SupplierNumber, CellNumber = T.CellNumber, VATNumber = T.VATNumber }).OrderBy(x => x.SupplierName).ToList<SupplierList>();
            }

            return S;
        }


        /// <summary>
        /// One month of a supplier's figures as built by GetSuppFinStats. Period is the month
        /// number as text, and the other values come from that month's numbered columns.
        /// </summary>
        public class SupplierFinancial {
            public string Period { get; set; }
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
        }

        /// <summary>
        /// Builds one row per month, with Period "1" to "12", for each supplier with this number.
        /// Any error, such as a null monthly column whose .Value throws, is passed on to the
        /// caller, and no partial list is returned.
        /// </summary>
        public static List<SupplierFinancial> GetSuppFinStats(string SupplierNumber) {
            List<SupplierFinancial> fList = new List<SupplierFinancial>();
            try {
                // The catch only rethrows, so the caller gets the original exception with its
                // stack trace.
                using (MelvinixDataContext dc = new MelvinixDataContext()) {
                    // Several suppliers sharing this number each add twelve rows, one supplier
                    // after another. No match returns an empty list.
                    List<Supplier> supp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).ToList();
                    foreach (var a in supp) {
                    // i runs from 0 to 11 and Period is i + 1. Each case reads the columns whose
                    // suffix is that number in two digits, so i = 0 reads the 01 columns and i =
                    // 11 reads the 12 columns.
                    for (int i = 0; i < 12; i++)
                     {
                        SupplierFinancial f = new SupplierFinancial();
                        f.Period = (i + 1).ToString();
                        switch (i)
                        {
                        
                            case 0:
                                f.SalesLast = (double)a.SalesLast01.Value;
                                f.SalesThis = (double)a.SalesThis01.Value;
                                f.BalanceLast = (double)a.BalanceLast01.Value;
                                f.BalanceThis = (double)a.BalanceThis01.Value;
                                // CurrentBalance is read from the CurrBalanceThis column of the
                                // same month.
                                f.CurrentBalance = (double)a.CurrBalanceThis01.Value;
                                break;
                            case 1:
                                f.SalesLast = (double)a.SalesLast02.Value;
                                f.SalesThis = (double)a.SalesThis02.Value;
                                f.BalanceLast = (double)a.BalanceLast02.Value;
                                f.BalanceThis = (double)a.BalanceThis02.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis02.Value;
                                break;
                            case 2:
                                f.SalesLast = (double)a.SalesLast03.Value;
                                f.SalesThis = (double)a.SalesThis03.Value;
                                f.BalanceLast = (double)a.BalanceLast03.Value;
                                f.BalanceThis = (double)a.BalanceThis03.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis03.Value;
                                break;
                            case 3:
                                f.SalesLast = (double)a.SalesLast04.Value;
                                f.SalesThis = (double)a.SalesThis04.Value;
                                f.BalanceLast = (double)a.BalanceLast04.Value;
                                f.BalanceThis = (double)a.BalanceThis04.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis04.Value;
                                break;
                            case 4:
                                f.SalesLast = (double)a.SalesLast05.Value;
                                f.SalesThis = (double)a.SalesThis05.Value;
                                f.BalanceLast = (double)a.BalanceLast05.Value;
                                f.BalanceThis = (double)a.BalanceThis05.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis05.Value;
                                break;
                            case 5:
                                f.SalesLast = (double)a.SalesLast06.Value;
                                f.SalesThis = (double)a.SalesThis06.Value;
                                f.BalanceLast = (double)a.BalanceLast06.Value;
                                f.BalanceThis = (double)a.BalanceThis06.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis06.Value;
                                break;
                            case 6:
                                f.SalesLast = (double)a.SalesLast07.Value;
                                f.SalesThis = (double)a.SalesThis07.Value;
                                f.BalanceLast = (double)a.BalanceLast07.Value;
                                f.BalanceThis = (double)a.BalanceThis07.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis07.Value;
                                break;
                            case 7:
                                f.SalesLast = (double)a.SalesLast08.Value;
                                f.SalesThis = (double)a.SalesThis08.Value;
                                f.BalanceLast = (double)a.BalanceLast08.Value;
                                f.BalanceThis = (double)a.BalanceThis08.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis08.Value;
                                break;
                            case 8:
                                f.SalesLast = (double)a.SalesLast09.Value;
                                f.SalesThis = (double)a.SalesThis09.Value;
                                f.BalanceLast = (double)a.BalanceLast09.Value;
                                f.BalanceThis = (double)a.BalanceThis09.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis09.Value;
                                break;
                            case 9:
                                f.SalesLast = (double)a.SalesLast10.Value;
                                f.SalesThis = (double)a.SalesThis10.Value;
                                f.BalanceLast = (double)a.BalanceLast10.Value;
                                f.BalanceThis = (double)a.BalanceThis10.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis10.Value;
                                break;
                            case 10:
                                f.SalesLast = (double)a.SalesLast11.Value;
                                f.SalesThis = (double)a.SalesThis11.Value;
                                f.BalanceLast = (double)a.BalanceLast11.Value;
                                f.BalanceThis = (double)a.BalanceThis11.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis11.Value;
                                break;
                            case 11:
                                f.SalesLast = (double)a.SalesLast12.Value;
                                f.SalesThis = (double)a.SalesThis12.Value;
                                f.BalanceLast = (double)a.BalanceLast12.Value;
                                f.BalanceThis = (double)a.BalanceThis12.Value;
                                f.CurrentBalance = (double)a.CurrBalanceThis12.Value;
                                break;
                        }
                        // The row is added after the switch, so each of the twelve passes adds
                        // exactly one row.
                        fList.Add(f);
                     }
                }
                }
            } catch (Exception) {
                throw;
            }

            return fList;
        }

        /// <summary>
        /// Removes one statement line: first its AccountsPayable rows, matched on trimmed supplier
        /// number, reference and supplier invoice number, then the SupplierJournal row with its
        /// JournalKey.
        /// </summary>
        public static void RemoveSupplierJournal(History.SuppStatement current) {

            using (MelvinixDataContext dc = new MelvinixDataContext()) {
                // ExecuteCommand turns {0}, {1} and {2} into SQL parameters from the arguments
                // that follow. Only Supplier is trimmed, so Reference and RefInv must match the
                // stored values exactly.
                dc.ExecuteCommand("DELETE From AccountsPayable where SupplierNumber = {0} AND GRVNumber  = {1} AND SupInvNo = {2}", current.Supplier.Trim(), current.Reference, current.RefInv);
                // The two deletes are separate commands with no transaction here. If this one
                // throws, the AccountsPayable rows are already gone.
                dc.ExecuteCommand("DELETE From SupplierJournal where JournalKey  = {0}", current.JournalKey);
            }
        }

        public static void SetSupplierAgeing(string SupplierNumber) {
            try { } catch (Exception) { }
        }
    }

}
