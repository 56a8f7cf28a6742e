/*
 * The borderless panel that holds a division/group/type/brand filter bar (ctrInvDGTB) on the
 * integrity tools' toolbars; the form puts the filter in it when it loads.
 */
using DevExpress.XtraEditors;

namespace MiraLin.InventoryForms
{
    public class PanelGroupToolBarDL : PanelControl
    {
    }
}
