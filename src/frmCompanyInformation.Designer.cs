namespace MiraLin
{
    public partial class frmCompanyInformation : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompanyInformation));
            this.textEdit18.TabIndex = 47;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(14, 136);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(70, 13);
            this.labelControl14.TabIndex = 40;
            this.labelControl14.Text = "Email Address:";
            // 
            // txtEMailAddress
            // 
            this.txtEMailAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "EmailAddress", true));
            this.txtEMailAddress.EditValue = "Name";
            this.txtEMailAddress.Location = new System.Drawing.Point(89, 134);
            this.txtEMailAddress.Name = "txtEMailAddress";
            this.txtEMailAddress.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtEMailAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtEMailAddress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEMailAddress.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEMailAddress.Properties.Mask.BeepOnError = true;
            this.txtEMailAddress.Properties.Mask.EditMask = "([0-9a-zA-Z]([\\+\\-_\\.][0-9a-zA-Z]+)*)++@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.txtEMailAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEMailAddress.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEMailAddress.Properties.MaxLength = 100;
            this.txtEMailAddress.Properties.ValidateOnEnterKey = true;
            this.txtEMailAddress.Size = new System.Drawing.Size(289, 20);
            this.txtEMailAddress.TabIndex = 39;
            // 
            // textEdit14
            // 
            this.textEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TelFaxNumber", true));
            this.textEdit14.Location = new System.Drawing.Point(150, 56);
            this.textEdit14.Name = "textEdit14";
            this.textEdit14.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit14.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit14.Properties.MaxLength = 20;
            this.textEdit14.Size = new System.Drawing.Size(228, 20);
            this.textEdit14.TabIndex = 37;
            // 
            // textEdit15
            // 
            this.textEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TelWorkNumber", true));
            this.textEdit15.Location = new System.Drawing.Point(150, 32);
            this.textEdit15.Name = "textEdit15";
            this.textEdit15.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit15.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit15.Properties.MaxLength = 20;
            this.textEdit15.Size = new System.Drawing.Size(228, 20);
            this.textEdit15.TabIndex = 36;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(25, 111);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(57, 13);
            this.labelControl13.TabIndex = 35;
            this.labelControl13.Text = "Cell Number";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(56, 59);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(27, 13);
            this.labelControl11.TabIndex = 33;
            this.labelControl11.Text = "Tel 2:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(65, 35);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(18, 13);
            this.labelControl10.TabIndex = 32;
            this.labelControl10.Text = "Tel:";
            // 
            // txtCellNumber
            // 
            this.txtCellNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TelCellNumber", true));
            this.txtCellNumber.EditValue = 0;
            this.txtCellNumber.Location = new System.Drawing.Point(89, 108);
            this.txtCellNumber.Name = "txtCellNumber";
            this.txtCellNumber.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtCellNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtCellNumber.Properties.Mask.EditMask = "\\d{10}";
            this.txtCellNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCellNumber.Properties.MaxLength = 10;
            this.txtCellNumber.Properties.ValidateOnEnterKey = true;
            this.txtCellNumber.Size = new System.Drawing.Size(289, 20);
            this.txtCellNumber.TabIndex = 31;
            // 
            // textEdit11
            // 
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TelFaxCode", true));
            this.textEdit11.Location = new System.Drawing.Point(89, 56);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit11.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit11.Properties.MaxLength = 8;
            this.textEdit11.Size = new System.Drawing.Size(55, 20);
            this.textEdit11.TabIndex = 29;
            // 
            // textEdit12
            // 
            this.textEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TelWorkCode", true));
            this.textEdit12.Location = new System.Drawing.Point(89, 32);
            this.textEdit12.Name = "textEdit12";
            this.textEdit12.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit12.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit12.Properties.MaxLength = 8;
            this.textEdit12.Size = new System.Drawing.Size(55, 20);
            this.textEdit12.TabIndex = 28;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.groupControl3);
            this.panelControl6.Controls.Add(this.groupControl2);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl6.Size = new System.Drawing.Size(278, 370);
            this.panelControl6.TabIndex = 3;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btnPostalSamePhys);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.txtPAddCode);
            this.groupControl3.Controls.Add(this.txtPAdd4);
            this.groupControl3.Controls.Add(this.txtPAdd3);
            this.groupControl3.Controls.Add(this.txtPAdd2);
            this.groupControl3.Controls.Add(this.txtPAdd1);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(4, 175);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(270, 191);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "Postal Address";
            // 
            // btnPostalSamePhys
            // 
            this.btnPostalSamePhys.Image = ((System.Drawing.Image)(resources.GetObject("btnPostalSamePhys.Image")));
            this.btnPostalSamePhys.Location = new System.Drawing.Point(106, 165);
            this.btnPostalSamePhys.Name = "btnPostalSamePhys";
            this.btnPostalSamePhys.Size = new System.Drawing.Size(152, 19);
            this.btnPostalSamePhys.TabIndex = 35;
            this.btnPostalSamePhys.Text = "Same as Physical";
            this.btnPostalSamePhys.ToolTip = "Copy Physical Address ";
            this.btnPostalSamePhys.Visible = false;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(106, 132);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(57, 13);
            this.labelControl9.TabIndex = 34;
            this.labelControl9.Text = "Postal Code";
            // 
            // txtPAddCode
            // 
            this.txtPAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PostalAddressCode", true));
            this.txtPAddCode.Location = new System.Drawing.Point(7, 130);
            this.txtPAddCode.Name = "txtPAddCode";
            this.txtPAddCode.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtPAddCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAddCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAddCode.Properties.MaxLength = 20;
            this.txtPAddCode.Size = new System.Drawing.Size(93, 20);
            this.txtPAddCode.TabIndex = 33;
            // 
            // txtPAdd4
            // 
            this.txtPAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PostalAddress4", true));
            this.txtPAdd4.Location = new System.Drawing.Point(7, 104);
            this.txtPAdd4.Name = "txtPAdd4";
            this.txtPAdd4.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtPAdd4.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAdd4.Properties.MaxLength = 30;
            this.txtPAdd4.Size = new System.Drawing.Size(251, 20);
            this.txtPAdd4.TabIndex = 32;
            // 
            // txtPAdd3
            // 
            this.txtPAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PostalAddress3", true));
            this.txtPAdd3.Location = new System.Drawing.Point(7, 78);
            this.txtPAdd3.Name = "txtPAdd3";
            this.txtPAdd3.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtPAdd3.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAdd3.Properties.MaxLength = 30;
            this.txtPAdd3.Size = new System.Drawing.Size(251, 20);
            this.txtPAdd3.TabIndex = 31;
            // 
            // txtPAdd2
            // 
            this.txtPAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PostalAddress2", true));
            this.txtPAdd2.Location = new System.Drawing.Point(7, 52);
            this.txtPAdd2.Name = "txtPAdd2";
            this.txtPAdd2.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtPAdd2.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAdd2.Properties.MaxLength = 30;
            this.txtPAdd2.Size = new System.Drawing.Size(251, 20);
            this.txtPAdd2.TabIndex = 30;
            // 
            // txtPAdd1
            // 
            this.txtPAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PostalAddress1", true));
            this.txtPAdd1.Location = new System.Drawing.Point(7, 28);
            this.txtPAdd1.Name = "txtPAdd1";
            this.txtPAdd1.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtPAdd1.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAdd1.Properties.MaxLength = 30;
            this.txtPAdd1.Size = new System.Drawing.Size(251, 20);
            this.txtPAdd1.TabIndex = 29;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.txtAddCode);
            this.groupControl2.Controls.Add(this.txtAdd4);
            this.groupControl2.Controls.Add(this.txtAdd3);
            this.groupControl2.Controls.Add(this.txtAdd2);
            this.groupControl2.Controls.Add(this.txtAdd1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl2.Location = new System.Drawing.Point(4, 4);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(270, 171);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Physical Address";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(106, 137);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(57, 13);
            this.labelControl8.TabIndex = 29;
            this.labelControl8.Text = "Postal Code";
            // 
            // txtAddCode
            // 
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "AddressCode", true));
            this.txtAddCode.Location = new System.Drawing.Point(7, 133);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtAddCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtAddCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddCode.Properties.MaxLength = 20;
            this.txtAddCode.Size = new System.Drawing.Size(93, 20);
            this.txtAddCode.TabIndex = 28;
            // 
            // txtAdd4
            // 
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Address4", true));
            this.txtAdd4.Location = new System.Drawing.Point(7, 108);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtAdd4.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd4.Properties.MaxLength = 200;
            this.txtAdd4.Size = new System.Drawing.Size(251, 20);
            this.txtAdd4.TabIndex = 27;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point(7, 82);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtAdd3.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd3.Properties.MaxLength = 200;
            this.txtAdd3.Size = new System.Drawing.Size(251, 20);
            this.txtAdd3.TabIndex = 26;
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point(7, 56);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtAdd2.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Properties.MaxLength = 200;
            this.txtAdd2.Size = new System.Drawing.Size(251, 20);
            this.txtAdd2.TabIndex = 25;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(7, 32);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.txtAdd1.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Properties.MaxLength = 200;
            this.txtAdd1.Size = new System.Drawing.Size(251, 20);
            this.txtAdd1.TabIndex = 24;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panelControl4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(811, 370);
            this.xtraTabPage2.Text = "Company Logo";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.rgLogo);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.labelControl7);
            this.panelControl4.Controls.Add(this.textEdit8);
            this.panelControl4.Controls.Add(this.textEdit9);
            this.panelControl4.Controls.Add(this.picEditLableImage);
            this.panelControl4.Controls.Add(this.btnLoadImage);
            this.panelControl4.Controls.Add(this.txtImagePath);
            this.panelControl4.Controls.Add(this.btnUpdateImage);
            this.panelControl4.Controls.Add(this.picImage);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(811, 370);
            this.panelControl4.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(460, 127);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(56, 13);
            this.labelControl6.TabIndex = 37;
            this.labelControl6.Text = "Label Width";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(457, 103);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(59, 13);
            this.labelControl7.TabIndex = 36;
            this.labelControl7.Text = "Label Height";
            // 
            // textEdit8
            // 
            this.textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Label1Width", true));
            this.textEdit8.Location = new System.Drawing.Point(522, 124);
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit8.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit8.Properties.MaxLength = 8;
            this.textEdit8.Size = new System.Drawing.Size(55, 20);
            this.textEdit8.TabIndex = 35;
            // 
            // textEdit9
            // 
            this.textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Label1Height", true));
            this.textEdit9.Location = new System.Drawing.Point(522, 100);
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit9.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit9.Properties.MaxLength = 8;
            this.textEdit9.Size = new System.Drawing.Size(55, 20);
            this.textEdit9.TabIndex = 34;
            // 
            // picEditLableImage
            // 
            this.picEditLableImage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "LogoLabels", true));
            this.picEditLableImage.Location = new System.Drawing.Point(423, 33);
            this.picEditLableImage.Name = "picEditLableImage";
            this.picEditLableImage.Properties.AllowScrollViaMouseDrag = true;
            this.picEditLableImage.Properties.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.picEditLableImage.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
            this.picEditLableImage.Properties.ReadOnly = true;
            this.picEditLableImage.Properties.ShowScrollBars = true;
            this.picEditLableImage.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            this.picEditLableImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picEditLableImage.Properties.ZoomingOperationMode = DevExpress.XtraEditors.Repository.ZoomingOperationMode.ScaleImage;
            this.picEditLableImage.Size = new System.Drawing.Size(154, 61);
            this.picEditLableImage.TabIndex = 8;
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadImage.Image")));
            this.btnLoadImage.Location = new System.Drawing.Point(314, 5);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(93, 23);
            this.btnLoadImage.TabIndex = 7;
            this.btnLoadImage.Text = "Load Image";
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // txtImagePath
            // 
            this.txtImagePath.Location = new System.Drawing.Point(12, 7);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Properties.MaxLength = 100;
            this.txtImagePath.Size = new System.Drawing.Size(296, 20);
            this.txtImagePath.TabIndex = 6;
            // 
            // btnUpdateImage
            // 
            this.btnUpdateImage.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateImage.Image")));
            this.btnUpdateImage.Location = new System.Drawing.Point(478, 150);
            this.btnUpdateImage.Name = "btnUpdateImage";
            this.btnUpdateImage.Size = new System.Drawing.Size(99, 23);
            this.btnUpdateImage.TabIndex = 5;
            this.btnUpdateImage.Text = "Update Image";
            this.btnUpdateImage.Visible = false;
            this.btnUpdateImage.Click += new System.EventHandler(this.btnUpdateImage_Click);
            // 
            // picImage
            // 
            this.picImage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "Logo", true));
            this.picImage.Location = new System.Drawing.Point(12, 33);
            this.picImage.Name = "picImage";
            this.picImage.Properties.AllowScrollViaMouseDrag = true;
            this.picImage.Properties.AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.picImage.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
            this.picImage.Properties.ReadOnly = true;
            this.picImage.Properties.ShowScrollBars = true;
            this.picImage.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            this.picImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picImage.Properties.ZoomingOperationMode = DevExpress.XtraEditors.Repository.ZoomingOperationMode.ScaleImage;
            this.picImage.Size = new System.Drawing.Size(395, 223);
            this.picImage.TabIndex = 1;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.panelControl5);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(811, 370);
            this.xtraTabPage3.Text = "Sequence Numbering";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.textEdit57);
            this.panelControl5.Controls.Add(this.labelControl42);
            this.panelControl5.Controls.Add(this.textEdit58);
            this.panelControl5.Controls.Add(this.textEdit55);
            this.panelControl5.Controls.Add(this.labelControl41);
            this.panelControl5.Controls.Add(this.textEdit56);
            this.panelControl5.Controls.Add(this.textEdit53);
            this.panelControl5.Controls.Add(this.labelControl40);
            this.panelControl5.Controls.Add(this.textEdit54);
            this.panelControl5.Controls.Add(this.textEdit51);
            this.panelControl5.Controls.Add(this.labelControl39);
            this.panelControl5.Controls.Add(this.textEdit52);
            this.panelControl5.Controls.Add(this.textEdit49);
            this.panelControl5.Controls.Add(this.labelControl38);
            this.panelControl5.Controls.Add(this.textEdit50);
            this.panelControl5.Controls.Add(this.textEdit47);
            this.panelControl5.Controls.Add(this.labelControl37);
            this.panelControl5.Controls.Add(this.textEdit48);
            this.panelControl5.Controls.Add(this.textEdit45);
            this.panelControl5.Controls.Add(this.labelControl32);
            this.panelControl5.Controls.Add(this.textEdit46);
            this.panelControl5.Controls.Add(this.textEdit43);
            this.panelControl5.Controls.Add(this.labelControl31);
            this.panelControl5.Controls.Add(this.textEdit44);
            this.panelControl5.Controls.Add(this.textEdit41);
            this.panelControl5.Controls.Add(this.labelControl30);
            this.panelControl5.Controls.Add(this.textEdit42);
            this.panelControl5.Controls.Add(this.textEdit39);
            this.panelControl5.Controls.Add(this.labelControl29);
            this.panelControl5.Controls.Add(this.textEdit40);
            this.panelControl5.Controls.Add(this.textEdit37);
            this.panelControl5.Controls.Add(this.labelControl28);
            this.panelControl5.Controls.Add(this.textEdit38);
            this.panelControl5.Controls.Add(this.textEdit35);
            this.panelControl5.Controls.Add(this.labelControl27);
            this.panelControl5.Controls.Add(this.textEdit36);
            this.panelControl5.Controls.Add(this.textEdit33);
            this.panelControl5.Controls.Add(this.labelControl26);
            this.panelControl5.Controls.Add(this.textEdit34);
            this.panelControl5.Controls.Add(this.textEdit31);
            this.panelControl5.Controls.Add(this.labelControl24);
            this.panelControl5.Controls.Add(this.textEdit32);
            this.panelControl5.Controls.Add(this.textEdit29);
            this.panelControl5.Controls.Add(this.labelControl23);
            this.panelControl5.Controls.Add(this.textEdit30);
            this.panelControl5.Controls.Add(this.textEdit27);
            this.panelControl5.Controls.Add(this.labelControl22);
            this.panelControl5.Controls.Add(this.textEdit28);
            this.panelControl5.Controls.Add(this.textEdit25);
            this.panelControl5.Controls.Add(this.labelControl21);
            this.panelControl5.Controls.Add(this.textEdit26);
            this.panelControl5.Controls.Add(this.textEdit23);
            this.panelControl5.Controls.Add(this.labelControl20);
            this.panelControl5.Controls.Add(this.textEdit24);
            this.panelControl5.Controls.Add(this.textEdit21);
            this.panelControl5.Controls.Add(this.labelControl18);
            this.panelControl5.Controls.Add(this.textEdit22);
            this.panelControl5.Controls.Add(this.textEdit19);
            this.panelControl5.Controls.Add(this.labelControl17);
            this.panelControl5.Controls.Add(this.textEdit20);
            this.panelControl5.Controls.Add(this.textEdit16);
            this.panelControl5.Controls.Add(this.labelControl15);
            this.panelControl5.Controls.Add(this.textEdit17);
            this.panelControl5.Controls.Add(this.textEdit10);
            this.panelControl5.Controls.Add(this.labelControl12);
            this.panelControl5.Controls.Add(this.textEdit13);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(811, 370);
            this.panelControl5.TabIndex = 0;
            // 
            // textEdit57
            // 
            this.textEdit57.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "CustConsStart", true));
            this.textEdit57.Location = new System.Drawing.Point(180, 265);
            this.textEdit57.Name = "textEdit57";
            this.textEdit57.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit57.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit57.Properties.MaxLength = 20;
            this.textEdit57.Size = new System.Drawing.Size(79, 20);
            this.textEdit57.TabIndex = 102;
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(42, 268);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(90, 13);
            this.labelControl42.TabIndex = 101;
            this.labelControl42.Text = "Cust  Consignment";
            // 
            // textEdit58
            // 
            this.textEdit58.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "CustConsPrefix", true));
            this.textEdit58.Location = new System.Drawing.Point(138, 265);
            this.textEdit58.Name = "textEdit58";
            this.textEdit58.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit58.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit58.Properties.MaxLength = 8;
            this.textEdit58.Size = new System.Drawing.Size(36, 20);
            this.textEdit58.TabIndex = 100;
            // 
            // textEdit55
            // 
            this.textEdit55.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "ConsStart", true));
            this.textEdit55.Location = new System.Drawing.Point(430, 239);
            this.textEdit55.Name = "textEdit55";
            this.textEdit55.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit55.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit55.Properties.MaxLength = 20;
            this.textEdit55.Size = new System.Drawing.Size(79, 20);
            this.textEdit55.TabIndex = 99;
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(279, 242);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(103, 13);
            this.labelControl41.TabIndex = 98;
            this.labelControl41.Text = "Supplier Consignment";
            // 
            // textEdit56
            // 
            this.textEdit56.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "ConsPrefix", true));
            this.textEdit56.Location = new System.Drawing.Point(388, 239);
            this.textEdit56.Name = "textEdit56";
            this.textEdit56.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit56.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit56.Properties.MaxLength = 8;
            this.textEdit56.Size = new System.Drawing.Size(36, 20);
            this.textEdit56.TabIndex = 97;
            // 
            // textEdit53
            // 
            this.textEdit53.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "CCVNumberStart", true));
            this.textEdit53.Location = new System.Drawing.Point(430, 83);
            this.textEdit53.Name = "textEdit53";
            this.textEdit53.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit53.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit53.Properties.MaxLength = 20;
            this.textEdit53.Size = new System.Drawing.Size(79, 20);
            this.textEdit53.TabIndex = 96;
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(322, 86);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(60, 13);
            this.labelControl40.TabIndex = 95;
            this.labelControl40.Text = "CCV Number";
            // 
            // textEdit54
            // 
            this.textEdit54.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "CCVNumberPrefix", true));
            this.textEdit54.Location = new System.Drawing.Point(388, 83);
            this.textEdit54.Name = "textEdit54";
            this.textEdit54.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit54.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit54.Properties.MaxLength = 8;
            this.textEdit54.Size = new System.Drawing.Size(36, 20);
            this.textEdit54.TabIndex = 94;
            // 
            // textEdit51
            // 
            this.textEdit51.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "GCNumberStart", true));
            this.textEdit51.Location = new System.Drawing.Point(180, 239);
            this.textEdit51.Name = "textEdit51";
            this.textEdit51.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit51.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit51.Properties.MaxLength = 20;
            this.textEdit51.Size = new System.Drawing.Size(79, 20);
            this.textEdit51.TabIndex = 93;
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(89, 242);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(43, 13);
            this.labelControl39.TabIndex = 92;
            this.labelControl39.Text = "Gift Card";
            // 
            // textEdit52
            // 
            this.textEdit52.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "GCNumberPrefix", true));
            this.textEdit52.Location = new System.Drawing.Point(138, 239);
            this.textEdit52.Name = "textEdit52";
            this.textEdit52.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit52.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit52.Properties.MaxLength = 8;
            this.textEdit52.Size = new System.Drawing.Size(36, 20);
            this.textEdit52.TabIndex = 91;
            // 
            // textEdit49
            // 
            this.textEdit49.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "LegalyArmedStart", true));
            this.textEdit49.Location = new System.Drawing.Point(180, 213);
            this.textEdit49.Name = "textEdit49";
            this.textEdit49.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit49.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit49.Properties.MaxLength = 20;
            this.textEdit49.Size = new System.Drawing.Size(79, 20);
            this.textEdit49.TabIndex = 90;
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(75, 216);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(57, 13);
            this.labelControl38.TabIndex = 89;
            this.labelControl38.Text = "Legal && Law";
            // 
            // textEdit50
            // 
            this.textEdit50.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "LegalyArmedPrefix", true));
            this.textEdit50.Location = new System.Drawing.Point(138, 213);
            this.textEdit50.Name = "textEdit50";
            this.textEdit50.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit50.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit50.Properties.MaxLength = 8;
            this.textEdit50.Size = new System.Drawing.Size(36, 20);
            this.textEdit50.TabIndex = 88;
            // 
            // textEdit47
            // 
            this.textEdit47.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TransferRequestNumberStart", true));
            this.textEdit47.Location = new System.Drawing.Point(430, 161);
            this.textEdit47.Name = "textEdit47";
            this.textEdit47.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit47.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit47.Properties.MaxLength = 20;
            this.textEdit47.Size = new System.Drawing.Size(79, 20);
            this.textEdit47.TabIndex = 87;
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(298, 164);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(84, 13);
            this.labelControl37.TabIndex = 86;
            this.labelControl37.Text = "Transfer Request";
            // 
            // textEdit48
            // 
            this.textEdit48.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "TransferRequestNumberPrefix", true));
            this.textEdit48.Location = new System.Drawing.Point(388, 161);
            this.textEdit48.Name = "textEdit48";
            this.textEdit48.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit48.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit48.Properties.MaxLength = 8;
            this.textEdit48.Size = new System.Drawing.Size(36, 20);
            this.textEdit48.TabIndex = 85;
            // 
            // textEdit45
            // 
            this.textEdit45.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "SupplierNumberStart", true));
            this.textEdit45.Location = new System.Drawing.Point(430, 5);
            this.textEdit45.Name = "textEdit45";
            this.textEdit45.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit45.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit45.Properties.MaxLength = 20;
            this.textEdit45.Size = new System.Drawing.Size(79, 20);
            this.textEdit45.TabIndex = 84;
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(304, 8);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(78, 13);
            this.labelControl32.TabIndex = 83;
            this.labelControl32.Text = "Supplier Number";
            // 
            // textEdit46
            // 
            this.textEdit46.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "SupplierNumberPrefix", true));
            this.textEdit46.Location = new System.Drawing.Point(388, 5);
            this.textEdit46.Name = "textEdit46";
            this.textEdit46.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit46.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit46.Properties.MaxLength = 8;
            this.textEdit46.Size = new System.Drawing.Size(36, 20);
            this.textEdit46.TabIndex = 82;
            // 
            // textEdit43
            // 
            this.textEdit43.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "ServiceDocketNumberStart", true));
            this.textEdit43.Location = new System.Drawing.Point(430, 187);
            this.textEdit43.Name = "textEdit43";
            this.textEdit43.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit43.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit43.Properties.MaxLength = 20;
            this.textEdit43.Size = new System.Drawing.Size(79, 20);
            this.textEdit43.TabIndex = 81;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(311, 190);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(71, 13);
            this.labelControl31.TabIndex = 80;
            this.labelControl31.Text = "Service Docket";
            // 
            // textEdit44
            // 
            this.textEdit44.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "ServiceDocketNumberPrefix", true));
            this.textEdit44.Location = new System.Drawing.Point(388, 187);
            this.textEdit44.Name = "textEdit44";
            this.textEdit44.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit44.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit44.Properties.MaxLength = 8;
            this.textEdit44.Size = new System.Drawing.Size(36, 20);
            this.textEdit44.TabIndex = 79;
            // 
            // textEdit41
            // 
            this.textEdit41.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "ReceiptNumberStart", true));
            this.textEdit41.Location = new System.Drawing.Point(180, 161);
            this.textEdit41.Name = "textEdit41";
            this.textEdit41.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit41.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit41.Properties.MaxLength = 20;
            this.textEdit41.Size = new System.Drawing.Size(79, 20);
            this.textEdit41.TabIndex = 78;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(56, 164);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(76, 13);
            this.labelControl30.TabIndex = 77;
            this.labelControl30.Text = "Receipt Number";
            // 
            // textEdit42
            // 
            this.textEdit42.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "ReceiptNumberPrefix", true));
            this.textEdit42.Location = new System.Drawing.Point(138, 161);
            this.textEdit42.Name = "textEdit42";
            this.textEdit42.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit42.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit42.Properties.MaxLength = 8;
            this.textEdit42.Size = new System.Drawing.Size(36, 20);
            this.textEdit42.TabIndex = 76;
            // 
            // textEdit39
            // 
            this.textEdit39.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "QuoteNumberStart", true));
            this.textEdit39.Location = new System.Drawing.Point(180, 135);
            this.textEdit39.Name = "textEdit39";
            this.textEdit39.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit39.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit39.Properties.MaxLength = 20;
            this.textEdit39.Size = new System.Drawing.Size(79, 20);
            this.textEdit39.TabIndex = 75;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(62, 138);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(70, 13);
            this.labelControl29.TabIndex = 74;
            this.labelControl29.Text = "Quote Number";
            // 
            // textEdit40
            // 
            this.textEdit40.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "QuoteNumberPrefix", true));
            this.textEdit40.Location = new System.Drawing.Point(138, 135);
            this.textEdit40.Name = "textEdit40";
            this.textEdit40.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit40.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit40.Properties.MaxLength = 8;
            this.textEdit40.Size = new System.Drawing.Size(36, 20);
            this.textEdit40.TabIndex = 73;
            // 
            // textEdit37
            // 
            this.textEdit37.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "OrderNumberStart", true));
            this.textEdit37.Location = new System.Drawing.Point(430, 31);
            this.textEdit37.Name = "textEdit37";
            this.textEdit37.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit37.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit37.Properties.MaxLength = 20;
            this.textEdit37.Size = new System.Drawing.Size(79, 20);
            this.textEdit37.TabIndex = 72;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(307, 34);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(75, 13);
            this.labelControl28.TabIndex = 71;
            this.labelControl28.Text = "Purchase Order";
            // 
            // textEdit38
            // 
            this.textEdit38.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "OrderNumberPrefix", true));
            this.textEdit38.Location = new System.Drawing.Point(388, 31);
            this.textEdit38.Name = "textEdit38";
            this.textEdit38.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit38.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit38.Properties.MaxLength = 8;
            this.textEdit38.Size = new System.Drawing.Size(36, 20);
            this.textEdit38.TabIndex = 70;
            // 
            // textEdit35
            // 
            this.textEdit35.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PaymentNumberStart", true));
            this.textEdit35.Location = new System.Drawing.Point(180, 187);
            this.textEdit35.Name = "textEdit35";
            this.textEdit35.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            this.textEdit35.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit35.Properties.MaxLength = 20;
            this.textEdit35.Size = new System.Drawing.Size(79, 20);
            this.textEdit35.TabIndex = 69;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(58, 190);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(74, 13);
            this.labelControl27.TabIndex = 68;
            this.labelControl27.Text = "Payent Number";
            // 
            // textEdit36
            // 
            this.textEdit36.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PaymentNumberPrefix", true));
            this.textEdit36.Location = new System.Drawing.Point(138, 187);
            this.textEdit36.Name = "textEdit36";
            this.textEdit36.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
        }
    }
}
