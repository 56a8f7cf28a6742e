/*
 * Hosts one maintenance window that shows customers, suppliers, inventory or supplier payments.
 * Which one depends on the IsCustomer, IsSupplier, IsInventory and IsSupplierPayment flags the
 * caller sets before the form loads. Load places a list control in the left panel and a detail
 * control in the right panel, and for inventory also a filter strip across the top. The form
 * subscribes to buttons and lists inside every child control and acts as their go-between: a list
 * selection loads the matching detail, and the add, cancel and save buttons switch the list's
 * buttons and call into the detail control. The chosen customer or supplier is left in public
 * fields and PubClass ids for the caller before the form closes itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MiraLin.Classes;
using MelvinixDataLib;
using melvinix;
using melvinix.Classes;

namespace MiraLin
{
	/// <summary>
	/// One form class serves all four modes; the child controls for every mode are created and
	/// wired up front, but only those for the flagged modes are added to the panels in Load.
	/// </summary>
	public class frmMaintain : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Mode flags read only in frmMaintain_Load, so they must be set before the form is shown;
		/// each flag is tested on its own.
		/// </summary>
		public bool IsInventory;
		public bool IsCustomer;
		public bool IsSupplier;
		public bool IsSupplierPayment;
		/// <summary>
		/// Copied into the list and detail child controls during Load, so changing it later has no
		/// effect on controls already placed.
		/// </summary>
		public bool SelectRequired = false;
		/// <summary>
		/// Set true by btnSelectSupplier_Click and false by btnCloseSupForm_Click, letting the
		/// caller tell a supplier pick from a plain close.
		/// </summary>
		public bool ItemSelected = false;
		public bool IsDeleted = false;
		/// <summary>
		/// True between a confirmed Add and a Save or Cancel of a new customer or supplier; the
		/// close handlers check it to warn about unsaved input.
		/// </summary>
		public bool IsNew = false;
		public bool SearchPartNumber;
		public bool SearchBarcode;
		public bool SearchDescription;
		/// <summary>
		/// "*" is the value the division, group, type and brand filters use for no particular
		/// choice; btnAddInvList_Click treats a "*" division as no warehouse chosen.
		/// </summary>
		public string Group = "*";
		public string Type = "*";
		public string Category = "*";
		public string SearchText = string.Empty;
		/// <summary>
		/// Current inventory filter picks, refreshed from the InvDGTB combos each time the list is
		/// reloaded and then pushed to the list and detail controls.
		/// </summary>
		public string ThisDivision = "*";
		public string ThisGroup = "*";
		public string ThisType = "*";
		public string ThisCategory = "*";
		public bool IsFromMaint;
		public bool IsExternal;
		public string Div;
		public string _currentFile;
		public LINQDataContext db = new LINQDataContext();
		public MelvinixDataContext DB = new MelvinixDataContext();
		public string Division;
		public byte[] MainPic;
		public string CustNumber;
		/// <summary>
		/// Set by the payments radio group (index 0 false, index 1 true) and handed to both payment
		/// controls.
		/// </summary>
		private bool IsInternational = false;
		public string SupplierNumber;

		public int Discontinued = 0;
		/// <summary>
		/// Lookup lists filled by LoadC on the background worker thread and only read back into
		/// combos in bgwGTB_RunWorkerCompleted on the UI thread.
		/// </summary>
		private System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemGroup> lstGroups = new System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemGroup>();
		private System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemType> lstTypes = new System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemType>();
		private System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemCategories> lstBrands = new System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemCategories>();
		private System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemAltModel> lstAltModel = new System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemAltModel>();
		private System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemAltAction> lstAltAction = new System.Collections.Generic.List<MiraLin.Classes.Inventories.ItemAltAction>();

		private System.Collections.Generic.List<MelvinixDataLib.FACalibre> lstAltCalibres = new System.Collections.Generic.List<MelvinixDataLib.FACalibre>();

		/// <summary>
		/// Child controls are created once per form instance; the constructor's subscriptions rely
		/// on these exact instances.
		/// </summary>
		ctrlInventoryList InvListCTL = new ctrlInventoryList();
		ctrlInventoryDetails InvDetailCTL = new ctrlInventoryDetails();
		ctrInvDGTB InvDGTB = new ctrInvDGTB();

		public ctrlCustomerList CustListCTL = new ctrlCustomerList();
		public ctrlCustomerDetail CustDetailCTL = new ctrlCustomerDetail();

		ctrlSupplierList SupListCTL = new ctrlSupplierList();
		ctrlSupplierDetail SupDetailCTl = new ctrlSupplierDetail();

		ctrlSupplierLisPayments SupListPMTCTL = new ctrlSupplierLisPayments();
		ctrlSupplierPayments SuppPayments = new ctrlSupplierPayments();
		public string ItemCode;
		public PanelControl pnlInventory;
		private DevExpress.XtraEditors.SplitContainerControl splitInventory;
		private DevExpress.XtraEditors.PanelControl pnlControlList;
		private DevExpress.XtraEditors.PanelControl pnlDetails;
		private System.ComponentModel.BackgroundWorker bgwGTB;
		private DevExpress.XtraEditors.SplitContainerControl scVertical;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Subscribes this form to events raised inside the child controls of all four modes.
		/// InitializeComponent must run first because Load later adds these controls to the panels
		/// it creates.
		/// </summary>
		public frmMaintain()
		{
			InitializeComponent();
			this.CustListCTL.btnCloseCustForm.Click += new EventHandler(this.btnCloseCustForm_Click);
			this.CustListCTL.lstCustomers.SelectedIndexChanged += new EventHandler(this.lstCustomers_SelectedIndexChanged);
			this.CustListCTL.btnSelectCust.Click += new EventHandler(this.btnSelectCust_Click);
			this.CustListCTL.btnAdd.Click += new EventHandler(this.btnAddCust_Click);
			this.CustListCTL.btnCancelAdd.Click += new EventHandler(this.btnCancelAddCust_Click);
			this.CustDetailCTL.btnSave.Click += new EventHandler(this.btnSaveNewCust_Click);

			this.SupListCTL.btnCloseSupForm.Click += new EventHandler(this.btnCloseSupForm_Click);
			this.SupListCTL.lstSuppliers.SelectedIndexChanged += new EventHandler(this.lstSuppliers_SelectedIndexChanged);
			this.SupListCTL.btnSelectSupplier.Click += new EventHandler(this.btnSelectSupplier_Click);
			this.SupListCTL.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.SupListCTL.btnCancelAdd.Click += new EventHandler(this.btnCancelAdd_Click);
			this.SupListCTL.btnDelete.Click += new EventHandler(btnDeleteSupp_Click);
			this.SupDetailCTl.btnSave.Click += new EventHandler(this.btnSaveNewSupp_Click);

			this.SupListPMTCTL.btnCloseSupForm.Click += new EventHandler(this.btnCloseSupPmtForm_Click);
			this.SupListPMTCTL.lstSuppliers.SelectedIndexChanged += new EventHandler(this.lstSuppliersPmt_SelectedIndexChanged);
			this.SupListPMTCTL.rGroupInternational.SelectedIndexChanged += new EventHandler(this.rGroupInternationalPM_SelectedIndexChanged);

			this.InvListCTL.btnCloseInvForm.Click += new EventHandler(this.btnCloseInvForm_Click);
			this.InvListCTL.btnAdd.Click += new EventHandler(this.btnAddInvList_Click);
			this.InvDetailCTL.btnDuplicateAddNew.Click += new EventHandler(this.btnDuplicateAddNew_Click);
			this.InvListCTL.btnCancelAdd.Click += new EventHandler(this.btnCancelAddInv_Click);
			this.InvDetailCTL.btnSave.Click += new EventHandler(this.btnSaveInvDetail_Click);
			this.InvListCTL.btnSelectItem.Click += new EventHandler(this.btnSelectItem_Click);
			// The filter combos react on Closed, so the list reloads once the dropdown is
			// dismissed, not on every highlighted entry.
			this.InvDGTB.cmbDivisions.Closed += new ClosedEventHandler(this.cmbDivisions_Closed);
			this.InvDGTB.cmbGroups.Closed += new ClosedEventHandler(this.cmbGroups_Closed);
			this.InvDGTB.cmbTypes.Closed += new ClosedEventHandler(this.cmbTypes_Closed);
			this.InvDGTB.cmbBrands.Closed += new ClosedEventHandler(this.cmbBrands_Closed);
			this.InvListCTL.lstInventory.SelectedIndexChanged += new EventHandler(this.lstInventory_SelectedIndexChanged);
		}

		/// <summary>
		/// Builds the panels for each mode flag that is set. Customer, supplier and payment modes
		/// collapse Panel1 of splitInventory, hiding the top filter strip; inventory mode keeps
		/// that strip visible and docks InvDGTB in it.
		/// </summary>
		private void frmMaintain_Load(object sender, System.EventArgs e)
		{
			if (IsCustomer)
			{
				// Customer duplicates are cleaned in the data store before the customer list
				// control is placed and fills itself.
				Customers.RemoveDuplicateCustomers();
				for (int x = 0; x < this.pnlInventory.Controls.Count; x++)
				{
					this.pnlInventory.Controls.RemoveAt(x);
				}

				for (int x = 0; x < this.pnlDetails.Controls.Count; x++)
				{
					this.pnlDetails.Controls.RemoveAt(x);
				}
				for (int x = 0; x < this.pnlControlList.Controls.Count; x++)
				{
					this.pnlControlList.Controls.RemoveAt(x);
				}
				this.splitInventory.CollapsePanel = SplitCollapsePanel.Panel1;
				this.splitInventory.Collapsed = true;

				CustListCTL.Dock = System.Windows.Forms.DockStyle.Fill;
				CustListCTL.SelectRequired = this.SelectRequired;
				this.pnlControlList.Controls.Add(CustListCTL);

				CustDetailCTL.Dock = System.Windows.Forms.DockStyle.Fill;
				// The detail control gets a reference to the same list control this form listens
				// to, so both work on one list.
				CustDetailCTL.CustListCTL = this.CustListCTL;
				CustDetailCTL.SelectRequired = SelectRequired;
				this.pnlDetails.Controls.Add(CustDetailCTL);

			}

			if (IsSupplier)
			{
				for (int x = 0; x < this.pnlInventory.Controls.Count; x++)
				{
					this.pnlInventory.Controls.RemoveAt(x);
				}

				for (int x = 0; x < this.pnlDetails.Controls.Count; x++)
				{
					this.pnlDetails.Controls.RemoveAt(x);
				}
				for (int x = 0; x < this.pnlControlList.Controls.Count; x++)
				{
					this.pnlControlList.Controls.RemoveAt(x);
				}

				this.splitInventory.CollapsePanel = SplitCollapsePanel.Panel1;
				this.splitInventory.Collapsed = true;

				SupListCTL.SelectRequired = this.SelectRequired;
				SupListCTL.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlControlList.Controls.Add(SupListCTL);

				SupDetailCTl.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlDetails.Controls.Add(SupDetailCTl);

			}

			if (IsInventory)
			{
				for (int x = 0; x < this.pnlInventory.Controls.Count; x++)
				{
					this.pnlInventory.Controls.RemoveAt(x);
				}


				for (int x = 0; x < this.pnlDetails.Controls.Count; x++)
				{
					this.pnlDetails.Controls.RemoveAt(x);
				}

				for (int x = 0; x < this.pnlControlList.Controls.Count; x++)
				{
					this.pnlControlList.Controls.RemoveAt(x);
				}

				InvDGTB.Dock = DockStyle.Fill;
				InvDGTB.IsInventory = true;

				pnlInventory.Controls.Add(InvDGTB);

				// The labour half of the inventory list is collapsed and the detail's labour panel
				// hidden further down, so this form shows only stock items.
				InvListCTL.splitContainLabour.CollapsePanel = SplitCollapsePanel.Panel1;
				InvListCTL.splitContainLabour.Collapsed = true;

				InvListCTL.Dock = System.Windows.Forms.DockStyle.Fill;
				// Division comes from ThisDivision, which the caller may set before showing; its
				// default "*" means no warehouse is chosen yet.
				InvListCTL.Division = this.ThisDivision;
				InvListCTL.IsFromMaint = IsFromMaint;
				InvListCTL.SelectRequired = SelectRequired;
				this.pnlControlList.Controls.Add(InvListCTL);

				InvDetailCTL.Dock = System.Windows.Forms.DockStyle.Fill;
				InvDetailCTL.pnlLabourItems.Visible = false;
				this.pnlDetails.Controls.Add(InvDetailCTL);

			}

			if (IsSupplierPayment)
			{
				for (int x = 0; x < this.pnlInventory.Controls.Count; x++)
				{
					this.pnlInventory.Controls.RemoveAt(x);
				}

				for (int x = 0; x < this.pnlDetails.Controls.Count; x++)
				{
					this.pnlDetails.Controls.RemoveAt(x);
				}

				for (int x = 0; x < this.pnlControlList.Controls.Count; x++)
				{
					this.pnlControlList.Controls.RemoveAt(x);
				}

				this.splitInventory.CollapsePanel = SplitCollapsePanel.Panel1;
				this.splitInventory.Collapsed = true;

				// Payment mode narrows the left list to 230 pixels from the designer's 266 and
				// opens maximized with the control box shown.
				scVertical.SplitterPosition = 230;
				ControlBox = true;
				this.WindowState = FormWindowState.Maximized;

				SupListPMTCTL.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlControlList.Controls.Add(SupListPMTCTL);

				SuppPayments.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlDetails.Controls.Add(SuppPayments);

			}


		}

		/// <summary>
		/// Closes without storing anything here; the caller can read ItemCode, which
		/// lstInventory_SelectedIndexChanged set from the last loaded item.
		/// </summary>
		private void btnSelectItem_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
		}

		/// <summary>
		/// After the user confirms, adding needs a concrete warehouse: if the division combo still
		/// reads "*" only a warning is shown. Otherwise Add is hidden, Cancel is shown and the
		/// detail control starts a blank item for that division.
		/// </summary>
		private void btnAddInvList_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to add a new Item to the Inventory?",
															   "New Inventory Item", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.ThisDivision = this.InvDGTB.cmbDivisions.SelectedItem.ToString();
				if (this.ThisDivision == "*")
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("Please select a Warehouse to add this item to", "Select Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					this.InvListCTL.btnCancelAdd.Visible = true;
					this.InvListCTL.btnAdd.Visible = false;
					this.InvDetailCTL.Division = this.ThisDivision;
					this.InvDetailCTL.AddNewItem();
				}
			}
		}

		/// <summary>
		/// Same warehouse check and button swap as btnAddInvList_Click, but the detail control
		/// starts a copy of the current item through AddDuplicateItem.
		/// </summary>
		private void btnDuplicateAddNew_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to add a new Duplicate Item to the Inventory?",
															   "New Duplicate Inventory Item", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.ThisDivision = this.InvDGTB.cmbDivisions.SelectedItem.ToString();
				if (this.ThisDivision == "*")
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("Please select a Warehouse to add this item to", "Select Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					this.InvListCTL.btnCancelAdd.Visible = true;
					this.InvListCTL.btnAdd.Visible = false;
					this.InvDetailCTL.Division = this.ThisDivision;
					this.InvDetailCTL.AddDuplicateItem();
				}
			}
		}

		/// <summary>
		/// Restores the list buttons to their idle state (Add visible, Cancel hidden) before the
		/// detail control discards the pending item.
		/// </summary>
		private void btnCancelAddInv_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Cancel Add New Item?",
															   "New Inventory Item", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.InvListCTL.btnCancelAdd.Visible = false;
				this.InvListCTL.btnAdd.Visible = true;
				this.InvDetailCTL.CancelAddNewInventoryItem();
			}
		}

		/// <summary>
		/// Acts only when the detail control reports Saved at click time; otherwise the click
		/// leaves the list alone.
		/// </summary>
		private void btnSaveInvDetail_Click(object sender, EventArgs e)
		{
			if (this.InvDetailCTL.Saved)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("Item Saved", "Save Successfull", MessageBoxButtons.OK,
														  MessageBoxIcon.Information);

				this.InvListCTL.btnCancelAdd.Visible = false;
				this.InvListCTL.btnAdd.Visible = true;
				// All four filter picks are re-read from the combos so the reloaded list matches
				// what the strip shows.
				this.ThisDivision = this.InvDGTB.cmbDivisions.SelectedItem.ToString();
                this.ThisType = this.InvDGTB.cmbTypes.SelectedItem.ToString();
                this.ThisGroup = this.InvDGTB.cmbGroups.SelectedItem.ToString();
                this.ThisCategory = this.InvDGTB.cmbBrands.SelectedItem.ToString();

				this.InvListCTL.LoadInvList(ThisDivision, ThisGroup, ThisType, ThisCategory);
				// The saved part number is handed to the list before FilterList reapplies the
				// list's current filter option.
				this.InvListCTL.PartNumber = this.InvDetailCTL._Partnumber;
				this.InvListCTL.FilterList(this.InvListCTL.OptionIndex);
			}
		}

		/// <summary>
		/// Reads a whole file into a byte array; FileInfo supplies the length that ReadBytes needs
		/// as its count. A missing path raises the usual System.IO exceptions to the caller.
		/// </summary>
		private byte[] ReadFile(string sPath)
		{
			//Initialize byte array with a null value initially.
			byte[] data = null;

			//Use FileInfo object to get file size.
			System.IO.FileInfo fInfo = new System.IO.FileInfo(sPath);
			long numBytes = fInfo.Length;

			//Open FileStream to read file
			using (System.IO.FileStream fStream = new System.IO.FileStream(sPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			//Use BinaryReader to read file stream into byte array.
			using (System.IO.BinaryReader br = new System.IO.BinaryReader(fStream))
			{

			//When you use BinaryReader, you need to supply number of bytes 
			//to read from file.
			//In this case we want to read entire file. 
			//So supplying total number of bytes.
			data = br.ReadBytes((int)numBytes);
			}
			return data;
		}

		/// <summary>
		/// Close handlers in this form release the form through Dispose and then call Close.
		/// </summary>
		private void btnCloseFormInvListCTL_Click(object sender, System.EventArgs e)
		{
			System.GC.Collect();
			this.Dispose();
			this.Close();
		}

		private void btnCloseInvDetailCTL_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
			this.Close();
		}

		private void btnCloseInvForm_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
			this.Close();
		}


		/// <summary>
		/// Each of the four filter combos funnels into the same reload, so changing any one filter
		/// rebuilds the list with all four current picks.
		/// </summary>
		private void cmbDivisions_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.LoadInvList();
		}

		private void cmbGroups_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.LoadInvList();
		}

		private void cmbTypes_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.LoadInvList();
		}

		private void cmbBrands_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.LoadInvList();
		}

		/// <summary>
		/// Rebuilds the inventory list from the four combo selections and copies the same values
		/// into the detail control's Division, IGroup, IType and IBrand. This keeps the detail
		/// control in step with the list filter.
		/// </summary>
		private void LoadInvList()
		{
            ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
            ThisType = InvDGTB.cmbTypes.SelectedItem.ToString();
            ThisGroup = InvDGTB.cmbGroups.SelectedItem.ToString();
            ThisCategory = InvDGTB.cmbBrands.SelectedItem.ToString();

			// Arguments go in the order division, group, type, category, while the reads above
			// take type before group.
			this.InvListCTL.LoadInvList(ThisDivision, ThisGroup, ThisType, ThisCategory);
			this.InvDetailCTL.Division = ThisDivision;
			this.InvDetailCTL.IGroup = ThisGroup;
			this.InvDetailCTL.IType = ThisType;
			this.InvDetailCTL.IBrand = ThisCategory;
		}

		/// <summary>
		/// Loads the selected item's detail unless the list reports IsFromCheck. While the list is
		/// filtering it also skips, unless it is loading at the same time: IsFiltering true with
		/// IsLoading false skips, IsFiltering true with IsLoading true loads.
		/// </summary>
		private void lstInventory_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.InvListCTL.IsFromCheck)
				{
					if (!this.InvListCTL.IsFiltering || this.InvListCTL.IsLoading)
					{
						this.ThisDivision = this.InvDGTB.cmbDivisions.SelectedItem.ToString();
						// SelectedValue is the item code; if nothing is selected the ToString call
						// throws and the empty catch below ignores it.
						string code = this.InvListCTL.lstInventory.SelectedValue.ToString();
						this.InvDetailCTL.Division = ThisDivision;
						this.InvDetailCTL.LoadInvDetail(code);
						this.ItemCode = code;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs LoadC on the worker thread and stores its return value as the worker result.
		/// </summary>
		private void bgwGTB_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
			e.Result = LoadC(worker, e);
		}
		/// <summary>
		/// Returns 0 in every path. If cancellation is already pending it sets e.Cancel and loads
		/// nothing; otherwise it replaces all six lookup lists from the Inventories queries.
		/// </summary>
		private long LoadC(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
		{
			long result = 0;
			if ((worker.CancellationPending == true))
			{
				e.Cancel = true;
			}
			else
			{
				try
				{
					this.lstGroups = MiraLin.Classes.Inventories.GetItemGroup();
					this.lstTypes = MiraLin.Classes.Inventories.GetItemType();
					this.lstBrands = MiraLin.Classes.Inventories.GetItemBrand();
					this.lstAltCalibres = MiraLin.Classes.Inventories.GetItemAltCal();
					this.lstAltModel = MiraLin.Classes.Inventories.GetItemAltModels();
					this.lstAltAction = MiraLin.Classes.Inventories.GetItemAltActions();

				}
				catch (Exception)
				{
					// The rethrown exception ends DoWork, so the worker reports it through
					// RunWorkerCompleted's e.Error instead of crashing the thread.
					throw;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs on the UI thread after LoadC. On error it shows the message and returns, leaving
		/// every combo as it was; otherwise each combo is cleared before refilling, so repeated
		/// runs never stack entries.
		/// </summary>
		private void bgwGTB_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("The item lookups could not be loaded - " + e.Error.Message, "Inventory Lookups", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.InvDetailCTL.cmbItemGroup.Properties.Items.Clear();
			foreach (MiraLin.Classes.Inventories.ItemGroup Group in lstGroups)
			{
				this.InvDetailCTL.cmbItemGroup.Properties.Items.Add(Group.Groups);

			}
			this.InvDetailCTL.cmbItemType.Properties.Items.Clear();
			foreach (MiraLin.Classes.Inventories.ItemType type in lstTypes)
			{
				this.InvDetailCTL.cmbItemType.Properties.Items.Add(type.Types);

			}

			this.InvDetailCTL.cmbItemBrand.Properties.Items.Clear();
			foreach (MiraLin.Classes.Inventories.ItemCategories cat in lstBrands)
			{
				this.InvDetailCTL.cmbItemBrand.Properties.Items.Add(cat.Brands);

			}

			// Calibres are bound through the detail control's binding source as whole objects,
			// unlike the other lookups, which add one string per entry.
			this.InvDetailCTL.bsFACalibre.DataSource = lstAltCalibres;
			this.InvDetailCTL.cmbItemAction.Properties.Items.Clear();
			foreach (MiraLin.Classes.Inventories.ItemAltAction act in lstAltAction)
			{
				this.InvDetailCTL.cmbItemAction.Properties.Items.Add(act.Action);

			}
			this.InvDetailCTL.cmbItemModel.Properties.Items.Clear();
			foreach (MiraLin.Classes.Inventories.ItemAltModel mdl in lstAltModel)
			{
				this.InvDetailCTL.cmbItemModel.Properties.Items.Add(mdl.Model);

			}
		}

		/// <summary>
		/// Closes at once when no new customer is pending. With IsNew true the user must confirm,
		/// and the pending customer is cancelled in the detail control before the form goes.
		/// </summary>
		private void btnCloseCustForm_Click(object sender, System.EventArgs e)
		{
			if (this.IsNew == false)
			{
				System.GC.Collect();
				this.Dispose();
				this.Close();
			}
			else
			{
				var dr = DevExpress.XtraEditors.XtraMessageBox.Show("New Customer not Saved! Do you want to close without saving?", "New Customer", MessageBoxButtons.YesNo,
																   MessageBoxIcon.Warning);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					this.CustListCTL.btnCancelAdd.Visible = false;
					this.CustListCTL.btnAdd.Visible = true;
					this.CustDetailCTL.CancellAddNewCust();
					System.GC.Collect();
					this.Dispose();
					this.Close();
				}
			}
		}

		/// <summary>
		/// Loads the chosen customer into the detail control and records CustNumber for
		/// btnSelectCust_Click; both are skipped while the list is filtering or when it reports
		/// IsFromCheck.
		/// </summary>
		private void lstCustomers_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.CustListCTL.IsFromCheck)
				{
					if (this.CustListCTL.IsFiltering)
					{
					}
					else
					{
						this.CustNumber = this.CustListCTL.lstCustomers.SelectedValue.ToString();
						this.CustDetailCTL.LoadCust(CustNumber);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Confirming sets IsNew, so closing before a save or cancel prompts about the unsaved
		/// customer.
		/// </summary>
		private void btnAddCust_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to add a new Customer?",
															   "New Customer", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.IsNew = true;
				this.CustListCTL.btnCancelAdd.Visible = true;
				this.CustListCTL.btnAdd.Visible = false;
				this.CustDetailCTL.AddNewCust();
			}
		}

		private void btnCancelAddCust_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Cancel Add New Customer?",
															   "New Customer", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.IsNew = false;
				this.CustListCTL.btnCancelAdd.Visible = false;
				this.CustListCTL.btnAdd.Visible = true;
				this.CustDetailCTL.CancellAddNewCust();
			}
		}

		/// <summary>
		/// When the detail reports NewCustSaved, the list is told the new number and flagged
		/// IsNewCustomer before LoadCustList reloads it, and IsNew is cleared so closing no longer
		/// warns.
		/// </summary>
		private void btnSaveNewCust_Click(object sender, EventArgs e)
		{
			if (this.CustDetailCTL.NewCustSaved)
			{
				this.CustListCTL.btnCancelAdd.Visible = false;
				this.CustListCTL.btnAdd.Visible = true;
				this.CustListCTL.NewCustNumber = this.CustDetailCTL.NewCustNumber;
				this.CustListCTL.IsNewCustomer = true;
				this.CustListCTL.LoadCustList();
				this.IsNew = false;
			}
		}

		/// <summary>
		/// Publishes the chosen customer's id and number through PubClass, then warns about a
		/// positive outstanding balance before closing. The cash-account customer, matched after
		/// trimming and ignoring case, is never checked, so a walk-in sale gets no warning.
		/// </summary>
		private void btnSelectCust_Click(object sender, EventArgs e)
		{
            PubClass.CUSTId = Customers.GetCustID(CustNumber);
			PubClass.CustNum = CustNumber;
			string custCash = Customers.GetCashAccountCust().Trim();
			if (custCash.Equals(this.CustNumber.Trim(), StringComparison.OrdinalIgnoreCase) == false)
			{
				double balance = History.GetCustBalances(CustNumber.Trim());
				if (balance > 0)
				{
					// Balance uses the "C2" currency format of the current culture, for example
					// 125.5 shows with two decimals as 125.50 with the local currency sign.
					DevExpress.XtraEditors.XtraMessageBox.Show("Customer's outstanding balance is " + balance.ToString("C2"),
															 "Balance warning",
															 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			System.GC.Collect();
			this.Dispose();
			this.Close();
		}

		/// <summary>
		/// Records SupplierNumber and loads that supplier into the detail; with no selection the
		/// ToString call throws and the catch ignores it.
		/// </summary>
		private void lstSuppliers_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.SupplierNumber = this.SupListCTL.lstSuppliers.SelectedValue.ToString();
				this.SupDetailCTl.LoadSupplier(SupplierNumber);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clears ItemSelected and resets PubClass.SUPId to 0 on every path that closes, so the
		/// caller sees no supplier chosen; a pending new supplier needs confirmation first.
		/// </summary>
		private void btnCloseSupForm_Click(object sender, System.EventArgs e)
		{
			ItemSelected = false;
			if (this.IsNew == false)
			{
                PubClass.SUPId = 0;
				System.GC.Collect();
				this.Dispose();
				this.Close();
			}
			else
			{
				var dr = DevExpress.XtraEditors.XtraMessageBox.Show("New Supplier not Saved! Do you want to close without saving?", "New Supplier", MessageBoxButtons.YesNo,
																   MessageBoxIcon.Warning);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					this.SupListCTL.btnCancelAdd.Visible = false;
					this.SupListCTL.btnAdd.Visible = true;
					this.SupDetailCTl.CancelAddSupplier();
					PubClass.SUPId = 0;
					System.GC.Collect();
					this.Dispose();
					this.Close();
				}
			}
		}

		/// <summary>
		/// Confirming sets IsNew so btnCloseSupForm_Click will prompt before discarding the new
		/// supplier.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to add a new Supplier?",
															   "New Supplier", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.IsNew = true;
				this.SupListCTL.btnAdd.Visible = false;
				this.SupListCTL.btnCancelAdd.Visible = true;
				this.SupDetailCTl.AddNewSupplier();
			}
		}

		private void btnCancelAdd_Click(object sender, EventArgs e)
		{
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show("Cancel Add New Supplier?",
															   "New Supplier", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				this.IsNew = false;
				this.SupListCTL.btnCancelAdd.Visible = false;
				this.SupListCTL.btnAdd.Visible = true;
				this.SupDetailCTl.CancelAddSupplier();
			}
		}

		/// <summary>
		/// Mirrors the customer save: the list gets the new supplier number and IsNewSupplier
		/// before ReloadList, and IsNew is cleared.
		/// </summary>
		private void btnSaveNewSupp_Click(object sender, EventArgs e)
		{
			if (this.SupDetailCTl.NewSuppSaved)
			{
				this.SupListCTL.btnCancelAdd.Visible = false;
				this.SupListCTL.btnAdd.Visible = true;
				this.SupListCTL.NewSupplierNumber = this.SupDetailCTl.NewSuppNumber;
				this.SupListCTL.IsNewSupplier = true;
				this.SupListCTL.ReloadList();
				this.IsNew = false;
			}
		}

		/// <summary>
		/// One button toggles a supplier's deleted state. When the list is showing deleted
		/// suppliers (IsDeleted true) it offers Activate and writes 0; otherwise it offers Delete
		/// and writes 1, then reloads the list.
		/// </summary>
		private void btnDeleteSupp_Click(object sender, EventArgs e)
		{
			bool IsActive = SupListCTL.IsDeleted;
			var dr = DevExpress.XtraEditors.XtraMessageBox.Show(IsActive?
				"Continue to Activate this Supplier?":   "Continue to Delete this Supplier?",
				IsActive ? "Activate" : "Delete", MessageBoxButtons.YesNo,
															   MessageBoxIcon.Warning);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				SupplierCommDL.UpdateSupplierDeleted(SupplierNumber,IsActive?0: 1);
				this.SupListCTL.ReloadList();
			}
		}
		/// <summary>
		/// Marks a pick, looks up the numeric id for SupplierNumber into PubClass.SUPId, then
		/// closes; SupplierNumber is whatever the last list selection stored.
		/// </summary>
		private void btnSelectSupplier_Click(object sender, EventArgs e)
		{
			ItemSelected = true;
            PubClass.SUPId = SupplierLINQ.GetSuppID(SupplierNumber);
			System.GC.Collect();
			this.Dispose();
			this.Close();
		}

		/// <summary>
		/// Passes the current IsInternational choice to the payments control before loading the
		/// selected supplier's invoices; any exception, such as no selection, is ignored.
		/// </summary>
		private void lstSuppliersPmt_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.SupplierNumber = this.SupListPMTCTL.lstSuppliers.SelectedValue.ToString();
				SuppPayments.IsInternational = IsInternational;
				this.SuppPayments.LoadSupplierInvoices(SupplierNumber);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps radio index 0 to local and 1 to international; any other index keeps the previous
		/// value.
		/// </summary>
		private void rGroupInternationalPM_SelectedIndexChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.RadioGroup RGroup = sender as DevExpress.XtraEditors.RadioGroup;
			if (RGroup != null)
			{
				switch (RGroup.SelectedIndex)
				{
					case 0:
						{
							this.IsInternational = false;
							break;
						}
					case 1:
						{
							this.IsInternational = true;
							break;
						}
				}
			}
			// While the list's loader is still busy the click does nothing, and the new choice
			// reaches the list only on the next change; otherwise the flag is passed in, the
			// loading indicator shown and the reload started.
			if (this.SupListPMTCTL.bgwLoadS.IsBusy)
			{ }
			else
			{
				this.SupListPMTCTL.IsInternational = IsInternational;
				this.SupListPMTCTL.pgpLoading.Visible = true;
				SupListPMTCTL.bgwLoadS.RunWorkerAsync();
			}
		}

		private void btnCloseSupPmtForm_Click(object sender, System.EventArgs e)
		{
			System.GC.Collect();
			this.Dispose();
			this.Close();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the designer components; finalizer calls go straight
			// to the base.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout. splitInventory stacks a 33-pixel top panel holding pnlInventory
		/// over scVertical, and scVertical splits the list panel (266 pixels) from the details
		/// panel. It also hooks the background worker's DoWork and RunWorkerCompleted and the
		/// form's Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitInventory = new DevExpress.XtraEditors.SplitContainerControl();
			this.pnlInventory = new DevExpress.XtraEditors.PanelControl();
			this.scVertical = new DevExpress.XtraEditors.SplitContainerControl();
			this.pnlControlList = new DevExpress.XtraEditors.PanelControl();
			this.pnlDetails = new DevExpress.XtraEditors.PanelControl();
			this.bgwGTB = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.splitInventory)).BeginInit();
			this.splitInventory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scVertical)).BeginInit();
			this.scVertical.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlControlList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// splitInventory
			// 
			this.splitInventory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitInventory.Horizontal = false;
			this.splitInventory.IsSplitterFixed = true;
			this.splitInventory.Location = new System.Drawing.Point(0, 0);
			this.splitInventory.Name = "splitInventory";
			// 
			// splitInventory.Panel1
			// 
			this.splitInventory.Panel1.Controls.Add(this.pnlInventory);
			this.splitInventory.Panel1.Text = "Panel1";
			// 
			// splitInventory.Panel2
			// 
			this.splitInventory.Panel2.Controls.Add(this.scVertical);
			this.splitInventory.Panel2.Text = "Panel2";
			this.splitInventory.Size = new System.Drawing.Size(971, 615);
			this.splitInventory.SplitterPosition = 33;
			this.splitInventory.TabIndex = 1;
			this.splitInventory.Text = "splitContainerControl1";
			// 
			// pnlInventory
			// 
			this.pnlInventory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlInventory.Location = new System.Drawing.Point(0, 0);
			this.pnlInventory.Name = "pnlInventory";
			this.pnlInventory.Size = new System.Drawing.Size(971, 33);
			this.pnlInventory.TabIndex = 0;
			// 
			// scVertical
			// 
			this.scVertical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scVertical.IsSplitterFixed = true;
			this.scVertical.Location = new System.Drawing.Point(0, 0);
			this.scVertical.Name = "scVertical";
			// 
			// scVertical.Panel1
			// 
			this.scVertical.Panel1.Controls.Add(this.pnlControlList);
			this.scVertical.Panel1.Text = "Panel1";
			// 
			// scVertical.Panel2
			// 
			this.scVertical.Panel2.Controls.Add(this.pnlDetails);
			this.scVertical.Panel2.Text = "Panel2";
			this.scVertical.Size = new System.Drawing.Size(971, 577);
			this.scVertical.SplitterPosition = 266;
			this.scVertical.TabIndex = 0;
			this.scVertical.Text = "splitContainerControl2";
			// 
			// pnlControlList
			// 
			this.pnlControlList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlControlList.Location = new System.Drawing.Point(0, 0);
			this.pnlControlList.Name = "pnlControlList";
			this.pnlControlList.Size = new System.Drawing.Size(266, 577);
			this.pnlControlList.TabIndex = 0;
			// 
			// pnlDetails
			// 
			this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDetails.Location = new System.Drawing.Point(0, 0);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(700, 577);
			this.pnlDetails.TabIndex = 0;
			// 
			// bgwGTB
			// 
			this.bgwGTB.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGTB_DoWork);
			this.bgwGTB.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGTB_RunWorkerCompleted);
			// 
			// frmMaintain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(971, 615);
			this.Controls.Add(this.splitInventory);
			this.Name = "frmMaintain";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Maintain";
			this.Load += new System.EventHandler(this.frmMaintain_Load);
			((System.ComponentModel.ISupportInitialize)(this.splitInventory)).EndInit();
			this.splitInventory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scVertical)).EndInit();
			this.scVertical.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlControlList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
