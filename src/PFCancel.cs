/*
 * Class carrying one settable string, CancelReason, and no other members.
 */
namespace MiraLin
{
    public class PFCancel
    {
        public string CancelReason { get; set; }
    }
}
