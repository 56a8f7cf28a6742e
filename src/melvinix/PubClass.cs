/*
 * The session of the program: who is signed in, what that user may do, the till, cash drawer,
 * warehouse and printers of this workstation, and the tax types. Every screen reads these;
 * MiraLin.frmLogin.SignIn fills them once the password is checked, melvinix.Classes.Users.GetUserRights
 * reloads the rights, and a few screens keep their own results here (the last receipt, the picked
 * customer or supplier). The older files call it ferox.PubClass; this one class serves both.
 */
using System.Collections.Generic;

namespace melvinix
{
    public static class PubClass
    {
        #region The signed-in user

        public static string PUserName = "";
        public static int PUserID;
        /// <summary>
        /// The supervisor whose password frmSupervisorPassword last accepted.
        /// </summary>
        public static string PSuperUserName = "";
        public static bool IsSupervisor;
        public static bool IsMaster;

        #endregion

        #region Rights (from the user's rights groups, see melvinix.Classes.Users)

        public static bool Accounting;
        public static bool AllowAccountJournals;
        public static bool AllowBankTransferPayments;
        public static bool AllowCustBlock;
        public static bool AllowInvoiceCancel;
        public static bool AllowLateLoyaltyDiscount;
        public static bool AllowSalesPersonChange;
        public static bool CancelCCV;
        public static bool CancelGRV;
        public static bool CancelPurchaseOrder;
        public static bool ChangeInvoiceDate;
        public static bool ConsignmentStockAdjust;
        public static bool CustomerAccountInfo;
        public static bool CustomerLegal;
        public static bool CustomerStatus;
        public static bool GRVEditCostPrice;
        public static bool InventoryAmendCostPrice;
        public static bool InventoryChangeSellingPrice;
        public static bool InventoryMaintenance;
        public static bool InventoryStockAdjustment;
        public static bool InvoiceAmend;
        public static bool InvoiceDiscount;
        public static bool InvoiceNew;
        public static bool InvoicePriceOverride;
        public static bool Jobcard;
        public static bool MaintainWarehouse;
        public static bool PaymentOverride;
        public static bool qQuoteDiscount;
        public static bool qQuotePriceOverride;
        public static bool RefundCreditNote;
        public static bool RefundPayment;
        public static bool ReprintReceipt;
        public static bool SupplierDelete;
        public static bool SystemMaintenance;
        public static bool UserMaintenance;
        public static bool ValreRio;
        public static bool WarehouseTransfer;
        /// <summary>
        /// Maximum discount percentage the user may give on an invoice or quote.
        /// </summary>
        public static double InvoiceMax;

        #endregion

        #region Module licences

        // These come from a licence that this program does not hold, so nothing sets them and
        // each screen shows its "Module not Licensed" message instead.
        public static bool AccountingM;
        public static bool DocManM;
        public static bool FeroxFinancingM;
        public static bool FirearmControlM;
        public static bool FirearmsGuardianM;
        public static bool GiftCardM;
        public static bool JobCardM;
        public static bool LayByM;
        public static bool LegalyArmedM;
        public static bool MelvinixFinancingM;
        public static bool MyBonusM;
        public static bool RifleSureM;
        public static bool VouchersPaymentM;
        /// <summary>
        /// The loyalty member-fee step of the invoice (read only together with MyBonusM).
        /// </summary>
        public static bool BenAI;

        #endregion

        #region Workstation, till and system settings

        public static string TillName = "";
        public static string CashDrawer = "";
        public static string ProcessorID = "";
        public static string PMyDefaultWH = "";
        public static string iWareHouse = "";
        public static string PMyDefaultPrinter = "";
        public static string PReceiptPrinter = "";
        public static string PLabelPrinter = "";
        public static bool SignaturePadEnabled;
        public static bool EnableCreditBalanceCheck;
        /// <summary>
        /// Start date of period 1 of this financial year, as a date string.
        /// </summary>
        public static string PFirstPeriod = "";
        /// <summary>
        /// Number of the financial period today falls in (1 to 12), as a string.
        /// </summary>
        public static string PThisPeriod = "";
        public static List<MelvinixDataLib.TaxType> MyTaxTypes = new List<MelvinixDataLib.TaxType>();
        /// <summary>
        /// Expense accounts of the accounting module; filled only where AccountingM is licensed.
        /// </summary>
        public static List<MelvinixDataLib.GLExpenseAccountsList> MyExpenseAccountList = new List<MelvinixDataLib.GLExpenseAccountsList>();

        #endregion

        #region Values screens hand each other

        // Picks from the maintenance lists.
        public static int CUSTId;
        public static string CustNum = "";
        public static int SUPId;

        // The last receipt, for the receipt and refund screens.
        public static bool ReceiptPrinted;
        public static bool fPaid;
        public static double rChange;
        public static double rTotal;
        public static string rCustomerNumber = "";
        public static string rInvoiceNumber = "";
        public static string rReceiptNumber = "";
        public static string[] GCBarcode;

        // State of the invoice being worked on.
        public static bool InvoiceClosed;
        public static bool InvoiceSaved;
        public static bool NewInvoiceCancelled;

        public static double SerialItemTransferQty;

        #endregion

        /// <summary>
        /// Gives the loyalty registration a data model to fill; a model the caller already made is
        /// kept as it is.
        /// </summary>
        public static void GetMeerkatDataModel(ref MelvinixDataLib.DataModel model)
        {
            if (model == null)
                model = new MelvinixDataLib.DataModel();
        }
    }
}
