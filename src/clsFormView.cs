/*
 * Opens profile, invoice and purchase order screens preloaded with one record. Each helper creates
 * a new form, sets the properties that pick its mode and record, then shows it. Show returns at
 * once and leaves the form open, while ShowDialog blocks until the user closes the form. Only the
 * modal helpers hand a value back, read from the form after it closes: the item code from the add
 * helpers and the paid flag from supplier payments.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using MelvinixDataLib;
using MelvinixAccount;
using MelvinixTransfers;
using MelvinixFAC;

namespace MiraLin
{
    public static class clsFormView
    {
        /// <summary>
        /// Opens a read-only inventory profile for an item code; the call returns while the form
        /// stays open.
        /// </summary>
        public static void ViewInventory(string ItemCode)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsInventory = true;
            f.Itemcode = ItemCode;
            f.ViewOnly = true;
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Same read-only view, but Barcode and InventoryByBarcode are set instead of Itemcode.
        /// </summary>
        public static void ViewInventoryByBarcode(string Barcode)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsInventory = true;
            f.Barcode = Barcode;
            f.InventoryByBarcode = true;
            f.ViewOnly = true;
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// ShowDialog true blocks the caller until the form closes; false behaves like the
        /// one-argument overload.
        /// </summary>
        public static void ViewInventory(string ItemCode, bool ShowDialog)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsInventory = true;
            f.Itemcode = ItemCode;
            f.ViewOnly = true;
            f.BringToFront();

            if (ShowDialog)
            {
                f.ShowDialog();
            }
            else
            {
                f.Show();
            }
        }

        /// <summary>
        /// Itemcode starts empty, adding is allowed, and division, group, type and brand are handed
        /// to the form. Because ShowDialog blocks, the returned Itemcode is whatever the form holds
        /// when closed, and it stays empty unless the form set it.
        /// </summary>
        public static string AddInventoryFromQF(string Division, string IGroup, string IType, string IBrand)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsInventory = true;
            f.Itemcode = "";
            f.ViewOnly = true;
            f.Division = Division;
            f.IBrand = IBrand;
            f.IGroup = IGroup;
            f.IType = IType;
            f.ProfileAddNewAllowed = true;
            f.BringToFront();
            f.ShowDialog();

            return f.Itemcode;
        }

        /// <summary>
        /// Itemcode is first cleared and then set to ItemCode, so the form opens with the given
        /// code and both add flags on. The returned code is read after the modal form closes.
        /// </summary>
        public static string AddDuplicateInventoryFromQF(string Division, string ItemCode)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsInventory = true;
            f.Itemcode = "";
            f.ViewOnly = true;
            f.Division = Division;
            f.Itemcode = ItemCode;
            f.ProfileAddNewAllowed = true;
            f.ProfileAddNewDuplicateAllowed = true;
            f.BringToFront();
            f.ShowDialog();

            return f.Itemcode;
        }

        /// <summary>
        /// Opens the invoice form in existing-invoice mode for the given number, without blocking.
        /// </summary>
        public static void ViewInvoice(string InvoiceNumber)
        {
            frmInvoiceN f = new frmInvoiceN();
            f.InvoiceNumber = InvoiceNumber;
            f.IType = frmInvoiceN.InvoiceType.ExistingInvoice;
            f.Show();
        }

        /// <summary>
        /// Supplier profile opened modelessly; unlike the inventory helpers, ViewOnly is not set
        /// here.
        /// </summary>
        public static void ViewSupplier(string SupplierNumber)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsSupplier = true;
            f.SupplierNumber = SupplierNumber;
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Customer profile opened modelessly; ViewOnly is likewise left unset.
        /// </summary>
        public static void ViewCustomer(string CustomerNumber)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsCustomer = true;
            f.CustNumber = CustomerNumber;
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Modal or modeless depending on ShowDialog, as in the inventory overload.
        /// </summary>
        public static void ViewCustomer(string CustomerNumber, bool ShowDialog)
        {
            frmViewProfile f = new frmViewProfile();
            f.IsCustomer = true;
            f.CustNumber = CustomerNumber;
            f.BringToFront();
            
            if (ShowDialog)
            {
                f.ShowDialog();
            }
            else
            {
                f.Show();
            }
        }

        /// <summary>
        /// OrderNumber must not be null, since ToString is called on it. BONumber is always
        /// cleared, and the four flags are copied to the form as given.
        /// </summary>
        public static void ViewPurchaseOrder(string OrderNumber, bool IsFromSupplier, bool IsFromExternal, bool IsNewPO, bool IsSaved, bool ShowDialog)
        {
            frmPurchaseOrders f = new frmPurchaseOrders();
            f.PONumber = OrderNumber.ToString();
            f.BONumber = "";
            f.IsFromSupplier = IsFromSupplier;
            f.IsFromExternal = IsFromExternal;
            f.IsNewPO = IsNewPO;
            f.IsSaved = IsSaved;
            
            if (ShowDialog)
            {
                f.ShowDialog();
            }
            else
            {
                f.Show();
            }
        }

        /// <summary>
        /// The screen opens modally, so IsPaid is read after the user has closed it.
        /// </summary>
        public static bool ViewSupplierPayments(string SupplierNumber, bool IsInternational)
        {
            // _retval only mirrors the result; the method returns f.IsPaid as the form left it.
            bool _retval = false;
            frmViewProfile f = new frmViewProfile();
            f.IsSupplierPayment = true;
            f.SupplierNumber = SupplierNumber;
            f.IsInternational = IsInternational;
            f.BringToFront();
            f.ShowDialog();

            return _retval = f.IsPaid;
        }
    }
}
