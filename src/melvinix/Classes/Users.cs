/*
 * The signed-in user's account and rights as the session needs them. A user holds a right when the
 * user's own row in Users holds it (the invoice and quote rights kept there) or any of the rights
 * groups the user is a member of holds it (UserAccountsDL, as User Accounts keeps them); a limit is
 * the highest of these, as the rights preview of frmUserAccountsN shows them. GetUserRights copies
 * them into PubClass; sign-in and the supervisor password window find the user by name in Users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace melvinix.Classes
{
    public static class Users
    {
        /// <summary>
        /// Reads the user's rights into PubClass (sign-in, and after User Accounts or
        /// Rights Groups change them).
        /// </summary>
        public static void GetUserRights(int userId)
        {
            Dictionary<string, int> rights = GetEffectiveRights(userId);

            PubClass.IsSupervisor = Has(rights, "IsSupervisor");
            PubClass.IsMaster = Has(rights, "IsMaster");
            PubClass.Accounting = Has(rights, "Accounting");
            PubClass.AllowAccountJournals = Has(rights, "AllowAccountJournals");
            PubClass.AllowBankTransferPayments = Has(rights, "AllowBankTransferPayments");
            PubClass.AllowCustBlock = Has(rights, "AllowCustBlock");
            PubClass.AllowInvoiceCancel = Has(rights, "AllowInvoiceCancel");
            PubClass.AllowLateLoyaltyDiscount = Has(rights, "AllowLateLoyaltyDiscount");
            PubClass.AllowSalesPersonChange = Has(rights, "AllowSalesPersonChange");
            PubClass.CancelCCV = Has(rights, "CancelCCV");
            PubClass.CancelGRV = Has(rights, "CancelGRV");
            PubClass.CancelPurchaseOrder = Has(rights, "CancelPurchaseOrder");
            PubClass.ChangeInvoiceDate = Has(rights, "ChangeInvoiceDate");
            PubClass.ConsignmentStockAdjust = Has(rights, "ConsignmentStockAdjust");
            PubClass.CustomerAccountInfo = Has(rights, "CustomerAccountInfo");
            PubClass.CustomerLegal = Has(rights, "CustomerLegal");
            PubClass.CustomerStatus = Has(rights, "CustomerStatus");
            PubClass.GRVEditCostPrice = Has(rights, "GRVEditCostPrice");
            PubClass.InventoryAmendCostPrice = Has(rights, "InventoryAmendCostPrice");
            PubClass.InventoryChangeSellingPrice = Has(rights, "InventoryChangeSellingPrice");
            PubClass.InventoryMaintenance = Has(rights, "InventoryMaintenance");
            PubClass.InventoryStockAdjustment = Has(rights, "InventoryStockAdjustment");
            PubClass.InvoiceAmend = Has(rights, "InvoiceAmend");
            PubClass.InvoiceDiscount = Has(rights, "InvoiceDiscount");
            PubClass.InvoiceNew = Has(rights, "InvoiceNew");
            PubClass.InvoicePriceOverride = Has(rights, "InvoicePriceOverride");
            PubClass.Jobcard = Has(rights, "Jobcard");
            PubClass.MaintainWarehouse = Has(rights, "MaintainWarehouse");
            PubClass.PaymentOverride = Has(rights, "PaymentOverride");
            PubClass.qQuoteDiscount = Has(rights, "QuoteAllowDiscount");
            PubClass.qQuotePriceOverride = Has(rights, "QuotePriceOverride");
            PubClass.RefundCreditNote = Has(rights, "RefundCreditNote");
            PubClass.RefundPayment = Has(rights, "RefundPayment");
            PubClass.ReprintReceipt = Has(rights, "ReprintReceipt");
            PubClass.SupplierDelete = Has(rights, "SupplierDelete");
            PubClass.SystemMaintenance = Has(rights, "SystemMaintenance");
            PubClass.UserMaintenance = Has(rights, "UserMaintenance");
            PubClass.ValreRio = Has(rights, "ValreRio");
            PubClass.WarehouseTransfer = Has(rights, "WarehouseTransfer");
            PubClass.InvoiceMax = Limit(rights, "InvoiceMax");
        }

        /// <summary>
        /// The rights of the user's row and of all the user's groups together: per rights column
        /// the highest value (any tick gives the right; a limit is the largest).
        /// </summary>
        public static Dictionary<string, int> GetEffectiveRights(int userId)
        {
            Dictionary<string, int> merged = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                User row = db.Users.FirstOrDefault(u => u.UserID == userId);
                if (row != null)
                {
                    Merge(merged, "IsSupervisor", row.IsSupervisor ? 1 : 0);
                    Merge(merged, "InvoiceAmend", row.InvoiceAmend ? 1 : 0);
                    Merge(merged, "InvoiceDiscount", row.InvoiceDiscount ? 1 : 0);
                    Merge(merged, "InvoicePriceOverride", row.InvoicePriceOverride ? 1 : 0);
                    Merge(merged, "QuoteAllowDiscount", row.QuoteAllowDiscount ? 1 : 0);
                    Merge(merged, "QuotePriceOverride", row.QuotePriceOverride ? 1 : 0);
                    Merge(merged, "InvoiceMax", (int)(row.InvoiceMax ?? 0));
                }
            }
            foreach (int groupId in UserAccountsDL.GetUserGroupIds(userId))
            {
                foreach (KeyValuePair<string, int> right in UserAccountsDL.GetGroupRights(groupId))
                    Merge(merged, right.Key, right.Value);
            }
            return merged;
        }

        /// <summary>
        /// The active user of that name (any case, spaces around ignored), or null.
        /// </summary>
        public static User FindActiveUser(string userName)
        {
            string name = (userName ?? "").Trim();
            if (name.Length == 0)
                return null;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Users.Where(u => u.Active).AsEnumerable()
                    .FirstOrDefault(u => string.Equals((u.Username ?? "").Trim(), name, StringComparison.OrdinalIgnoreCase));
            }
        }

        private static void Merge(Dictionary<string, int> rights, string column, int value)
        {
            if (!rights.TryGetValue(column, out int held) || value > held)
                rights[column] = value;
        }

        private static bool Has(Dictionary<string, int> rights, string column)
        {
            return rights.TryGetValue(column, out int value) && value != 0;
        }

        private static double Limit(Dictionary<string, int> rights, string column)
        {
            return rights.TryGetValue(column, out int value) ? value : 0;
        }
    }
}
