/*
 * Recurring-invoice configuration window with a ribbon, a left menu panel and a content panel that
 * fills the rest. On load, the menu control is docked into the left panel, and its setup element
 * is wired to put a newly created setup control into the content panel. That setup control's close
 * button disposes it and empties the content panel again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using Image = System.Drawing.Image;
using MiraLin.UserControls.Other;
using DevExpress.LookAndFeel;

namespace MiraLin
{
    public partial class frmRecurringInvoiceConfig : RibbonForm
    {
        private ctrlRecuringInvoiceMenu RIM = new ctrlRecuringInvoiceMenu();
        /// <summary>
        /// Replaced with a new instance every time setup is opened, so this field references the
        /// most recently created setup control.
        /// </summary>
        private ctrlRecurringInvoiceSetup RISetup = new ctrlRecurringInvoiceSetup();

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem bbtnSetup;
        private DevExpress.XtraBars.BarButtonItem bbtnExit;
        private DevExpress.XtraEditors.PanelControl pnlMenus;
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        public frmRecurringInvoiceConfig()
        {
            InitializeComponent();
        }
        private void bbtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Dispose();
            this.Close();
        }

        private void frmRecurringInvoiceConfig_Load(object sender, EventArgs e)
        {
            // Subscribed once, on load; the menu control itself is never recreated.
            RIM.aceSetup.Click += aceSetup_Click;
            for (int i = 0; i < pnlMenus.Controls.Count; i++)
            {
                pnlMenus.Controls.RemoveAt(i);
            }
            RIM.Dock = DockStyle.Fill;
            pnlMenus.Controls.Add(RIM);
        }

        /// <summary>
        /// Unhooks and disposes the previous setup control before building a new one, so the old
        /// instance keeps no handler pointing back at this form.
        /// </summary>
        private void aceSetup_Click(object sender, EventArgs e)
        {
            RISetup.btnClose.Click -= btnCloseSetup_Click;
            RISetup.Dispose();
            RISetup = new ctrlRecurringInvoiceSetup();
            RISetup.btnClose.Click += btnCloseSetup_Click;
            for (int i = 0; i < pnlControls.Controls.Count; i++)
            {
                pnlControls.Controls.RemoveAt(i);
            }

            RISetup.Dock = DockStyle.Fill;
            pnlControls.Controls.Add(RISetup);
        }

        /// <summary>
        /// The field still references the disposed control afterwards; the next setup click unhooks
        /// it and replaces it.
        /// </summary>
        private void btnCloseSetup_Click(object sender, EventArgs e)
        {
            RISetup.Dispose();
            for (int i = 0; i < pnlControls.Controls.Count; i++)
            {
                pnlControls.Controls.RemoveAt(i);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pieces are added content, then menu, then ribbon; WinForms docks in reverse add
        /// order, so the ribbon takes the top, the menu the left strip, and the content panel the
        /// remainder.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecurringInvoiceConfig));
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            bbtnSetup = new DevExpress.XtraBars.BarButtonItem();
            bbtnExit = new DevExpress.XtraBars.BarButtonItem();
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            pnlMenus = new DevExpress.XtraEditors.PanelControl();
            pnlControls = new DevExpress.XtraEditors.PanelControl();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlMenus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlControls)).BeginInit();
            SuspendLayout();
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(bbtnSetup);
            ribbonPageGroup1.ItemLinks.Add(bbtnExit);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // bbtnSetup
            // 
            bbtnSetup.Caption = "Setup";
            bbtnSetup.CategoryGuid = new Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            bbtnSetup.Glyph = (Image)resources.GetObject("bbtnSetup.Glyph");
            bbtnSetup.Id = 1;
            bbtnSetup.LargeGlyph = (Image)resources.GetObject("bbtnSetup.LargeGlyph");
            bbtnSetup.LargeWidth = 70;
            bbtnSetup.Name = "bbtnSetup";
            // 
            // bbtnExit
            // 
            bbtnExit.Caption = "Exit";
            bbtnExit.CategoryGuid = new Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            bbtnExit.Glyph = (Image)resources.GetObject("bbtnExit.Glyph");
            bbtnExit.Id = 2;
            bbtnExit.LargeGlyph = (Image)resources.GetObject("bbtnExit.LargeGlyph");
            bbtnExit.LargeWidth = 70;
            bbtnExit.Name = "bbtnExit";
            bbtnExit.ItemClick += bbtnExit_ItemClick;
            // 
            // ribbon
            // 
            ribbon.ApplicationIcon = (Bitmap)resources.GetObject("ribbon.ApplicationIcon");
            ribbon.DrawGroupsBorder = false;
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem, bbtnSetup, bbtnExit });
            ribbon.Location = new Point(0, 0);
            ribbon.Margin = new Padding(3, 4, 3, 4);
            ribbon.MaxItemId = 3;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbon.ShowFullScreenButton = DefaultBoolean.True;
            ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbon.ShowToolbarCustomizeItem = false;
            ribbon.Size = new Size(1237, 138);
            ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // pnlMenus
            // 
            pnlMenus.Dock = DockStyle.Left;
            pnlMenus.Location = new Point(0, 138);
            pnlMenus.Margin = new Padding(3, 4, 3, 4);
            pnlMenus.Name = "pnlMenus";
            pnlMenus.Size = new Size(233, 619);
            pnlMenus.TabIndex = 5;
            // 
            // pnlControls
            // 
            pnlControls.Dock = DockStyle.Fill;
            pnlControls.Location = new Point(233, 138);
            pnlControls.Margin = new Padding(3, 4, 3, 4);
            pnlControls.Name = "pnlControls";
            pnlControls.Size = new Size(1004, 619);
            pnlControls.TabIndex = 6;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "London Liquid Sky";
            // 
            // frmRecurringInvoiceConfig
            // 
            AllowFormGlass = DefaultBoolean.True;
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1237, 757);
            Controls.Add(pnlControls);
            Controls.Add(pnlMenus);
            Controls.Add(ribbon);
            Margin = new Padding(3, 4, 3, 4);
            Name = "frmRecurringInvoiceConfig";
            Ribbon = ribbon;
            Text = "Recurring Invoicing";
            WindowState = FormWindowState.Maximized;
            Load += frmRecurringInvoiceConfig_Load;
            ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlMenus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlControls)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
