/*
 * Maps one inventory item row to an XPO persistent object with text, quantity, cost and price, web
 * flag and grouping columns. Each property keeps its value in a private backing field and writes
 * it only through SetPropertyValue. SetPropertyValue records the change so the owning session can
 * track and save it. Because the class derives from XPLiteObject, it gets no optimistic-locking or
 * deferred-deletion service columns. Instances are always tied to the Session passed to the
 * constructor.
 */
using DevExpress.Xpo;
using System.ComponentModel;

namespace MiraLin.NewDataSQL{
    public class Inventory : XPLiteObject {
        string fPartNumber;
        /// <summary>
        /// Limits the column to 30 characters. Description has no Size attribute, so it gets XPO's
        /// default string length.
        /// </summary>
        [Size(30)]
        public string PartNumber {
            get { return fPartNumber; }
            // Every setter uses this pattern. SetPropertyValue stores the value and raises a
            // change notification only when the new value differs from the old one.
            set { SetPropertyValue<string>(nameof(PartNumber), ref fPartNumber, value); }
        }
        string fDescription;
        public string Description {
            get { return fDescription; }
            set { SetPropertyValue<string>(nameof(Description), ref fDescription, value); }
        }
        string fBarcode;
        [Size(30)]
        public string Barcode {
            get { return fBarcode; }
            set { SetPropertyValue<string>(nameof(Barcode), ref fBarcode, value); }
        }
        double fOnOrderQty;
        public double OnOrderQty {
            get { return fOnOrderQty; }
            set { SetPropertyValue<double>(nameof(OnOrderQty), ref fOnOrderQty, value); }
        }
        double fOnHandQty;
        public double OnHandQty {
            get { return fOnHandQty; }
            set { SetPropertyValue<double>(nameof(OnHandQty), ref fOnHandQty, value); }
        }
        double fStandardCost;
        public double StandardCost {
            get { return fStandardCost; }
            set { SetPropertyValue<double>(nameof(StandardCost), ref fStandardCost, value); }
        }
        double fUnitPrice;
        public double UnitPrice {
            get { return fUnitPrice; }
            set { SetPropertyValue<double>(nameof(UnitPrice), ref fUnitPrice, value); }
        }
        double fLastReceivedCost;
        public double LastReceivedCost {
            get { return fLastReceivedCost; }
            set { SetPropertyValue<double>(nameof(LastReceivedCost), ref fLastReceivedCost, value); }
        }
        double fSpecialPrice;
        public double SpecialPrice {
            get { return fSpecialPrice; }
            set { SetPropertyValue<double>(nameof(SpecialPrice), ref fSpecialPrice, value); }
        }
        int fID;
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue<int>(nameof(ID), ref fID, value); }
        }
        double fConsOHQty;
        public double ConsOHQty {
            get { return fConsOHQty; }
            set { SetPropertyValue<double>(nameof(ConsOHQty), ref fConsOHQty, value); }
        }
        bool fWebActive;
        public bool WebActive {
            get { return fWebActive; }
            set { SetPropertyValue<bool>(nameof(WebActive), ref fWebActive, value); }
        }
        string fInventoryGroup;
        public string InventoryGroup {
            get { return fInventoryGroup; }
            set { SetPropertyValue<string>(nameof(InventoryGroup), ref fInventoryGroup, value); }
        }
        string fInventoryType;
        public string InventoryType {
            get { return fInventoryType; }
            set { SetPropertyValue<string>(nameof(InventoryType), ref fInventoryType, value); }
        }
        string fInventoryCategory;
        public string InventoryCategory {
            get { return fInventoryCategory; }
            set { SetPropertyValue<string>(nameof(InventoryCategory), ref fInventoryCategory, value); }
        }

        /// <summary>
        /// XPO needs a Session constructor both for loading existing rows and for creating new
        /// objects.
        /// </summary>
        public Inventory(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for newly created objects, not for loaded ones, so defaults
        /// would go here. For now it only calls the base.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }

    }
}
