/*
 * Base of the small field dialogs of a supplier (frmSupplierJournal, frmSupplierDebitNote,
 * frmUpdateSupplierTDs): a caption and an editor a row, the dialog's own button and Close under
 * them, centred on the screen. The dialog places its editors and reads them itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public abstract class frmFieldsDialog : XtraForm
    {
        private readonly int EditorLeft;
        private readonly int EditorWidth;

        /// <summary>
        /// EditorLeft and EditorWidth place the editors (and the buttons under them).
        /// </summary>
        protected frmFieldsDialog(int EditorLeft, int EditorWidth)
        {
            this.EditorLeft = EditorLeft;
            this.EditorWidth = EditorWidth;
        }

        /// <summary>
        /// The number in an editor, 0 when it holds none.
        /// </summary>
        protected static double Amount(TextEdit t)
        {
            double d;
            return double.TryParse(t.Text, out d) ? d : 0;
        }

        /// <summary>
        /// Puts Caption and Editor on row Row.
        /// </summary>
        protected T Place<T>(string Caption, T Editor, int Row) where T : Control
        {
            LabelControl l = new LabelControl();
            l.Text = Caption;
            l.Location = new Point(10, 12 + Row * 28);
            this.Controls.Add(l);
            Editor.Location = new Point(EditorLeft, 10 + Row * 28);
            Editor.Width = EditorWidth;
            this.Controls.Add(Editor);
            return Editor;
        }

        /// <summary>
        /// The dialog's button (Text, Click) and Close at Top under the editors, then the dialog's
        /// size, name, title and Load; returns the dialog's button.
        /// </summary>
        protected SimpleButton AddButtons(string Text, EventHandler Click, int Top, Size ClientSize, string Name, string Title, EventHandler Load)
        {
            SimpleButton btn = new SimpleButton();
            btn.Text = Text;
            btn.Location = new Point(EditorLeft, Top);
            btn.Click += Click;
            SimpleButton btnClose = new SimpleButton();
            btnClose.Text = "Close";
            btnClose.Location = new Point(EditorLeft + 100, Top);
            btnClose.Click += (s, e) => this.Close();
            this.Controls.Add(btn);
            this.Controls.Add(btnClose);
            this.ClientSize = ClientSize;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = Name;
            this.Text = Title;
            this.Load += Load;
            return btn;
        }
    }
}
