/*
 * Screens the supplier statement opens by name: the payments of a cash disbursement, and the
 * details of a supplier invoice.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public static partial class AppForms
    {
        /// <summary>Func&lt;string, Form&gt;: the disbursement number.</summary>
        public const string CashDisbPays = "CashDisbPays";

        /// <summary>Func&lt;string, string, Form&gt;: the supplier number and the invoice's reference.</summary>
        public const string SupplierJSInvInfo = "SupplierJSInvInfo";

        private static readonly bool cashDisbPaysRegistered = Register(CashDisbPays, new Func<string, Form>(
            disbNo => new melvinix.frmCashDisbPays { DisbNo = disbNo }));

        private static readonly bool supplierJSInvInfoRegistered = Register(SupplierJSInvInfo, new Func<string, string, Form>(
            (suppNumber, invNo) => new melvinix.frmSupplierJSInvInfo { SuppNumber = suppNumber, InvNo = invNo }));
    }
}
