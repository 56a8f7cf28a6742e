/*
 * The order picker beside a new GRV: pick a supplier in leSearch and lstPONumbers lists that
 * supplier's purchase orders that can still be received (not completed, not cancelled), newest
 * first. The GRV screen reads SelectedSupplier when the lookup closes and loads the order that is
 * double-clicked (lstPONumbers.SelectedValue is its order number).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin.UserControls.Other
{
    public class ctrlGRVPOPick : XtraUserControl
    {
        /// <summary>One receivable order as the list shows it.</summary>
        public class POPickItem
        {
            public string OrderNumber { get; set; }
            public DateTime OrderDate { get; set; }
            public double Inclusive { get; set; }
            public string Display { get { return OrderNumber + "   " + OrderDate.ToString("yyyy/MM/dd") + "   " + Inclusive.ToString("0.00"); } }
        }

        public LookUpEdit leSearch = new LookUpEdit();
        public ListBoxControl lstPONumbers = new ListBoxControl();
        internal readonly LabelControl lblSupplier = new LabelControl();
        internal readonly LabelControl lblOrders = new LabelControl();

        /// <summary>The supplier number picked in leSearch ("" before a pick).</summary>
        public string SelectedSupplier { get; private set; } = "";

        public ctrlGRVPOPick()
        {
            Size = new Size(260, 400);
            lblSupplier.Text = "Supplier";
            lblSupplier.SetBounds(6, 6, 240, 16);
            leSearch.Name = "leSearch";
            leSearch.SetBounds(6, 24, 248, 22);
            leSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            leSearch.Properties.DisplayMember = "SupplierName";
            leSearch.Properties.ValueMember = "SupplierNumber";
            leSearch.Properties.NullText = "Select a supplier";
            leSearch.Properties.Columns.Add(new LookUpColumnInfo("SupplierNumber", "Number"));
            leSearch.Properties.Columns.Add(new LookUpColumnInfo("SupplierName", "Name"));
            leSearch.Closed += leSearch_Closed;

            lblOrders.Text = "Open orders (double-click to receive)";
            lblOrders.SetBounds(6, 52, 248, 16);
            lstPONumbers.Name = "lstPONumbers";
            lstPONumbers.SetBounds(6, 70, 248, 324);
            lstPONumbers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstPONumbers.DisplayMember = "Display";
            lstPONumbers.ValueMember = "OrderNumber";

            Controls.AddRange(new Control[] { lblSupplier, leSearch, lblOrders, lstPONumbers });
            Load += ctrlGRVPOPick_Load;
        }

        private void ctrlGRVPOPick_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                leSearch.Properties.DataSource = db.Suppliers
                    .Select(x => new { SupplierNumber = x.SupplierNumber.Trim(), SupplierName = x.SupplierName.Trim() })
                    .OrderBy(x => x.SupplierName).ToList();
            }
        }

        private void leSearch_Closed(object sender, ClosedEventArgs e)
        {
            SelectedSupplier = (leSearch.EditValue ?? "").ToString().Trim();
            lstPONumbers.DataSource = GetOpenOrders(SelectedSupplier);
        }

        /// <summary>The supplier's purchase orders (not the CCVs kept as OrderHeader rows) that are neither completed nor cancelled, newest first.</summary>
        public static List<POPickItem> GetOpenOrders(string SupplierNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.OrderHeaders
                    .Where(x => x.SupplierNumber == SupplierNumber && !x.Completed && !x.Cancelled && (x.Type ?? "") != "CCV")
                    .OrderByDescending(x => x.OrderDate)
                    .Select(x => new POPickItem { OrderNumber = x.OrderNumber.Trim(), OrderDate = x.OrderDate, Inclusive = x.Inclusive })
                    .ToList();
            }
        }
    }
}
