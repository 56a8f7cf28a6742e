using System;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Writes one row to the audit trail (table AuditTrailTA) per call: when, who, in which part of
    /// the program (FunctionType), what was done (ActionType), to which object (ObjectID of kind
    /// ObjectType, with the document it belongs to in Reference), the old and new value and the
    /// reason. Inventories.GetItemAuditTrail reads the rows back by ObjectID.
    /// </summary>
    public class AuditTrail
    {
        public enum ActionType
        {
            AddPayment, AddPaymentBankTransfer, AddPaymentCash, AddPaymentChange, AddPaymentCheque,
            AddPaymentCreditCard, AddPaymentVoucher, AddToFARegister, Adjust, AliasWarehouseChanged,
            ApproveCCVOverReturn, BankTransferTender, CCVOverReturn, CaptureCCV, CardTender, CashTender,
            Change, ChangeAdjust, ChangeGiven, ConsAdjust, CreditNoteCreate, CreditRoomRanOut, Delete,
            DeleteAlias, DocumentCancelled202, DocumentCancelled212, EditInventoryBarcode, EditOverride,
            GCTender, GRVIbtScan, GRVOverReceived, GRVSaved, GRVZeroCost, GetSerialNumFromGRV,
            INVENTORYCONSIGNMENTMODIFICATION, INVENTORYMODIFICATION, INVENTORY_ALIAS_WH,
            INVENTORY_ALIAS_WH_REMOVE, INVOICE_CHANGE_SP, Insert, InvoiceCancelledAccount,
            InvoiceCancelledCash, ItemSerialAdded, Modified, NegativeLineApproved, NewGRV, Opened, PaymentMade,
            PriceChanged, PriceOverrideApproved, SUPERVISORUNLOCK, SalePriceChanged,
            SellingPriceChangedFromStadard, SoldBelowCost, SoldBelowSellingPrice, SupervisorClicked, UPDATE,
            Update, UpdateMargin, UpdatePrices, UpdateSerialTrans, VoucherTender, WarehouseAdded,
            WarehouseDeleted
        }

        public enum FunctionType
        {
            ADDAMEDMUPDATEMOVSH, ADDEDIT, Accounts, Add, Administration, Capture, CreditExchanges, Credits,
            Finance, Financial, INV, Inventory, InventoryMaintain, Invoice, Invoicing, NewAction, Payment,
            Purchasing, Record, SALES, Sales, StockPage, USER, UserManagement, invoicing
        }

        public enum ObjectType
        {
            ALIAS, CCV, CreditExchange, FinanceTransaction, GRV, INVENTORY, INVENTORY_ALIAS, INVETORY, INVOICE,
            Inventory, InventoryAlias, InventoryItem, Invoice, InvoiceAccount, InvoiceCash, InvoiceLine,
            InvoiceOpened, Item, Method, Payment, Quote, SalesCashInvoice, SalesCreditInvoice, Supplier,
            Suppliers, User
        }

        /// <summary>
        /// Given a connection (inside SharedTransaction.Run) the entry commits or rolls back with
        /// the caller's work; without one it is written at once. Description holds a longer note
        /// on the entry (e.g. the lines a GRV over-received).
        /// </summary>
        public void Log(DateTime DateAndTime, string UserName, FunctionType Function, ActionType Action, string ObjectID, ObjectType Object,
                        string Reference, string OldValue = null, string NewValue = null, string Reason = null, SqlConnection conn = null,
                        string Description = null)
        {
            using (MelvinixDataContext dc = Sql.Context(conn))
            {
                dc.AuditTrailTAs.InsertOnSubmit(new AuditTrailTA
                {
                    DateAndTime = DateAndTime, UserName = UserName ?? string.Empty, FunctionType = Function.ToString(),
                    ActionType = Action.ToString(), ObjectID = (ObjectID ?? string.Empty).Trim(), ObjectType = Object.ToString(),
                    Reference = Reference ?? string.Empty, OldValue = OldValue ?? string.Empty, NewValue = NewValue ?? string.Empty,
                    Reason = Reason ?? string.Empty, Description = Description ?? string.Empty
                });
                dc.SubmitChanges();
            }
        }
    }

    /// <summary>The audit columns the trail writes besides those the screens read.</summary>
    public partial class AuditTrailTA
    {
        [Column] public string Description { get; set; }
        [Column] public string FunctionType { get; set; }
        [Column] public string Reference { get; set; }
    }
}
