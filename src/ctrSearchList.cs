/*
 * Searchable drop-down for the filter screens (the base of ctrCustomerList, ctrItemList and
 * ctrUserList): a caption and a search lookup that starts on "*" (any), holds the value member of
 * the picked row as its EditValue, shows the columns given and lists the rows of its query from
 * the database when it loads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrSearchList : XtraUserControl
    {
        private readonly Func<MelvinixDataContext, IList> Query;
        private readonly string ListName;
        private readonly LabelControl lblCaption = new LabelControl();
        private readonly GridView sleListView = new GridView();
        private readonly BindingSource bsRows = new BindingSource();
        protected readonly SearchLookUpEdit sleList = new SearchLookUpEdit();

        /// <summary>Columns are pairs of field name and caption; the first pair is the wide one.</summary>
        protected ctrSearchList(string Caption, string ListName, Func<MelvinixDataContext, IList> Query, string ValueMember, string DisplayMember, params string[] Columns)
        {
            this.Query = Query;
            this.ListName = ListName;
            this.SuspendLayout();
            this.lblCaption.Location = new Point(3, 5);
            this.lblCaption.Text = Caption;
            for (int i = 0; i < Columns.Length; i += 2)
            {
                this.sleListView.Columns.Add(new GridColumn { FieldName = Columns[i], Caption = Columns[i + 1], Visible = true, VisibleIndex = i / 2, Width = i == 0 ? 200 : 75 });
            }
            this.sleListView.OptionsView.ShowGroupPanel = false;
            this.sleList.EditValue = "*";
            this.sleList.Location = new Point(62, 2);
            this.sleList.Properties.DataSource = this.bsRows;
            this.sleList.Properties.DisplayMember = DisplayMember;
            this.sleList.Properties.ValueMember = ValueMember;
            this.sleList.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.sleList.Properties.View = this.sleListView;
            this.sleList.Size = new Size(285, 20);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.sleList);
            this.Size = new Size(352, 24);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    bsRows.DataSource = Query(db);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The " + ListName.ToLower() + " list could not be loaded - " + ex.Message,
                    ListName + "s",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
    }
}
