/*
 * Runs the firearms sold-but-not-dispatched query on a thread-pool thread, so the caller's UI
 * thread can await it without blocking.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using MelvinixFAC;
using MelvinixShared;

namespace MiraLin.Classes
{
    public static class MyCustomerLists
    {
        public static async Task<List<clsFA.FirearmSoldNotDisp>> GetFASoldNotDispatchedBySalesPerson(DateTime fromDate, bool AllUsers, string UserName = null)
        {
            // A null UserName stays null because ?. skips ToUpper instead of throwing.
            return await Task.Run(() => clsFA.GetFASoldNotDispatchedBySalesPerson(fromDate, AllUsers, UserName?.ToUpper(), true));
        }
    }
}
