/*
 * Division (warehouse), group, type and brand filter strip for the inventory screens and stock
 * reports. Each combo starts with "*" (no filter) selected, so a host can read SelectedItem at any
 * time; when the strip loads it lists the warehouses and the inventory codes from the database.
 * The hosts listen to the combos' Closed events and read SelectedItem (or SelectedText, which is
 * kept on the whole picked text). IsInventory is set by the inventory screens: there a division
 * picked narrows the groups to those linked to that warehouse (ListGroupsByDivision); the report
 * filters keep every group whatever the division.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MiraLin
{
    public class ctrInvDGTB : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components = null;
        private LabelControl lblDivision;
        private LabelControl lblGroup;
        private LabelControl lblType;
        private LabelControl lblBrand;
        public ComboBoxEdit cmbDivisions;
        public ComboBoxEdit cmbGroups;
        public ComboBoxEdit cmbTypes;
        public ComboBoxEdit cmbBrands;

        /// <summary>
        /// Set by the inventory screens before the strip is shown.
        /// </summary>
        public bool IsInventory;

        public ctrInvDGTB()
        {
            InitializeComponent();
            FillCombo(cmbDivisions, new List<string>());
            FillCombo(cmbGroups, new List<string>());
            FillCombo(cmbTypes, new List<string>());
            FillCombo(cmbBrands, new List<string>());
        }

        private void ctrInvDGTB_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            try
            {
                List<string> divisions = new List<string>();
                foreach (Inventories.DivisionList d in Inventories.GetDivisions())
                {
                    divisions.Add(d.Divisions);
                }
                FillCombo(cmbDivisions, divisions);

                ListGroupsByDivision(cmbDivisions.SelectedItem.ToString());

                List<string> types = new List<string>();
                foreach (Inventories.ItemType t in Inventories.GetItemType())
                {
                    types.Add(t.Types);
                }
                FillCombo(cmbTypes, types);

                List<string> brands = new List<string>();
                foreach (Inventories.ItemCategories b in Inventories.GetItemBrand())
                {
                    brands.Add(b.Brands);
                }
                FillCombo(cmbBrands, brands);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The division, group, type and brand lists could not be loaded - " + ex.Message,
                    "Inventory Filter",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lists the groups of one warehouse ("*" gives every group). The group picked before
        /// stays picked when the new list holds it, otherwise the list goes back to "*". A
        /// warehouse that has no groups linked to it lists every group.
        /// </summary>
        public void ListGroupsByDivision(string Division)
        {
            List<Inventories.ItemGroup> groups = new List<Inventories.ItemGroup>();
            if (!string.IsNullOrEmpty(Division) && Division.Trim() != "*")
            {
                groups = Inventories.GetGroupsByDivision(Division.Trim());
            }
            if (groups.Count == 0)
            {
                groups = Inventories.GetItemGroup();
            }
            List<string> names = new List<string>();
            foreach (Inventories.ItemGroup g in groups)
            {
                names.Add(g.Groups);
            }
            FillCombo(cmbGroups, names);
        }

        /// <summary>
        /// Puts "*" and the distinct trimmed values into the combo, keeping the value
        /// picked before when it is still there.
        /// </summary>
        private static void FillCombo(ComboBoxEdit cmb, List<string> values)
        {
            string current = cmb.SelectedItem == null ? "*" : cmb.SelectedItem.ToString();
            cmb.Properties.Items.Clear();
            cmb.Properties.Items.Add("*");
            foreach (string v in values)
            {
                if (string.IsNullOrEmpty(v))
                {
                    continue;
                }
                string value = v.Trim();
                if (value.Length > 0 && !cmb.Properties.Items.Contains(value))
                {
                    cmb.Properties.Items.Add(value);
                }
            }
            cmb.SelectedItem = cmb.Properties.Items.Contains(current) ? current : "*";
            cmb.SelectAll();
        }

        private void cmbDivisions_Closed(object sender, ClosedEventArgs e)
        {
            if (IsInventory && cmbDivisions.SelectedItem != null)
            {
                ListGroupsByDivision(cmbDivisions.SelectedItem.ToString());
            }
            cmbDivisions.SelectAll();
        }

        private void cmb_Closed(object sender, ClosedEventArgs e)
        {
            ComboBoxEdit cmb = sender as ComboBoxEdit;
            if (cmb != null)
            {
                cmb.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ComboBoxEdit NewCombo(string name, int x, int tab)
        {
            ComboBoxEdit cmb = new ComboBoxEdit();
            ((ISupportInitialize)(cmb.Properties)).BeginInit();
            cmb.Location = new Point(x, 2);
            cmb.Name = name;
            cmb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmb.Properties.DropDownRows = 20;
            cmb.Size = new Size(150, 20);
            cmb.TabIndex = tab;
            ((ISupportInitialize)(cmb.Properties)).EndInit();
            return cmb;
        }

        private LabelControl NewLabel(string name, string text, int x)
        {
            LabelControl lbl = new LabelControl();
            lbl.Location = new Point(x, 5);
            lbl.Name = name;
            lbl.Text = text;
            return lbl;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblDivision = NewLabel("lblDivision", "Division:", 3);
            this.cmbDivisions = NewCombo("cmbDivisions", 55, 0);
            this.lblGroup = NewLabel("lblGroup", "Group:", 213);
            this.cmbGroups = NewCombo("cmbGroups", 255, 1);
            this.lblType = NewLabel("lblType", "Type:", 413);
            this.cmbTypes = NewCombo("cmbTypes", 448, 2);
            this.lblBrand = NewLabel("lblBrand", "Brand:", 606);
            this.cmbBrands = NewCombo("cmbBrands", 648, 3);
            this.cmbDivisions.Closed += new ClosedEventHandler(this.cmbDivisions_Closed);
            this.cmbGroups.Closed += new ClosedEventHandler(this.cmb_Closed);
            this.cmbTypes.Closed += new ClosedEventHandler(this.cmb_Closed);
            this.cmbBrands.Closed += new ClosedEventHandler(this.cmb_Closed);
            // 
            // ctrInvDGTB
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblDivision);
            this.Controls.Add(this.cmbDivisions);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroups);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbTypes);
            this.Controls.Add(this.lblBrand);
            this.Controls.Add(this.cmbBrands);
            this.Name = "ctrInvDGTB";
            this.Size = new Size(805, 24);
            this.Load += new EventHandler(this.ctrInvDGTB_Load);
            this.ResumeLayout(false);
        }
    }
}
