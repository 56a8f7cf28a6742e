/*
 * Lets the user edit the single company parameter record. Load reads the first Parameter row from
 * a MelvinixDataContext and binds it through bsParameter, so bound editors and the handlers below
 * all change the same para object. Save pushes pending editor input into para with EndEdit and
 * then submits the context. Logo images are picked from disk into one of two picture boxes, chosen
 * through loption by the rgLogo radio group, and the update button encodes that box's image as PNG
 * and submits it to Logo or LogoLabels at once. Picking a supplier copies its supplier number into
 * para, and closing the first-period date editor fills the period start and end dates from the
 * chosen date; both wait for the next submit through the shared context.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;
using static MelvinixDataLib.SupplierLINQ;

namespace MiraLin
{
    public partial class frmCompanyInformation : DevExpress.XtraEditors.XtraForm
    {
        #region init

        /// <summary>
        /// The data context that tracks para. Every SubmitChanges in this form goes through it, so
        /// any tracked change to para is written by whichever submit runs next, whether from Save
        /// or from an image update.
        /// </summary>
        private MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// The parameter row being edited. Load replaces this initial instance with the first row
        /// of the Parameters table, and every handler below reads and writes that row.
        /// </summary>
        private Parameter para = new Parameter();
        /// <summary>
        /// Holds the supplier header last looked up in btnSupplier_Click; only its SupplierNumber
        /// is used, and it is copied into para.
        /// </summary>
        SupplierHeaderInfo SI = new SupplierHeaderInfo();

        /// <summary>
        /// Full path of the image file last picked in btnLoadImage_Click.
        /// </summary>
        private string _currentFile;
        /// <summary>
        /// PNG bytes last written to para.Logo by the update button while the main logo option is
        /// selected.
        /// </summary>
        private byte[] ImageData;
        /// <summary>
        /// PNG bytes last written to para.LogoLabels by the update button while the label logo
        /// option is selected.
        /// </summary>
        private byte[] ThumbImageData;

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        public DevExpress.XtraEditors.SimpleButton btnCloseCustForm;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        public DevExpress.XtraEditors.SimpleButton btnPostalSamePhys;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtPAddCode;
        private DevExpress.XtraEditors.TextEdit txtPAdd4;
        private DevExpress.XtraEditors.TextEdit txtPAdd3;
        private DevExpress.XtraEditors.TextEdit txtPAdd2;
        private DevExpress.XtraEditors.TextEdit txtPAdd1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtEMailAddress;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtCellNumber;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// Binding source that Load points at para; controls bound to it read from and write to
        /// that row. btnSave_Click pushes editor input into para through it, and the period-date
        /// handler pushes values the other way.
        /// </summary>
        private System.Windows.Forms.BindingSource bsParameter;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit cmbBank;
        private DevExpress.XtraEditors.TextEdit cmbAccountType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit txtCreditLimit;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtVATNumber;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        /// <summary>
        /// Shows the main logo. An image loaded while loption is Main lands here, and this is the
        /// image the update button encodes into para.Logo.
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit picImage;
        private DevExpress.XtraEditors.SimpleButton btnLoadImage;
        public DevExpress.XtraEditors.TextEdit txtImagePath;
        /// <summary>
        /// Hidden again after a successful update; btnLoadImage_Click shows it once a file is
        /// picked, so nothing is stored until it is pressed.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton btnUpdateImage;
        /// <summary>
        /// Shows the label logo, the target of both loading and updating while loption is Label.
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit picEditLableImage;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.TextEdit textEdit53;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.TextEdit textEdit54;
        private DevExpress.XtraEditors.TextEdit textEdit51;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit textEdit52;
        private DevExpress.XtraEditors.TextEdit textEdit49;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.TextEdit textEdit50;
        private DevExpress.XtraEditors.TextEdit textEdit47;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.TextEdit textEdit48;
        private DevExpress.XtraEditors.TextEdit textEdit45;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit textEdit46;
        private DevExpress.XtraEditors.TextEdit textEdit43;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit44;
        private DevExpress.XtraEditors.TextEdit textEdit41;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit textEdit42;
        private DevExpress.XtraEditors.TextEdit textEdit39;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit textEdit40;
        private DevExpress.XtraEditors.TextEdit textEdit37;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit textEdit38;
        private DevExpress.XtraEditors.TextEdit textEdit35;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit textEdit36;
        private DevExpress.XtraEditors.TextEdit textEdit33;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit textEdit34;
        private DevExpress.XtraEditors.TextEdit textEdit31;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit textEdit32;
        private DevExpress.XtraEditors.TextEdit textEdit29;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit30;
        private DevExpress.XtraEditors.TextEdit textEdit27;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textEdit28;
        private DevExpress.XtraEditors.TextEdit textEdit25;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textEdit26;
        private DevExpress.XtraEditors.TextEdit textEdit23;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit textEdit24;
        private DevExpress.XtraEditors.TextEdit textEdit21;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit22;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.TextEdit textEdit55;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.TextEdit textEdit56;
        private DevExpress.XtraEditors.TextEdit textEdit57;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.TextEdit textEdit58;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit textEdit59;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit textEdit60;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.TextEdit textEdit61;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.TextEdit textEdit62;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.SpinEdit textEdit63;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private DevExpress.XtraEditors.CheckEdit checkEdit18;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.TextEdit spinEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraEditors.TextEdit textEdit65;
        private DevExpress.XtraEditors.TextEdit textEdit64;
        private DevExpress.XtraEditors.TextEdit textEdit66;
        private DevExpress.XtraEditors.SimpleButton btnSupplier;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.LabelControl labelControl56;
        private DevExpress.XtraEditors.LabelControl labelControl58;
        /// <summary>
        /// Closing this editor's drop-down runs dtPerStartLast1_CloseUp, which derives the other
        /// period dates from the picked date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtPerStartLast1;
        private DevExpress.XtraEditors.LabelControl labelControl57;
        private DevExpress.XtraEditors.TextEdit textEdit68;
        private DevExpress.XtraEditors.TextEdit textEdit67;
        private DevExpress.XtraEditors.LabelControl labelControl69;
        private DevExpress.XtraEditors.LabelControl labelControl68;
        private DevExpress.XtraEditors.LabelControl labelControl67;
        private DevExpress.XtraEditors.LabelControl labelControl66;
        private DevExpress.XtraEditors.LabelControl labelControl65;
        private DevExpress.XtraEditors.LabelControl labelControl64;
        private DevExpress.XtraEditors.LabelControl labelControl63;
        private DevExpress.XtraEditors.LabelControl labelControl62;
        private DevExpress.XtraEditors.LabelControl labelControl61;
        private DevExpress.XtraEditors.LabelControl labelControl60;
        private DevExpress.XtraEditors.LabelControl labelControl59;
        private DevExpress.XtraEditors.TextEdit textEdit87;
        private DevExpress.XtraEditors.TextEdit textEdit88;
        private DevExpress.XtraEditors.TextEdit textEdit85;
        private DevExpress.XtraEditors.TextEdit textEdit86;
        private DevExpress.XtraEditors.TextEdit textEdit83;
        private DevExpress.XtraEditors.TextEdit textEdit84;
        private DevExpress.XtraEditors.TextEdit textEdit81;
        private DevExpress.XtraEditors.TextEdit textEdit82;
        private DevExpress.XtraEditors.TextEdit textEdit79;
        private DevExpress.XtraEditors.TextEdit textEdit80;
        private DevExpress.XtraEditors.TextEdit textEdit77;
        private DevExpress.XtraEditors.TextEdit textEdit78;
        private DevExpress.XtraEditors.TextEdit textEdit75;
        private DevExpress.XtraEditors.TextEdit textEdit76;
        private DevExpress.XtraEditors.TextEdit textEdit73;
        private DevExpress.XtraEditors.TextEdit textEdit74;
        private DevExpress.XtraEditors.TextEdit textEdit71;
        private DevExpress.XtraEditors.TextEdit textEdit72;
        private DevExpress.XtraEditors.TextEdit textEdit69;
        private DevExpress.XtraEditors.TextEdit textEdit70;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DevExpress.XtraEditors.TextEdit textEdit112;
        private DevExpress.XtraEditors.TextEdit textEdit111;
        private DevExpress.XtraEditors.LabelControl labelControl70;
        private DevExpress.XtraEditors.LabelControl labelControl71;
        private DevExpress.XtraEditors.LabelControl labelControl72;
        private DevExpress.XtraEditors.LabelControl labelControl73;
        private DevExpress.XtraEditors.LabelControl labelControl74;
        private DevExpress.XtraEditors.LabelControl labelControl75;
        private DevExpress.XtraEditors.LabelControl labelControl76;
        private DevExpress.XtraEditors.LabelControl labelControl77;
        private DevExpress.XtraEditors.LabelControl labelControl78;
        private DevExpress.XtraEditors.LabelControl labelControl79;
        private DevExpress.XtraEditors.LabelControl labelControl80;
        private DevExpress.XtraEditors.TextEdit textEdit89;
        private DevExpress.XtraEditors.TextEdit textEdit90;
        private DevExpress.XtraEditors.TextEdit textEdit91;
        private DevExpress.XtraEditors.TextEdit textEdit92;
        private DevExpress.XtraEditors.TextEdit textEdit93;
        private DevExpress.XtraEditors.TextEdit textEdit94;
        private DevExpress.XtraEditors.TextEdit textEdit95;
        private DevExpress.XtraEditors.TextEdit textEdit96;
        private DevExpress.XtraEditors.TextEdit textEdit97;
        private DevExpress.XtraEditors.TextEdit textEdit98;
        private DevExpress.XtraEditors.TextEdit textEdit99;
        private DevExpress.XtraEditors.TextEdit textEdit100;
        private DevExpress.XtraEditors.TextEdit textEdit101;
        private DevExpress.XtraEditors.TextEdit textEdit102;
        private DevExpress.XtraEditors.TextEdit textEdit103;
        private DevExpress.XtraEditors.TextEdit textEdit104;
        private DevExpress.XtraEditors.TextEdit textEdit105;
        private DevExpress.XtraEditors.TextEdit textEdit106;
        private DevExpress.XtraEditors.TextEdit textEdit107;
        private DevExpress.XtraEditors.TextEdit textEdit108;
        private DevExpress.XtraEditors.TextEdit textEdit109;
        private DevExpress.XtraEditors.TextEdit textEdit110;
        private DevExpress.XtraEditors.LabelControl labelControl81;
        private DevExpress.XtraEditors.LabelControl labelControl82;
        private DevExpress.XtraEditors.LabelControl labelControl83;
        private DevExpress.XtraEditors.TextEdit textEdit113;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraEditors.MemoEdit memoEdit3;
        private DevExpress.XtraEditors.MemoEdit memoEdit4;
        private DevExpress.XtraEditors.MemoEdit memoEdit5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage12;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private DevExpress.XtraEditors.TextEdit textEdit115;
        private DevExpress.XtraEditors.LabelControl labelControl85;
        private DevExpress.XtraEditors.TextEdit textEdit114;
        private DevExpress.XtraEditors.LabelControl labelControl84;
        private DevExpress.XtraEditors.TextEdit textEdit116;
        private DevExpress.XtraEditors.LabelControl labelControl86;
        private DevExpress.XtraEditors.SimpleButton btnValidate;
        /// <summary>
        /// Its selected index sets loption, which decides which of the two picture boxes the load
        /// and update buttons work on.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgLogo;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmCompanyInformation()
        {
            // Creates and lays out the controls declared above, including bsParameter, which Load
            // then points at the stored row.
            InitializeComponent();
        }
        #endregion
        #region form

        /// <summary>
        /// Binds the stored parameter row to the form. DataSource is set only after the query, so
        /// bound controls show stored values as soon as the form appears.
        /// </summary>
        private void frmCompanyInformation_Load(object sender, EventArgs e)
        {
            // A fresh context replaces the one from the field initializer, so change tracking
            // starts from the row read here.
            FDB = new MelvinixDataContext();
            // FirstOrDefault returns the first row the query yields, or null when the table has no
            // rows.
            para = FDB.Parameters.FirstOrDefault();
            this.bsParameter.DataSource = para;
        }
        #endregion
        #region navigation

        /// <summary>
        /// Closes the form without submitting. Edits not yet written by an earlier Save or image
        /// update are not stored.
        /// </summary>
        private void btnCloseCustForm_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
        #endregion
        #region upload

        /// <summary>
        /// Lets the user pick a file and shows it in the picture box selected by loption. Any
        /// dialog result other than Cancel counts as a pick: the path is recorded, the image shown,
        /// the path displayed and the update button revealed.
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            DialogResult result;

            result = openFile.ShowDialog();

            if (result != DialogResult.Cancel)
            {
                _currentFile = openFile.FileName;
                // loption is read at this moment, so the image goes to the box selected when the
                // file is picked.
                DisplayImage(_currentFile, loption);
                this.txtImagePath.Text = openFile.FileName;
                btnUpdateImage.Visible = true;
            }
        }

        /// <summary>
        /// Loads the file from disk into an Image and assigns it to picImage for Main or to
        /// picEditLableImage for Label. The file name is used exactly as the dialog returned it.
        /// </summary>
        private void DisplayImage(string imageName, LogoOption loption)
        {
            Image image = Image.FromFile(imageName);
            if (image != null)
            {
                switch (loption)
                {
                    case LogoOption.Main:
                        picImage.Image = image;
                        break;
                    case LogoOption.Label:
                        picEditLableImage.Image = image;
                        break;
                }
            }
        }

        /// <summary>
        /// Encodes the image in the box selected by loption as PNG and stores it in the matching
        /// column. loption is read again here, so changing the radio group between loading and
        /// updating saves the other box's current image instead.
        /// </summary>
        private void btnUpdateImage_Click(object sender, EventArgs e)
        {
            // The selected picture box must hold an image before it is saved. Otherwise nothing
            // is written and the update button stays visible.
            if ((loption == LogoOption.Main ? picImage.Image : this.picEditLableImage.Image) != null)
            {
                switch (loption)
                {
                    case LogoOption.Main:
                        using (MemoryStream memStream = new MemoryStream())
                        {
                            // Saving into a MemoryStream and taking ToArray yields PNG bytes
                            // whatever format the file was loaded from; the using block disposes
                            // the stream once the bytes are copied out.
                            picImage.Image.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
                            ImageData = memStream.ToArray();
                        }
                        UpdateImageMain(ImageData);
                        break;

                    case LogoOption.Label:
                        using (MemoryStream memStream = new MemoryStream())
                        {
                            picEditLableImage.Image.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
                            ThumbImageData = memStream.ToArray();
                        }
                        UpdateImageLogo(ThumbImageData);
                        break;
                }

                btnUpdateImage.Visible = false;
            }
        }

        /// <summary>
        /// Stores the bytes in para.Logo and submits at once. SubmitChanges writes every tracked
        /// change to para, so a supplier pick or period dates set since the last save are stored
        /// along with the logo.
        /// </summary>
        public void UpdateImageMain(byte[] image)
        {
            para.Logo = image;
            FDB.SubmitChanges();
        }

        /// <summary>
        /// Same as UpdateImageMain but for para.LogoLabels, and it likewise submits every other
        /// tracked change to para.
        /// </summary>
        public void UpdateImageLogo(byte[] image)
        {
            para.LogoLabels = image;
            FDB.SubmitChanges();
        }
        #endregion

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// EndEdit first commits the edit still held in bsParameter into para. Submitting before it
        /// could leave the last value typed out of the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.bsParameter.EndEdit();
            FDB.SubmitChanges();
        }

        /// <summary>
        /// Opens the supplier maintenance form modally in selection mode and, once it closes, reads
        /// the chosen ID from melvinix.PubClass.SUPId. Only an ID above zero is looked up, and the
        /// header's supplier number goes into para.InternalSupplier. It is stored by the next
        /// submit.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            frmMaintain frmAccDetail = new frmMaintain();
            frmAccDetail.IsSupplier = true;
            frmAccDetail.SelectRequired = true;
            frmAccDetail.Text = "Maintain Suppliers";
            frmAccDetail.ShowDialog();

            if (melvinix.PubClass.SUPId > 0)
            {
                int SupID = melvinix.PubClass.SUPId;
                SI = new SupplierHeaderInfo();
                SI = MelvinixDataLib.SupplierLINQ.GetSupplierHeaderInfoByID(SupID);
                para.InternalSupplier = SI.SupplierNumber;
            }
        }

        /// <summary>
        /// Fills twenty-three period start dates and all twenty-four period end dates from the date
        /// picked in dtPerStartLast1. The picked date itself is not assigned to para here.
        /// </summary>
        private void dtPerStartLast1_CloseUp(object sender, CloseUpEventArgs e)
        {
            // A drop-down closed without picking a date (its value still null before the first
            // pick) leaves the dates as they are.
            if (!e.AcceptValue || !(e.Value is DateTime)) return;
            DateTime startDate = (DateTime)e.Value;
            // GetTheLastDayOfMonth derives PeriodEnd from the start date's month, and each end
            // date is the last day of the month a separate AddMonths offset from that base lands
            // in, so a base of 28 Feb gives 31 Mar for +1 and 30 Apr for +2.
            DateTime PeriodEnd = MelvinixDataLib.General.GetTheLastDayOfMonth(startDate);
            // Each start is offset from the picked date, not from the previous period, so
            // AddMonths clamping does not pile up: from 31 Jan, +1 gives 28 Feb (29 in a leap
            // year) and +2 gives 31 Mar. Start dates keep the picked day of month, while end dates
            // are month ends.
            para.PerStartLast02 = startDate.AddMonths(1);
            para.PerStartLast03 = startDate.AddMonths(2);
            para.PerStartLast04 = startDate.AddMonths(3);
            para.PerStartLast05 = startDate.AddMonths(4);
            para.PerStartLast06 = startDate.AddMonths(5);
            para.PerStartLast07 = startDate.AddMonths(6);
            para.PerStartLast08 = startDate.AddMonths(7);
            para.PerStartLast09 = startDate.AddMonths(8);
            para.PerStartLast10 = startDate.AddMonths(9);
            para.PerStartLast11 = startDate.AddMonths(10);
            para.PerStartLast12 = startDate.AddMonths(11);
            // Offsets 12 to 23 give the twelve periods of the following year, so PerStartThis01
            // falls exactly twelve months after the picked date.
            para.PerStartThis01 = startDate.AddMonths(12);
            para.PerStartThis02 = startDate.AddMonths(13);
            para.PerStartThis03 = startDate.AddMonths(14);
            para.PerStartThis04 = startDate.AddMonths(15);
            para.PerStartThis05 = startDate.AddMonths(16);
            para.PerStartThis06 = startDate.AddMonths(17);
            para.PerStartThis07 = startDate.AddMonths(18);
            para.PerStartThis08 = startDate.AddMonths(19);
            para.PerStartThis09 = startDate.AddMonths(20);
            para.PerStartThis10 = startDate.AddMonths(21);
            para.PerStartThis11 = startDate.AddMonths(22);
            para.PerStartThis12 = startDate.AddMonths(23);

            // The first end is the month end of the picked date itself. For example, a start of 15
            // Mar gives 31 Mar, so a mid-month start makes the first period run from that day to
            // the end of its month.
            para.PerEndLast01 = PeriodEnd;
            para.PerEndLast02 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(1));
            para.PerEndLast03 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(2));
            para.PerEndLast04 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(3));
            para.PerEndLast05 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(4));
            para.PerEndLast06 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(5));
            para.PerEndLast07 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(6));
            para.PerEndLast08 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(7));
            para.PerEndLast09 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(8));
            para.PerEndLast10 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(9));
            para.PerEndLast11 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(10));
            para.PerEndLast12 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(11));
            para.PerEndThis01 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(12));
            para.PerEndThis02 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(13));
            para.PerEndThis03 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(14));
            para.PerEndThis04 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(15));
            para.PerEndThis05 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(16));
            para.PerEndThis06 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(17));
            para.PerEndThis07 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(18));
            para.PerEndThis08 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(19));
            para.PerEndThis09 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(20));
            para.PerEndThis10 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(21));
            para.PerEndThis11 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(22));
            para.PerEndThis12 = MelvinixDataLib.General.GetTheLastDayOfMonth(PeriodEnd.AddMonths(23));
            // The properties were set on para directly, so the bound controls are told to re-read
            // them here; passing false signals that only values changed, not the list's schema.
            this.bsParameter.ResetBindings(false);
        }
        /// <summary>
        /// Selects which picture box the load and update buttons act on. It starts at Main until
        /// the radio group changes it.
        /// </summary>
        LogoOption loption = LogoOption.Main;
        private enum LogoOption { Main, Label }

        /// <summary>
        /// Maps index 0 to Main and 1 to Label; any other index, such as -1 when nothing is
        /// selected, leaves loption unchanged. A sender that is not a RadioGroup is ignored.
        /// </summary>
        private void rgLogo_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup radioGroup = sender as RadioGroup;
            if (radioGroup != null)
            {
                switch (radioGroup.SelectedIndex)
                {
                    case 0:
                        loption = LogoOption.Main;
                        break;
                    case 1:
                        loption = LogoOption.Label;
                        break;
                }
            }
        }

        /// <summary>
        /// Designer disposal: releases the components container when managed resources are being
        /// disposed, then lets the base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
