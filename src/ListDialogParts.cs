/*
 * The parts the small list dialogs on a plain grid share (frmSupplierBackorderItems, frmImportIBT,
 * frmSupplierIncementalPaymentAnalysis, frmImportCost): the grid that grows with the dialog and
 * the buttons of the bottom-right row.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    internal static class ListDialogParts
    {
        /// <summary>Names and places Grid, anchored on all sides, without row headers.</summary>
        internal static void ListGrid(DataGridView Grid, string Name, int X, int Y, int Width, int Height)
        {
            Grid.Name = Name;
            Grid.SetBounds(X, Y, Width, Height);
            Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Grid.RowHeadersVisible = false;
        }

        /// <summary>A button of the bottom-right row; with no Click it is the Dialog's Cancel (Esc too).</summary>
        internal static void CornerButton(Form Dialog, Button Button, string Text, int X, int Y, int Width, EventHandler Click)
        {
            Button.Text = Text;
            Button.SetBounds(X, Y, Width, 28);
            Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            if (Click != null)
            {
                Button.Click += Click;
                return;
            }
            Button.DialogResult = DialogResult.Cancel;
            Dialog.CancelButton = Button;
        }
    }
}
