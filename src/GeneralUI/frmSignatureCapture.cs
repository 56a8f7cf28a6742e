/*
 * Builds the dialog's controls in InitializeComponent, then NewPad creates a white bitmap the size
 * of picPad and shows it there. MouseDown with the left button starts a stroke at the pointer.
 * Each MouseMove draws an anti-aliased black segment from the previous point into that bitmap and
 * marks it inked, and MouseUp ends the stroke. Clear calls NewPad again, and OK copies the bitmap
 * into Signature.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin.GeneralUI
{
    /// <summary>
    /// Takes a signature drawn with the mouse (or a pen that acts as one) on a white pad. OK hands the drawing back in
    /// Signature with DialogResult OK; OK with an empty pad is refused; Clear starts again.
    /// </summary>
    public class frmSignatureCapture : XtraForm
    {
        /// <summary>
        /// Stays null unless OK is pressed with ink on the pad; it is a new Bitmap copied from Pad,
        /// not Pad itself.
        /// </summary>
        public Image Signature;

        private PictureBox picPad;
        private PanelControl pnlButtons;
        private SimpleButton btnOK;
        private SimpleButton btnClear;
        private SimpleButton btnCancel;
        private Bitmap Pad;
        private Point LastPoint;
        private bool Drawing;
        private bool HasInk;

        public frmSignatureCapture()
        {
            InitializeComponent();
            NewPad();
        }

        private void NewPad()
        {
            Bitmap old = Pad;
            // Math.Max keeps the bitmap at least 1 by 1, because a Bitmap cannot have a zero width
            // or height.
            Pad = new Bitmap(Math.Max(1, picPad.Width), Math.Max(1, picPad.Height));
            using (Graphics g = Graphics.FromImage(Pad))
            {
                g.Clear(Color.White);
            }
            picPad.Image = Pad;
            // The old bitmap is disposed only after picPad shows the new one, so the picture box
            // is never left holding a disposed image.
            if (old != null)
            {
                old.Dispose();
            }
            HasInk = false;
        }

        private void picPad_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Drawing = true;
                LastPoint = e.Location;
            }
        }

        private void picPad_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Drawing)
            {
                return;
            }
            using (Graphics g = Graphics.FromImage(Pad))
            using (Pen pen = new Pen(Color.Black, 2f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                g.DrawLine(pen, LastPoint, e.Location);
            }
            LastPoint = e.Location;
            HasInk = true;
            picPad.Invalidate();
        }

        private void picPad_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the stroke, although only the left button starts one.
            Drawing = false;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            NewPad();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!HasInk)
            {
                XtraMessageBox.Show("Sign on the white pad first.", "Signature", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Signature = new Bitmap(Pad);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.picPad = new PictureBox();
            this.pnlButtons = new PanelControl();
            this.btnOK = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.btnCancel = new SimpleButton();

            this.picPad.BackColor = Color.White;
            this.picPad.BorderStyle = BorderStyle.FixedSingle;
            this.picPad.Location = new Point(10, 10);
            this.picPad.Size = new Size(480, 180);
            this.picPad.Name = "picPad";
            this.picPad.Cursor = Cursors.Cross;
            this.picPad.MouseDown += new MouseEventHandler(this.picPad_MouseDown);
            this.picPad.MouseMove += new MouseEventHandler(this.picPad_MouseMove);
            this.picPad.MouseUp += new MouseEventHandler(this.picPad_MouseUp);

            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 38;
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.btnClear.Location = new Point(10, 6);
            this.btnClear.Size = new Size(80, 26);
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnOK.Location = new Point(324, 6);
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(410, 6);
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.Controls.Add(this.picPad);
            this.Controls.Add(this.pnlButtons);
            this.ClientSize = new Size(500, 238);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSignatureCapture";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Signature";
        }
    }
}
