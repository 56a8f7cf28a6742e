/*
 * Searchable user drop-down for the filter screens: shows the users of the program and holds the
 * user name as its value (sleUserList.EditValue). It starts on the signed-in user ("*", any user,
 * when nobody is signed in), so a host can read EditValue before anything is picked, and lists the
 * active users from the database when it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrUserList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One row of the drop-down.
        /// </summary>
        public class UserRow
        {
            public string Username { get; set; }
            public string FullName { get; set; }
        }

        private IContainer components = null;
        private LabelControl lblUser;
        public SearchLookUpEdit sleUserList;
        private DevExpress.XtraGrid.Views.Grid.GridView sleUserListView;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colUsername;
        private BindingSource bsUsers;

        public ctrUserList()
        {
            InitializeComponent();
            sleUserList.EditValue = string.IsNullOrEmpty(melvinix.PubClass.PUserName) ? "*" : melvinix.PubClass.PUserName.Trim();
        }

        private void ctrUserList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    bsUsers.DataSource = db.Users
                        .Where(x => x.Active)
                        .OrderBy(x => x.Username)
                        .ToList()
                        .Select(x => new UserRow { Username = x.Username.Trim(), FullName = ((x.Firstname ?? "") + " " + (x.Surname ?? "")).Trim() })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The user list could not be loaded - " + ex.Message,
                    "Users",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblUser = new LabelControl();
            this.sleUserList = new SearchLookUpEdit();
            this.sleUserListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsUsers = new BindingSource(this.components);
            ((ISupportInitialize)(this.sleUserList.Properties)).BeginInit();
            ((ISupportInitialize)(this.sleUserListView)).BeginInit();
            ((ISupportInitialize)(this.bsUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Location = new Point(3, 5);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "User:";
            // 
            // bsUsers
            // 
            this.bsUsers.DataSource = typeof(UserRow);
            // 
            // colFullName
            // 
            this.colFullName.Caption = "Name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 200;
            // 
            // colUsername
            // 
            this.colUsername.Caption = "User";
            this.colUsername.FieldName = "Username";
            this.colUsername.Name = "colUsername";
            this.colUsername.Visible = true;
            this.colUsername.VisibleIndex = 1;
            // 
            // sleUserListView
            // 
            this.sleUserListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colFullName,
                this.colUsername});
            this.sleUserListView.Name = "sleUserListView";
            this.sleUserListView.OptionsView.ShowGroupPanel = false;
            // 
            // sleUserList
            // 
            this.sleUserList.EditValue = "*";
            this.sleUserList.Location = new Point(62, 2);
            this.sleUserList.Name = "sleUserList";
            this.sleUserList.Properties.DataSource = this.bsUsers;
            this.sleUserList.Properties.DisplayMember = "Username";
            this.sleUserList.Properties.ValueMember = "Username";
            this.sleUserList.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.sleUserList.Properties.View = this.sleUserListView;
            this.sleUserList.Size = new Size(285, 20);
            this.sleUserList.TabIndex = 0;
            // 
            // ctrUserList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.sleUserList);
            this.Name = "ctrUserList";
            this.Size = new Size(352, 24);
            this.Load += new EventHandler(this.ctrUserList_Load);
            ((ISupportInitialize)(this.sleUserList.Properties)).EndInit();
            ((ISupportInitialize)(this.sleUserListView)).EndInit();
            ((ISupportInitialize)(this.bsUsers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
