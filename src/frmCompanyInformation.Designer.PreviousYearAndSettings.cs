/*
 * Lays out the previous-year period dates, statement message memos and system settings editors,
 * and binds them to bsParameter fields.
 */
namespace MiraLin
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors;
  using melvinix;
  using MelvinixDataLib;
  using MelvinixVouchers;
  using MelvinixAccount;

  public partial class frmCompanyInformation : DevExpress.XtraEditors.XtraForm
  {
    #region Designer

    /// <summary>
    /// Only period 1's start is editable, and it has a CloseUp handler; every other period box is
    /// read-only.
    /// </summary>
    private void InitializeComponentPart4()
    {
      this.labelControl82.TabIndex = 43;
      this.labelControl82.Text = "Period End";
      // 
      // labelControl83
      // 
      this.labelControl83.Location = new System.Drawing.Point(41, 23);
      this.labelControl83.Name = "labelControl83";
      this.labelControl83.Size = new System.Drawing.Size(57, 13);
      this.labelControl83.TabIndex = 42;
      this.labelControl83.Text = "Period Start";
      // 
      // groupControl12
      // 
      this.groupControl12.Controls.Add(this.textEdit113);
      this.groupControl12.Controls.Add(this.labelControl69);
      this.groupControl12.Controls.Add(this.labelControl68);
      this.groupControl12.Controls.Add(this.labelControl67);
      this.groupControl12.Controls.Add(this.labelControl66);
      this.groupControl12.Controls.Add(this.labelControl65);
      this.groupControl12.Controls.Add(this.labelControl64);
      this.groupControl12.Controls.Add(this.labelControl63);
      this.groupControl12.Controls.Add(this.labelControl62);
      this.groupControl12.Controls.Add(this.labelControl61);
      this.groupControl12.Controls.Add(this.labelControl60);
      this.groupControl12.Controls.Add(this.labelControl59);
      this.groupControl12.Controls.Add(this.textEdit87);
      this.groupControl12.Controls.Add(this.textEdit88);
      this.groupControl12.Controls.Add(this.textEdit85);
      this.groupControl12.Controls.Add(this.textEdit86);
      this.groupControl12.Controls.Add(this.textEdit83);
      this.groupControl12.Controls.Add(this.textEdit84);
      this.groupControl12.Controls.Add(this.textEdit81);
      this.groupControl12.Controls.Add(this.textEdit82);
      this.groupControl12.Controls.Add(this.textEdit79);
      this.groupControl12.Controls.Add(this.textEdit80);
      this.groupControl12.Controls.Add(this.textEdit77);
      this.groupControl12.Controls.Add(this.textEdit78);
      this.groupControl12.Controls.Add(this.textEdit75);
      this.groupControl12.Controls.Add(this.textEdit76);
      this.groupControl12.Controls.Add(this.textEdit73);
      this.groupControl12.Controls.Add(this.textEdit74);
      this.groupControl12.Controls.Add(this.textEdit71);
      this.groupControl12.Controls.Add(this.textEdit72);
      this.groupControl12.Controls.Add(this.textEdit69);
      this.groupControl12.Controls.Add(this.textEdit70);
      this.groupControl12.Controls.Add(this.textEdit68);
      this.groupControl12.Controls.Add(this.textEdit67);
      this.groupControl12.Controls.Add(this.labelControl58);
      this.groupControl12.Controls.Add(this.dtPerStartLast1);
      this.groupControl12.Controls.Add(this.labelControl57);
      this.groupControl12.Controls.Add(this.labelControl56);
      this.groupControl12.Dock = System.Windows.Forms.DockStyle.Left;
      this.groupControl12.Location = new System.Drawing.Point(2, 2);
      this.groupControl12.Name = "groupControl12";
      this.groupControl12.Size = new System.Drawing.Size(248, 366);
      this.groupControl12.TabIndex = 0;
      this.groupControl12.Text = "Previuos Financial Year";
      // 
      // textEdit113
      // 
      this.textEdit113.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast01", true));
      this.textEdit113.Location = new System.Drawing.Point(147, 42);
      this.textEdit113.Name = "textEdit113";
      this.textEdit113.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit113.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit113.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit113.Properties.DisplayFormat.FormatString = "d";
      this.textEdit113.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit113.Properties.MaxLength = 20;
      this.textEdit113.Properties.ReadOnly = true;
      this.textEdit113.Size = new System.Drawing.Size(85, 20);
      this.textEdit113.TabIndex = 79;
      // 
      // labelControl69
      // 
      this.labelControl69.Location = new System.Drawing.Point(19, 331);
      this.labelControl69.Name = "labelControl69";
      this.labelControl69.Size = new System.Drawing.Size(16, 13);
      this.labelControl69.TabIndex = 78;
      this.labelControl69.Text = "12.";
      // 
      // labelControl68
      // 
      this.labelControl68.Location = new System.Drawing.Point(19, 305);
      this.labelControl68.Name = "labelControl68";
      this.labelControl68.Size = new System.Drawing.Size(16, 13);
      this.labelControl68.TabIndex = 77;
      this.labelControl68.Text = "11.";
      // 
      // labelControl67
      // 
      this.labelControl67.Location = new System.Drawing.Point(19, 279);
      this.labelControl67.Name = "labelControl67";
      this.labelControl67.Size = new System.Drawing.Size(16, 13);
      this.labelControl67.TabIndex = 76;
      this.labelControl67.Text = "10.";
      // 
      // labelControl66
      // 
      this.labelControl66.Location = new System.Drawing.Point(25, 253);
      this.labelControl66.Name = "labelControl66";
      this.labelControl66.Size = new System.Drawing.Size(10, 13);
      this.labelControl66.TabIndex = 75;
      this.labelControl66.Text = "9.";
      // 
      // labelControl65
      // 
      this.labelControl65.Location = new System.Drawing.Point(25, 227);
      this.labelControl65.Name = "labelControl65";
      this.labelControl65.Size = new System.Drawing.Size(10, 13);
      this.labelControl65.TabIndex = 74;
      this.labelControl65.Text = "8.";
      // 
      // labelControl64
      // 
      this.labelControl64.Location = new System.Drawing.Point(25, 201);
      this.labelControl64.Name = "labelControl64";
      this.labelControl64.Size = new System.Drawing.Size(10, 13);
      this.labelControl64.TabIndex = 73;
      this.labelControl64.Text = "7.";
      // 
      // labelControl63
      // 
      this.labelControl63.Location = new System.Drawing.Point(25, 175);
      this.labelControl63.Name = "labelControl63";
      this.labelControl63.Size = new System.Drawing.Size(10, 13);
      this.labelControl63.TabIndex = 72;
      this.labelControl63.Text = "6.";
      // 
      // labelControl62
      // 
      this.labelControl62.Location = new System.Drawing.Point(25, 149);
      this.labelControl62.Name = "labelControl62";
      this.labelControl62.Size = new System.Drawing.Size(10, 13);
      this.labelControl62.TabIndex = 71;
      this.labelControl62.Text = "5.";
      // 
      // labelControl61
      // 
      this.labelControl61.Location = new System.Drawing.Point(25, 123);
      this.labelControl61.Name = "labelControl61";
      this.labelControl61.Size = new System.Drawing.Size(10, 13);
      this.labelControl61.TabIndex = 70;
      this.labelControl61.Text = "4.";
      // 
      // labelControl60
      // 
      this.labelControl60.Location = new System.Drawing.Point(25, 97);
      this.labelControl60.Name = "labelControl60";
      this.labelControl60.Size = new System.Drawing.Size(10, 13);
      this.labelControl60.TabIndex = 69;
      this.labelControl60.Text = "3.";
      // 
      // labelControl59
      // 
      this.labelControl59.Location = new System.Drawing.Point(25, 71);
      this.labelControl59.Name = "labelControl59";
      this.labelControl59.Size = new System.Drawing.Size(10, 13);
      this.labelControl59.TabIndex = 68;
      this.labelControl59.Text = "2.";
      // 
      // textEdit87
      // 
      this.textEdit87.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast12", true));
      this.textEdit87.Location = new System.Drawing.Point(147, 328);
      this.textEdit87.Name = "textEdit87";
      this.textEdit87.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit87.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit87.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit87.Properties.DisplayFormat.FormatString = "d";
      this.textEdit87.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit87.Properties.MaxLength = 20;
      this.textEdit87.Properties.ReadOnly = true;
      this.textEdit87.Size = new System.Drawing.Size(85, 20);
      this.textEdit87.TabIndex = 67;
      // 
      // textEdit88
      // 
      this.textEdit88.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast12", true));
      this.textEdit88.Location = new System.Drawing.Point(41, 328);
      this.textEdit88.Name = "textEdit88";
      this.textEdit88.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit88.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit88.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit88.Properties.DisplayFormat.FormatString = "d";
      this.textEdit88.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit88.Properties.MaxLength = 20;
      this.textEdit88.Properties.ReadOnly = true;
      this.textEdit88.Size = new System.Drawing.Size(85, 20);
      this.textEdit88.TabIndex = 66;
      // 
      // textEdit85
      // 
      this.textEdit85.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast11", true));
      this.textEdit85.Location = new System.Drawing.Point(147, 302);
      this.textEdit85.Name = "textEdit85";
      this.textEdit85.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit85.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit85.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit85.Properties.DisplayFormat.FormatString = "d";
      this.textEdit85.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit85.Properties.MaxLength = 20;
      this.textEdit85.Properties.ReadOnly = true;
      this.textEdit85.Size = new System.Drawing.Size(85, 20);
      this.textEdit85.TabIndex = 65;
      // 
      // textEdit86
      // 
      this.textEdit86.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast11", true));
      this.textEdit86.Location = new System.Drawing.Point(41, 302);
      this.textEdit86.Name = "textEdit86";
      this.textEdit86.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit86.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit86.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit86.Properties.DisplayFormat.FormatString = "d";
      this.textEdit86.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit86.Properties.MaxLength = 20;
      this.textEdit86.Properties.ReadOnly = true;
      this.textEdit86.Size = new System.Drawing.Size(85, 20);
      this.textEdit86.TabIndex = 64;
      // 
      // textEdit83
      // 
      this.textEdit83.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast10", true));
      this.textEdit83.Location = new System.Drawing.Point(147, 276);
      this.textEdit83.Name = "textEdit83";
      this.textEdit83.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit83.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit83.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit83.Properties.DisplayFormat.FormatString = "d";
      this.textEdit83.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit83.Properties.MaxLength = 20;
      this.textEdit83.Properties.ReadOnly = true;
      this.textEdit83.Size = new System.Drawing.Size(85, 20);
      this.textEdit83.TabIndex = 63;
      // 
      // textEdit84
      // 
      this.textEdit84.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast10", true));
      this.textEdit84.Location = new System.Drawing.Point(41, 276);
      this.textEdit84.Name = "textEdit84";
      this.textEdit84.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit84.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit84.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit84.Properties.DisplayFormat.FormatString = "d";
      this.textEdit84.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit84.Properties.MaxLength = 20;
      this.textEdit84.Properties.ReadOnly = true;
      this.textEdit84.Size = new System.Drawing.Size(85, 20);
      this.textEdit84.TabIndex = 62;
      // 
      // textEdit81
      // 
      this.textEdit81.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast09", true));
      this.textEdit81.Location = new System.Drawing.Point(147, 250);
      this.textEdit81.Name = "textEdit81";
      this.textEdit81.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit81.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit81.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit81.Properties.DisplayFormat.FormatString = "d";
      this.textEdit81.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit81.Properties.MaxLength = 20;
      this.textEdit81.Properties.ReadOnly = true;
      this.textEdit81.Size = new System.Drawing.Size(85, 20);
      this.textEdit81.TabIndex = 61;
      // 
      // textEdit82
      // 
      this.textEdit82.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast09", true));
      this.textEdit82.Location = new System.Drawing.Point(41, 250);
      this.textEdit82.Name = "textEdit82";
      this.textEdit82.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit82.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit82.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit82.Properties.DisplayFormat.FormatString = "d";
      this.textEdit82.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit82.Properties.MaxLength = 20;
      this.textEdit82.Properties.ReadOnly = true;
      this.textEdit82.Size = new System.Drawing.Size(85, 20);
      this.textEdit82.TabIndex = 60;
      // 
      // textEdit79
      // 
      this.textEdit79.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast08", true));
      this.textEdit79.Location = new System.Drawing.Point(147, 224);
      this.textEdit79.Name = "textEdit79";
      this.textEdit79.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit79.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit79.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit79.Properties.DisplayFormat.FormatString = "d";
      this.textEdit79.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit79.Properties.MaxLength = 20;
      this.textEdit79.Properties.ReadOnly = true;
      this.textEdit79.Size = new System.Drawing.Size(85, 20);
      this.textEdit79.TabIndex = 59;
      // 
      // textEdit80
      // 
      this.textEdit80.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast08", true));
      this.textEdit80.Location = new System.Drawing.Point(41, 224);
      this.textEdit80.Name = "textEdit80";
      this.textEdit80.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit80.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit80.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit80.Properties.DisplayFormat.FormatString = "d";
      this.textEdit80.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit80.Properties.MaxLength = 20;
      this.textEdit80.Properties.ReadOnly = true;
      this.textEdit80.Size = new System.Drawing.Size(85, 20);
      this.textEdit80.TabIndex = 58;
      // 
      // textEdit77
      // 
      this.textEdit77.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast07", true));
      this.textEdit77.Location = new System.Drawing.Point(147, 198);
      this.textEdit77.Name = "textEdit77";
      this.textEdit77.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit77.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit77.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit77.Properties.DisplayFormat.FormatString = "d";
      this.textEdit77.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit77.Properties.MaxLength = 20;
      this.textEdit77.Properties.ReadOnly = true;
      this.textEdit77.Size = new System.Drawing.Size(85, 20);
      this.textEdit77.TabIndex = 57;
      // 
      // textEdit78
      // 
      this.textEdit78.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast07", true));
      this.textEdit78.Location = new System.Drawing.Point(41, 198);
      this.textEdit78.Name = "textEdit78";
      this.textEdit78.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit78.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit78.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit78.Properties.DisplayFormat.FormatString = "d";
      this.textEdit78.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit78.Properties.MaxLength = 20;
      this.textEdit78.Properties.ReadOnly = true;
      this.textEdit78.Size = new System.Drawing.Size(85, 20);
      this.textEdit78.TabIndex = 56;
      // 
      // textEdit75
      // 
      this.textEdit75.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast06", true));
      this.textEdit75.Location = new System.Drawing.Point(147, 172);
      this.textEdit75.Name = "textEdit75";
      this.textEdit75.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit75.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit75.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit75.Properties.DisplayFormat.FormatString = "d";
      this.textEdit75.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit75.Properties.MaxLength = 20;
      this.textEdit75.Properties.ReadOnly = true;
      this.textEdit75.Size = new System.Drawing.Size(85, 20);
      this.textEdit75.TabIndex = 55;
      // 
      // textEdit76
      // 
      this.textEdit76.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast06", true));
      this.textEdit76.Location = new System.Drawing.Point(41, 172);
      this.textEdit76.Name = "textEdit76";
      this.textEdit76.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit76.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit76.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit76.Properties.DisplayFormat.FormatString = "d";
      this.textEdit76.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit76.Properties.MaxLength = 20;
      this.textEdit76.Properties.ReadOnly = true;
      this.textEdit76.Size = new System.Drawing.Size(85, 20);
      this.textEdit76.TabIndex = 54;
      // 
      // textEdit73
      // 
      this.textEdit73.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast05", true));
      this.textEdit73.Location = new System.Drawing.Point(147, 146);
      this.textEdit73.Name = "textEdit73";
      this.textEdit73.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit73.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit73.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit73.Properties.DisplayFormat.FormatString = "d";
      this.textEdit73.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit73.Properties.MaxLength = 20;
      this.textEdit73.Properties.ReadOnly = true;
      this.textEdit73.Size = new System.Drawing.Size(85, 20);
      this.textEdit73.TabIndex = 53;
      // 
      // textEdit74
      // 
      this.textEdit74.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast05", true));
      this.textEdit74.Location = new System.Drawing.Point(41, 146);
      this.textEdit74.Name = "textEdit74";
      this.textEdit74.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit74.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit74.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit74.Properties.DisplayFormat.FormatString = "d";
      this.textEdit74.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit74.Properties.MaxLength = 20;
      this.textEdit74.Properties.ReadOnly = true;
      this.textEdit74.Size = new System.Drawing.Size(85, 20);
      this.textEdit74.TabIndex = 52;
      // 
      // textEdit71
      // 
      this.textEdit71.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast04", true));
      this.textEdit71.Location = new System.Drawing.Point(147, 120);
      this.textEdit71.Name = "textEdit71";
      this.textEdit71.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit71.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit71.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit71.Properties.DisplayFormat.FormatString = "d";
      this.textEdit71.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit71.Properties.MaxLength = 20;
      this.textEdit71.Properties.ReadOnly = true;
      this.textEdit71.Size = new System.Drawing.Size(85, 20);
      this.textEdit71.TabIndex = 51;
      // 
      // textEdit72
      // 
      this.textEdit72.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast04", true));
      this.textEdit72.Location = new System.Drawing.Point(41, 120);
      this.textEdit72.Name = "textEdit72";
      this.textEdit72.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit72.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit72.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit72.Properties.DisplayFormat.FormatString = "d";
      this.textEdit72.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit72.Properties.MaxLength = 20;
      this.textEdit72.Properties.ReadOnly = true;
      this.textEdit72.Size = new System.Drawing.Size(85, 20);
      this.textEdit72.TabIndex = 50;
      // 
      // textEdit69
      // 
      this.textEdit69.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast03", true));
      this.textEdit69.Location = new System.Drawing.Point(147, 94);
      this.textEdit69.Name = "textEdit69";
      this.textEdit69.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit69.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit69.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit69.Properties.DisplayFormat.FormatString = "d";
      this.textEdit69.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit69.Properties.MaxLength = 20;
      this.textEdit69.Properties.ReadOnly = true;
      this.textEdit69.Size = new System.Drawing.Size(85, 20);
      this.textEdit69.TabIndex = 49;
      // 
      // textEdit70
      // 
      this.textEdit70.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast03", true));
      this.textEdit70.Location = new System.Drawing.Point(41, 94);
      this.textEdit70.Name = "textEdit70";
      this.textEdit70.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit70.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit70.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit70.Properties.DisplayFormat.FormatString = "d";
      this.textEdit70.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit70.Properties.MaxLength = 20;
      this.textEdit70.Properties.ReadOnly = true;
      this.textEdit70.Size = new System.Drawing.Size(85, 20);
      this.textEdit70.TabIndex = 48;
      // 
      // textEdit68
      // 
      this.textEdit68.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerEndLast02", true));
      this.textEdit68.Location = new System.Drawing.Point(147, 68);
      this.textEdit68.Name = "textEdit68";
      this.textEdit68.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit68.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit68.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit68.Properties.DisplayFormat.FormatString = "d";
      this.textEdit68.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit68.Properties.MaxLength = 20;
      this.textEdit68.Properties.ReadOnly = true;
      this.textEdit68.Size = new System.Drawing.Size(85, 20);
      this.textEdit68.TabIndex = 47;
      // 
      // textEdit67
      // 
      this.textEdit67.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast02", true));
      this.textEdit67.Location = new System.Drawing.Point(41, 68);
      this.textEdit67.Name = "textEdit67";
      this.textEdit67.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit67.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit67.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEdit67.Properties.DisplayFormat.FormatString = "d";
      this.textEdit67.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.textEdit67.Properties.MaxLength = 20;
      this.textEdit67.Properties.ReadOnly = true;
      this.textEdit67.Size = new System.Drawing.Size(85, 20);
      this.textEdit67.TabIndex = 46;
      // 
      // labelControl58
      // 
      this.labelControl58.Location = new System.Drawing.Point(25, 45);
      this.labelControl58.Name = "labelControl58";
      this.labelControl58.Size = new System.Drawing.Size(10, 13);
      this.labelControl58.TabIndex = 45;
      this.labelControl58.Text = "1.";
      // 
      // dtPerStartLast1
      // 
      this.dtPerStartLast1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "PerStartLast01", true));
      this.dtPerStartLast1.EditValue = null;
      this.dtPerStartLast1.Location = new System.Drawing.Point(41, 42);
      this.dtPerStartLast1.Name = "dtPerStartLast1";
      this.dtPerStartLast1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtPerStartLast1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtPerStartLast1.Size = new System.Drawing.Size(85, 20);
      this.dtPerStartLast1.TabIndex = 1;
      this.dtPerStartLast1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.dtPerStartLast1_CloseUp);
      // 
      // labelControl57
      // 
      this.labelControl57.Location = new System.Drawing.Point(147, 23);
      this.labelControl57.Name = "labelControl57";
      this.labelControl57.Size = new System.Drawing.Size(51, 13);
      this.labelControl57.TabIndex = 43;
      this.labelControl57.Text = "Period End";
      // 
      // labelControl56
      // 
      this.labelControl56.Location = new System.Drawing.Point(41, 23);
      this.labelControl56.Name = "labelControl56";
      this.labelControl56.Size = new System.Drawing.Size(57, 13);
      this.labelControl56.TabIndex = 42;
      this.labelControl56.Text = "Period Start";
      // 
      // xtraTabPage5
      // 
      this.xtraTabPage5.Controls.Add(this.xtraTabControl2);
      this.xtraTabPage5.Controls.Add(this.panelControl11);
      this.xtraTabPage5.Name = "xtraTabPage5";
      this.xtraTabPage5.Size = new System.Drawing.Size(811, 370);
      this.xtraTabPage5.Text = "Statement Messages";
      // 
      // xtraTabControl2
      // 
      this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraTabControl2.Location = new System.Drawing.Point(0, 0);
      this.xtraTabControl2.Name = "xtraTabControl2";
      this.xtraTabControl2.SelectedTabPage = this.xtraTabPage7;
      this.xtraTabControl2.Size = new System.Drawing.Size(811, 344);
      this.xtraTabControl2.TabIndex = 1;
      this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
      this.xtraTabPage7,
      this.xtraTabPage8,
      this.xtraTabPage9,
      this.xtraTabPage10,
      this.xtraTabPage11});
      // 
      // xtraTabPage7
      // 
      this.xtraTabPage7.Controls.Add(this.memoEdit1);
      this.xtraTabPage7.Name = "xtraTabPage7";
      this.xtraTabPage7.Size = new System.Drawing.Size(805, 316);
      this.xtraTabPage7.Text = "Standard";
      // 
      // memoEdit1
      // 
      this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "MAILSTD", true));
      this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoEdit1.Location = new System.Drawing.Point(0, 0);
      this.memoEdit1.Name = "memoEdit1";
      this.memoEdit1.Size = new System.Drawing.Size(805, 316);
      this.memoEdit1.TabIndex = 0;
      // 
      // xtraTabPage8
      // 
      this.xtraTabPage8.Controls.Add(this.memoEdit2);
      this.xtraTabPage8.Name = "xtraTabPage8";
      this.xtraTabPage8.Size = new System.Drawing.Size(805, 316);
      this.xtraTabPage8.Text = "30 Days";
      // 
      // memoEdit2
      // 
      this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "MAIL30", true));
      this.memoEdit2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoEdit2.Location = new System.Drawing.Point(0, 0);
      this.memoEdit2.Name = "memoEdit2";
      this.memoEdit2.Size = new System.Drawing.Size(805, 316);
      this.memoEdit2.TabIndex = 0;
      // 
      // xtraTabPage9
      // 
      this.xtraTabPage9.Controls.Add(this.memoEdit3);
      this.xtraTabPage9.Name = "xtraTabPage9";
      this.xtraTabPage9.Size = new System.Drawing.Size(805, 316);
      this.xtraTabPage9.Text = "60 Days";
      // 
      // memoEdit3
      // 
      this.memoEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "MAIL60", true));
      this.memoEdit3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoEdit3.Location = new System.Drawing.Point(0, 0);
      this.memoEdit3.Name = "memoEdit3";
      this.memoEdit3.Size = new System.Drawing.Size(805, 316);
      this.memoEdit3.TabIndex = 0;
      // 
      // xtraTabPage10
      // 
      this.xtraTabPage10.Controls.Add(this.memoEdit4);
      this.xtraTabPage10.Name = "xtraTabPage10";
      this.xtraTabPage10.Size = new System.Drawing.Size(805, 316);
      this.xtraTabPage10.Text = "90 Days";
      // 
      // memoEdit4
      // 
      this.memoEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "MAIL90", true));
      this.memoEdit4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoEdit4.Location = new System.Drawing.Point(0, 0);
      this.memoEdit4.Name = "memoEdit4";
      this.memoEdit4.Size = new System.Drawing.Size(805, 316);
      this.memoEdit4.TabIndex = 0;
      // 
      // xtraTabPage11
      // 
      this.xtraTabPage11.Controls.Add(this.memoEdit5);
      this.xtraTabPage11.Name = "xtraTabPage11";
      this.xtraTabPage11.Size = new System.Drawing.Size(805, 316);
      this.xtraTabPage11.Text = "120 Days";
      // 
      // memoEdit5
      // 
      this.memoEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "MAIL120", true));
      this.memoEdit5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoEdit5.Location = new System.Drawing.Point(0, 0);
      this.memoEdit5.Name = "memoEdit5";
      this.memoEdit5.Size = new System.Drawing.Size(805, 316);
      this.memoEdit5.TabIndex = 0;
      // 
      // panelControl11
      // 
      this.panelControl11.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl11.Location = new System.Drawing.Point(0, 344);
      this.panelControl11.Name = "panelControl11";
      this.panelControl11.Size = new System.Drawing.Size(811, 26);
      this.panelControl11.TabIndex = 0;
      // 
      // xtraTabPage6
      // 
      this.xtraTabPage6.Controls.Add(this.panelControl8);
      this.xtraTabPage6.Name = "xtraTabPage6";
      this.xtraTabPage6.Size = new System.Drawing.Size(811, 370);
      this.xtraTabPage6.Text = "System Settings";
      // 
      // panelControl8
      // 
      this.panelControl8.Controls.Add(this.panelControl10);
      this.panelControl8.Controls.Add(this.panelControl9);
      this.panelControl8.Controls.Add(this.groupControl5);
      this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl8.Location = new System.Drawing.Point(0, 0);
      this.panelControl8.Name = "panelControl8";
      this.panelControl8.Size = new System.Drawing.Size(811, 370);
      this.panelControl8.TabIndex = 0;
      // 
      // panelControl10
      // 
      this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl10.Controls.Add(this.groupControl11);
      this.panelControl10.Controls.Add(this.groupControl10);
      this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl10.Location = new System.Drawing.Point(577, 2);
      this.panelControl10.Name = "panelControl10";
      this.panelControl10.Size = new System.Drawing.Size(232, 366);
      this.panelControl10.TabIndex = 2;
      // 
      // groupControl11
      // 
      this.groupControl11.Controls.Add(this.labelControl54);
      this.groupControl11.Controls.Add(this.labelControl53);
      this.groupControl11.Controls.Add(this.checkEdit18);
      this.groupControl11.Controls.Add(this.spinEdit2);
      this.groupControl11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl11.Location = new System.Drawing.Point(0, 206);
      this.groupControl11.Name = "groupControl11";
      this.groupControl11.Size = new System.Drawing.Size(232, 160);
      this.groupControl11.TabIndex = 1;
      this.groupControl11.Text = "Notifications";
      // 
      // labelControl54
      // 
      this.labelControl54.Location = new System.Drawing.Point(124, 55);
      this.labelControl54.Name = "labelControl54";
      this.labelControl54.Size = new System.Drawing.Size(16, 13);
      this.labelControl54.TabIndex = 128;
      this.labelControl54.Text = "min";
      // 
      // labelControl53
      // 
      this.labelControl53.Location = new System.Drawing.Point(17, 55);
      this.labelControl53.Name = "labelControl53";
      this.labelControl53.Size = new System.Drawing.Size(70, 13);
      this.labelControl53.TabIndex = 126;
      this.labelControl53.Text = "Notify Interval";
      // 
      // checkEdit18
      // 
      this.checkEdit18.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "EnableNotify", true));
      this.checkEdit18.Location = new System.Drawing.Point(15, 27);
      this.checkEdit18.Name = "checkEdit18";
      this.checkEdit18.Properties.Caption = "Enable Notifications";
      this.checkEdit18.Size = new System.Drawing.Size(159, 19);
      this.checkEdit18.TabIndex = 6;
      // 
      // spinEdit2
      // 
      this.spinEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "NotifyInterval", true));
      this.spinEdit2.EditValue = new decimal(new int[] {
      60,
      0,
      0,
      0});
      this.spinEdit2.Location = new System.Drawing.Point(93, 52);
      this.spinEdit2.Name = "spinEdit2";
      this.spinEdit2.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.spinEdit2.Properties.Appearance.Options.UseBackColor = true;
      this.spinEdit2.Properties.MaxLength = 20;
      this.spinEdit2.Size = new System.Drawing.Size(25, 20);
      this.spinEdit2.TabIndex = 127;
      // 
      // groupControl10
      // 
      this.groupControl10.Controls.Add(this.comboBoxEdit2);
      this.groupControl10.Controls.Add(this.labelControl55);
      this.groupControl10.Controls.Add(this.checkEdit17);
      this.groupControl10.Controls.Add(this.checkEdit16);
      this.groupControl10.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupControl10.Location = new System.Drawing.Point(0, 0);
      this.groupControl10.Name = "groupControl10";
      this.groupControl10.Size = new System.Drawing.Size(232, 206);
      this.groupControl10.TabIndex = 0;
      this.groupControl10.Text = "Optional Settings";
      // 
      // comboBoxEdit2
      // 
      this.comboBoxEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "UserFieldS3", true));
      this.comboBoxEdit2.Location = new System.Drawing.Point(30, 67);
      this.comboBoxEdit2.Name = "comboBoxEdit2";
      this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit2.Properties.Items.AddRange(new object[] {
      "Firearm License",
      "Vehicle Info"});
      this.comboBoxEdit2.Size = new System.Drawing.Size(144, 20);
      this.comboBoxEdit2.TabIndex = 121;
      // 
      // labelControl55
      // 
      this.labelControl55.Location = new System.Drawing.Point(30, 48);
      this.labelControl55.Name = "labelControl55";
      this.labelControl55.Size = new System.Drawing.Size(91, 13);
      this.labelControl55.TabIndex = 120;
      this.labelControl55.Text = "Select Option Form";
      // 
      // checkEdit17
      // 
      this.checkEdit17.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "UserFieldB8", true));
      this.checkEdit17.Location = new System.Drawing.Point(15, 95);
      this.checkEdit17.Name = "checkEdit17";
      this.checkEdit17.Properties.Caption = "Enable Average Cost";
      this.checkEdit17.Size = new System.Drawing.Size(159, 19);
      this.checkEdit17.TabIndex = 5;
      // 
      // checkEdit16
      // 
      this.checkEdit16.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "UserFieldB4", true));
      this.checkEdit16.Location = new System.Drawing.Point(15, 23);
      this.checkEdit16.Name = "checkEdit16";
      this.checkEdit16.Properties.Caption = "Enable Invoice Option Forms";
      this.checkEdit16.Size = new System.Drawing.Size(159, 19);
      this.checkEdit16.TabIndex = 3;
      // 
      // panelControl9
      // 
      this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl9.Controls.Add(this.groupControl9);
      this.panelControl9.Controls.Add(this.groupControl8);
      this.panelControl9.Controls.Add(this.groupControl7);
      this.panelControl9.Controls.Add(this.groupControl6);
      this.panelControl9.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelControl9.Location = new System.Drawing.Point(209, 2);
      this.panelControl9.Name = "panelControl9";
      this.panelControl9.Size = new System.Drawing.Size(368, 366);
      this.panelControl9.TabIndex = 1;
      // 
      // groupControl9
      // 
      this.groupControl9.Controls.Add(this.checkEdit15);
      this.groupControl9.Controls.Add(this.checkEdit14);
      this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl9.Location = new System.Drawing.Point(175, 114);
      this.groupControl9.Name = "groupControl9";
      this.groupControl9.Size = new System.Drawing.Size(193, 92);
      this.groupControl9.TabIndex = 3;
      this.groupControl9.Text = "Signature Options";
      // 
      // checkEdit15
      // 
      this.checkEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "EnableFirearmSignatures", true));
      this.checkEdit15.Location = new System.Drawing.Point(9, 55);
      this.checkEdit15.Name = "checkEdit15";
      this.checkEdit15.Properties.Caption = "Firearm Signatures";
      this.checkEdit15.Properties.ValueChecked = 1;
      this.checkEdit15.Properties.ValueUnchecked = 0;
      this.checkEdit15.Size = new System.Drawing.Size(137, 19);
      this.checkEdit15.TabIndex = 8;
      // 
      // checkEdit14
      // 
      this.checkEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "EnableGenSignatures", true));
      this.checkEdit14.Location = new System.Drawing.Point(9, 30);
      this.checkEdit14.Name = "checkEdit14";
      this.checkEdit14.Properties.Caption = "General Signatures";
      this.checkEdit14.Properties.ValueChecked = 1;
      this.checkEdit14.Properties.ValueUnchecked = 0;
      this.checkEdit14.Size = new System.Drawing.Size(137, 19);
      this.checkEdit14.TabIndex = 7;
      // 
      // groupControl8
      // 
      this.groupControl8.Controls.Add(this.textEdit65);
      this.groupControl8.Controls.Add(this.textEdit64);
      this.groupControl8.Controls.Add(this.labelControl52);
      this.groupControl8.Controls.Add(this.labelControl51);
      this.groupControl8.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupControl8.Location = new System.Drawing.Point(175, 0);
      this.groupControl8.Name = "groupControl8";
      this.groupControl8.Size = new System.Drawing.Size(193, 114);
      this.groupControl8.TabIndex = 2;
      this.groupControl8.Text = "Firearm Control";
      // 
      // textEdit65
      // 
      this.textEdit65.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "UsedFirearmItemCode", true));
      this.textEdit65.Location = new System.Drawing.Point(12, 88);
      this.textEdit65.Name = "textEdit65";
      this.textEdit65.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit65.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit65.Properties.MaxLength = 20;
      this.textEdit65.Size = new System.Drawing.Size(119, 20);
      this.textEdit65.TabIndex = 123;
      // 
      // textEdit64
      // 
      this.textEdit64.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParameter, "FirearmsInvGroup", true));
      this.textEdit64.Location = new System.Drawing.Point(12, 44);
      this.textEdit64.Name = "textEdit64";
      this.textEdit64.Properties.Appearance.BackColor = System.Drawing.Color.GhostWhite;
      this.textEdit64.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit64.Properties.MaxLength = 20;
      this.textEdit64.Size = new System.Drawing.Size(119, 20);
    }
    #endregion
  }
}
